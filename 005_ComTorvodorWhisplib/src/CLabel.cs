/*
 * Exposes the Java class com/torvodor/whisplib/CLabel to .NET through JNI, covering two of its
 * protected fields and its methods, and lets Java call back into managed overrides. Each property
 * and method looks up its JNI field or method ID on first use against class_ref and keeps it in a
 * static, where IntPtr.Zero means not yet resolved. Calls from .NET into Java dispatch virtually
 * when the object is exactly CLabel, and nonvirtually against ThresholdClass when it is a managed
 * subclass. Calls from Java arrive in the static n_ methods, which wrap the Java this and forward
 * to the virtual managed member. Local references are either deleted in finally blocks or passed
 * on with TransferLocalRef.
 */
using System;
using Android.Runtime;
namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CLabel", DoNotGenerateAcw=true)]
	public class CLabel : global::Com.Torvodor.Whisplib.CltObject {
		/// <summary>
		/// JNI field ID for the Java String field Display_caption, filled by whichever accessor of
		/// DisplayCaption runs first and reused after that.
		/// </summary>
		static IntPtr Display_caption_jfieldId;
		/// <summary>
		/// JNI field ID for the Java field PtAction, whose type is com/torvodor/whisplib/Action; it
		/// is cached the same way as Display_caption_jfieldId.
		/// </summary>
		static IntPtr PtAction_jfieldId;

		[global::Android.Runtime.Register ("Display_caption")]
		protected string DisplayCaption {
			get {
				// Both accessors make this check, so either the getter or the setter can be the
				// first to run.
				if (Display_caption_jfieldId == IntPtr.Zero)
					Display_caption_jfieldId = JNIEnv.GetFieldID (class_ref, "Display_caption", "Ljava/lang/String;");
				// GetObjectField returns a new local reference; TransferLocalRef lets GetString
				// free it once the text has been copied into a .NET string.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, Display_caption_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Display_caption_jfieldId == IntPtr.Zero)
					Display_caption_jfieldId = JNIEnv.GetFieldID (class_ref, "Display_caption", "Ljava/lang/String;");
				// NewString creates a Java string as a local reference owned by this method, which
				// is why it is deleted below.
				IntPtr jnivalue = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Display_caption_jfieldId, jnivalue);
				} finally {
					// Runs even when SetField throws, so the Java string's local reference is
					// released on every path; the field itself still holds its own reference to
					// the string.
					JNIEnv.DeleteLocalRef (jnivalue);
				}
			}
		}

		[global::Android.Runtime.Register ("PtAction")]
		protected global::Com.Torvodor.Whisplib.Action PtAction {
			get {
				if (PtAction_jfieldId == IntPtr.Zero)
					PtAction_jfieldId = JNIEnv.GetFieldID (class_ref, "PtAction", "Lcom/torvodor/whisplib/Action;");
				// The local reference from GetObjectField is handed to the returned Action wrapper
				// through TransferLocalRef, so the getter does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Action> (JNIEnv.GetObjectField (Handle, PtAction_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PtAction_jfieldId == IntPtr.Zero)
					PtAction_jfieldId = JNIEnv.GetFieldID (class_ref, "PtAction", "Lcom/torvodor/whisplib/Action;");
				// ToLocalJniHandle gives a fresh local reference to the value's Java object; the
				// finally block deletes it after SetField has stored it.
				IntPtr jnivalue = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, PtAction_jfieldId, jnivalue);
				} finally {
					JNIEnv.DeleteLocalRef (jnivalue);
				}
			}
		}

		/// <summary>
		/// Cache for the Java class reference; it is filled by FindClass through the ref argument
		/// on the first read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The new modifier hides the base class's class_ref, so the ID lookups in this class
		/// resolve against CLabel rather than CltObject.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CLabel", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by every nonvirtual call below as the class whose implementation runs when the
		/// object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each method; only an exact CLabel instance takes the virtual
		/// JNI path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CLabel); }
		}

		/// <summary>
		/// Wraps an existing Java object given by handle; transfer says whether the wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected CLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate that Java's native registration binds to n_AdjustLabelForSplitter_IIII, created
		/// once and then reused.
		/// </summary>
		static Delegate cb_AdjustLabelForSplitter_IIII;
		/// <summary>
		/// Method ID for AdjustLabelForSplitter with JNI signature (IIII) returning CRect, resolved
		/// on the first outgoing call.
		/// </summary>
		static IntPtr id_AdjustLabelForSplitter_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third argument of the Register attribute on
		/// AdjustLabelForSplitter rather than called directly; the other Get...Handler methods
		/// below follow the same pattern.
		/// </summary>
		static Delegate GetAdjustLabelForSplitter_IIIIHandler ()
		{
			if (cb_AdjustLabelForSplitter_IIII == null)
				cb_AdjustLabelForSplitter_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_L) n_AdjustLabelForSplitter_IIII);
			return cb_AdjustLabelForSplitter_IIII;
		}

		static IntPtr n_AdjustLabelForSplitter_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			// DoNotTransfer, because the this reference belongs to the JNI caller and must stay
			// valid after this method returns.
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override runs; the result goes back to Java
			// as a new local reference that Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.AdjustLabelForSplitter (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='AdjustLabelForSplitter' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("AdjustLabelForSplitter", "(IIII)Lcom/torvodor/whisplib/CRect;", "GetAdjustLabelForSplitter_IIIIHandler")]
		public virtual unsafe global::Com.Torvodor.Whisplib.CRect AdjustLabelForSplitter (int p0, int p1, int p2, int p3)
		{
			// The cached ID is for the virtual path only; the nonvirtual path below looks up its
			// ID against ThresholdClass on every call.
			if (id_AdjustLabelForSplitter_IIII == IntPtr.Zero)
				id_AdjustLabelForSplitter_IIII = JNIEnv.GetMethodID (class_ref, "AdjustLabelForSplitter", "(IIII)Lcom/torvodor/whisplib/CRect;");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// For example, if a managed class derived from CLabel overrides this method and calls
			// the base version, GetType() differs from ThresholdType. The nonvirtual call then
			// runs the Java CLabel code directly instead of routing back into the managed
			// override, which would loop.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (JNIEnv.CallObjectMethod (Handle, id_AdjustLabelForSplitter_IIII, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "AdjustLabelForSplitter", "(IIII)Lcom/torvodor/whisplib/CRect;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate and method ID for BuildView, with JNI signature (Context, VLoad, int, int, int)
		/// returning int.
		/// </summary>
		static Delegate cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
		static IntPtr id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
#pragma warning disable 0169
		static Delegate GetBuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_IIIHandler ()
		{
			if (cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III == null)
				cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIII_I) n_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III);
			return cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
		}

		static int n_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are wrapped with DoNotTransfer, since Java still owns the
			// references it passed in.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvodor.Whisplib.VLoad p1 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The int result is returned to Java unchanged, so it needs no conversion.
			int __ret = __this.BuildView (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='BuildView' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.torvodor.whisplib.VLoad'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I", "GetBuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_IIIHandler")]
		public virtual unsafe int BuildView (global::Android.Content.Context p0, global::Com.Torvodor.Whisplib.VLoad p1, int p2, int p3, int p4)
		{
			if (id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III == IntPtr.Zero)
				id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III = JNIEnv.GetMethodID (class_ref, "BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I");
			// Five slots in parameter order: the Context handle, the VLoad handle, then the three
			// ints.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			int __ret;
			// The same exact-type test as AdjustLabelForSplitter decides between virtual and
			// nonvirtual dispatch.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (Handle, id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I"), __args);
			// Keeps the managed wrappers of p0 and p1 reachable until the JNI call has returned,
			// so they cannot be collected while Java is still using their handles.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Delegate and method ID for ReadParam, with JNI signature (String) returning void.
		/// </summary>
		static Delegate cb_ReadParam_Ljava_lang_String_;
		static IntPtr id_ReadParam_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadParam_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_Ljava_lang_String_ == null)
				cb_ReadParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadParam_Ljava_lang_String_);
			return cb_ReadParam_Ljava_lang_String_;
		}

		static void n_ReadParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a .NET string; DoNotTransfer leaves its local
			// reference with the JNI caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadParam (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='ReadParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("ReadParam", "(Ljava/lang/String;)V", "GetReadParam_Ljava_lang_String_Handler")]
		public virtual unsafe void ReadParam (string p0)
		{
			if (id_ReadParam_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam", "(Ljava/lang/String;)V");
			// The Java copy of p0 is created before the try block, so the finally block always has
			// a reference to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_ReadParam_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the temporary Java string on both the virtual and the nonvirtual path,
				// and also when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate and method ID for SetFontSizeVar, with JNI signature (int) returning void.
		/// </summary>
		static Delegate cb_SetFontSizeVar_I;
		static IntPtr id_SetFontSizeVar_I;
#pragma warning disable 0169
		static Delegate GetSetFontSizeVar_IHandler ()
		{
			if (cb_SetFontSizeVar_I == null)
				cb_SetFontSizeVar_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFontSizeVar_I);
			return cb_SetFontSizeVar_I;
		}

		/// <summary>
		/// Forwards the int from Java unchanged to the virtual managed method.
		/// </summary>
		static void n_SetFontSizeVar_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFontSizeVar (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='SetFontSizeVar' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("SetFontSizeVar", "(I)V", "GetSetFontSizeVar_IHandler")]
		public virtual unsafe void SetFontSizeVar (int p0)
		{
			// A single int argument, so only one stack-allocated JValue is needed and no reference
			// needs cleanup.
			if (id_SetFontSizeVar_I == IntPtr.Zero)
				id_SetFontSizeVar_I = JNIEnv.GetMethodID (class_ref, "SetFontSizeVar", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_SetFontSizeVar_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetFontSizeVar", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate and method ID for UpdateContent, with JNI signature () returning boolean.
		/// </summary>
		static Delegate cb_UpdateContent;
		static IntPtr id_UpdateContent;
#pragma warning disable 0169
		static Delegate GetUpdateContentHandler ()
		{
			if (cb_UpdateContent == null)
				cb_UpdateContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_UpdateContent);
			return cb_UpdateContent;
		}

		/// <summary>
		/// The JNI boolean is converted to bool by the marshalled delegate type _JniMarshal_PP_Z.
		/// </summary>
		static bool n_UpdateContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UpdateContent ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='UpdateContent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("UpdateContent", "()Z", "GetUpdateContentHandler")]
		public virtual bool UpdateContent ()
		{
			// Has no arguments, so it uses no JValue buffer and the method does not need to be
			// unsafe.
			if (id_UpdateContent == IntPtr.Zero)
				id_UpdateContent = JNIEnv.GetMethodID (class_ref, "UpdateContent", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_UpdateContent);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "UpdateContent", "()Z"));
		}

		/// <summary>
		/// Delegate and method ID for the Java method getborder, which is exposed in .NET as
		/// Getborder and takes an int and returns a boolean.
		/// </summary>
		static Delegate cb_getborder_I;
		static IntPtr id_getborder_I;
#pragma warning disable 0169
		static Delegate GetGetborder_IHandler ()
		{
			if (cb_getborder_I == null)
				cb_getborder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_Getborder_I);
			return cb_getborder_I;
		}

		/// <summary>
		/// Java calls arrive under the name getborder and are forwarded to the managed Getborder,
		/// so an override of Getborder is what runs.
		/// </summary>
		static bool n_Getborder_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Getborder (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='getborder' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getborder", "(I)Z", "GetGetborder_IHandler")]
		public virtual unsafe bool Getborder (int p0)
		{
			// The lookup uses the Java name getborder; the capitalised .NET name would not be
			// found in the Java class.
			if (id_getborder_I == IntPtr.Zero)
				id_getborder_I = JNIEnv.GetMethodID (class_ref, "getborder", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_getborder_I, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getborder", "(I)Z"), __args);
		}

		/// <summary>
		/// Delegate and method ID for getborderType, which has the same (I)Z shape as getborder and
		/// a separate cache.
		/// </summary>
		static Delegate cb_getborderType_I;
		static IntPtr id_getborderType_I;
#pragma warning disable 0169
		static Delegate GetGetborderType_IHandler ()
		{
			if (cb_getborderType_I == null)
				cb_getborderType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_GetborderType_I);
			return cb_getborderType_I;
		}

		static bool n_GetborderType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetborderType (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='getborderType' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getborderType", "(I)Z", "GetGetborderType_IHandler")]
		public virtual unsafe bool GetborderType (int p0)
		{
			// Lazy lookup by the Java name getborderType; the cache is separate from getborder
			// even though both signatures are (I)Z.
			if (id_getborderType_I == IntPtr.Zero)
				id_getborderType_I = JNIEnv.GetMethodID (class_ref, "getborderType", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_getborderType_I, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getborderType", "(I)Z"), __args);
		}

		/// <summary>
		/// Delegate and method ID for getthickBorderSize, whose J return type means a Java long
		/// maps to a .NET long.
		/// </summary>
		static Delegate cb_getthickBorderSize;
		static IntPtr id_getthickBorderSize;
#pragma warning disable 0169
		static Delegate GetGetthickBorderSizeHandler ()
		{
			if (cb_getthickBorderSize == null)
				cb_getthickBorderSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetthickBorderSize);
			return cb_getthickBorderSize;
		}

		/// <summary>
		/// The 64-bit result is passed back to Java without narrowing.
		/// </summary>
		static long n_GetthickBorderSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.GetthickBorderSize ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='getthickBorderSize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getthickBorderSize", "()J", "GetGetthickBorderSizeHandler")]
		public virtual long GetthickBorderSize ()
		{
			// CallLongMethod matches the ()J signature; an int call variant would not match the
			// Java return type.
			if (id_getthickBorderSize == IntPtr.Zero)
				id_getthickBorderSize = JNIEnv.GetMethodID (class_ref, "getthickBorderSize", "()J");
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getthickBorderSize);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getthickBorderSize", "()J"));
		}

		/// <summary>
		/// Delegate and method ID for getthinBorderSize, which has the same ()J shape as
		/// getthickBorderSize.
		/// </summary>
		static Delegate cb_getthinBorderSize;
		static IntPtr id_getthinBorderSize;
#pragma warning disable 0169
		static Delegate GetGetthinBorderSizeHandler ()
		{
			if (cb_getthinBorderSize == null)
				cb_getthinBorderSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetthinBorderSize);
			return cb_getthinBorderSize;
		}

		static long n_GetthinBorderSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CLabel __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.GetthinBorderSize ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CLabel']/method[@name='getthinBorderSize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getthinBorderSize", "()J", "GetGetthinBorderSizeHandler")]
		public virtual long GetthinBorderSize ()
		{
			// Each of getthinBorderSize and getthickBorderSize keeps its own ID cache, because
			// their method names differ even though their signatures are the same.
			if (id_getthinBorderSize == IntPtr.Zero)
				id_getthinBorderSize = JNIEnv.GetMethodID (class_ref, "getthinBorderSize", "()J");
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getthinBorderSize);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getthinBorderSize", "()J"));
		}

	}
}
