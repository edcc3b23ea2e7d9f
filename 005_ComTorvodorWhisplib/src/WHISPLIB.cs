/*
 * Wraps a Java class over JNI so managed code can create instances and call its five instance
 * methods, and Java can call back into managed overrides of them. Each managed method looks up its
 * Java method ID once and caches it in a static field, packs arguments into a JValue array, then
 * calls through Java's virtual dispatch when the object is exactly CGBitmap. For a managed
 * subclass it calls nonvirtually against ThresholdClass, so the Java implementation runs instead
 * of re-entering the override. The Get...Handler methods named in each Register attribute lazily
 * build delegates to the static n_ methods, which turn incoming JNI handles into managed objects
 * and forward to the virtual methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGBitmap']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CGBitmap", DoNotGenerateAcw=true)]
	public class CGBitmap : global::Com.Torvodor.Whisplib.CGObject {
		/// <summary>
		/// Cached JNI class reference; FindClass fills it through the ref argument on first use,
		/// and later reads reuse it. The new modifier hides the base class's field of the same
		/// name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CGBitmap", ref java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType are compared against GetType() in every call below to
		/// choose virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return typeof (CGBitmap); }
		}
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// that handle.
		/// </summary>
		protected CGBitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGBitmap']/constructor[@name='CGBitmap' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CGBitmap () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer handle is already attached, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// For a managed subclass the Java object is created from the runtime type, so its
				// Java class matches the subclass rather than plain CGBitmap.
				if (GetType () != typeof (CGBitmap)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is fetched once and then reused by every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only produces the handle; this call completes construction
				// with the no-argument constructor.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Held in a static field so the delegate handed to the runtime stays reachable and is
		/// built at most once.
		/// </summary>
		static Delegate cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
		#pragma warning restore 0169

		static IntPtr id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;

		/// <summary>
		/// Referenced by name from the Register attribute on BuildView, which is how the runtime
		/// finds the callback for Java-to-managed calls.
		/// </summary>
		static Delegate GetBuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_IIIHandler ()
		{
			if (cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III == null)
				cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIII_I) n_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III);
			return cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
		}

		/// <summary>
		/// Entry point when Java invokes BuildView; handles are wrapped with DoNotTransfer because
		/// the JNI caller still owns them.
		/// </summary>
		static int n_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.BuildView (p0, p1, p2, p3, p4);
			return __ret;
		}

		[Register ("BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I", "GetBuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_IIIHandler")]
		public virtual unsafe int BuildView (global::Android.Content.Context? p0, global::Com.Torvodor.Whisplib.VLoad? p1, int p2, int p3, int p4)
		{
			if (id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III == IntPtr.Zero)
				id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III = JNIEnv.GetMethodID (class_ref, "BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I");
			// Five slots in the same order as the Java signature: Context, VLoad, then the three
			// ints.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			int __ret;
			// Exact type uses Java's virtual call; a subclass calls the Java method nonvirtually,
			// looking up the ID on ThresholdClass each time.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (Handle, id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I"), __args);
			// The JValue slots hold only raw handles, so these keep the managed wrappers from
			// being collected until the Java call has returned.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __ret;
		}

		#pragma warning disable 0169
		static Delegate cb_DoAction_ZLcom_torvodor_whisplib_CPoint_;
		#pragma warning restore 0169

		static IntPtr id_DoAction_ZLcom_torvodor_whisplib_CPoint_;

		static Delegate GetDoAction_ZLcom_torvodor_whisplib_CPoint_Handler ()
		{
			if (cb_DoAction_ZLcom_torvodor_whisplib_CPoint_ == null)
				cb_DoAction_ZLcom_torvodor_whisplib_CPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_I) n_DoAction_ZLcom_torvodor_whisplib_CPoint_);
			return cb_DoAction_ZLcom_torvodor_whisplib_CPoint_;
		}

		/// <summary>
		/// Receives the Java boolean already converted to bool; only the CPoint argument needs to
		/// be looked up as a managed object.
		/// </summary>
		static int n_DoAction_ZLcom_torvodor_whisplib_CPoint_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CPoint> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.DoAction (p0, p1);
			return __ret;
		}

		[Register ("DoAction", "(ZLcom/torvodor/whisplib/CPoint;)I", "GetDoAction_ZLcom_torvodor_whisplib_CPoint_Handler")]
		public virtual unsafe int DoAction (bool p0, global::Com.Torvodor.Whisplib.CPoint? p1)
		{
			if (id_DoAction_ZLcom_torvodor_whisplib_CPoint_ == IntPtr.Zero)
				id_DoAction_ZLcom_torvodor_whisplib_CPoint_ = JNIEnv.GetMethodID (class_ref, "DoAction", "(ZLcom/torvodor/whisplib/CPoint;)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (Handle, id_DoAction_ZLcom_torvodor_whisplib_CPoint_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DoAction", "(ZLcom/torvodor/whisplib/CPoint;)I"), __args);
			// Only p1 needs keeping alive; p0 is a plain bool copied into its slot.
			GC.KeepAlive (p1);
			return __ret;
		}

		#pragma warning disable 0169
		static Delegate cb_ReadParam_Ljava_lang_String_;
		#pragma warning restore 0169

		static IntPtr id_ReadParam_Ljava_lang_String_;

		static Delegate GetReadParam_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_Ljava_lang_String_ == null)
				cb_ReadParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadParam_Ljava_lang_String_);
			return cb_ReadParam_Ljava_lang_String_;
		}

		static void n_ReadParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string into a managed string before forwarding.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadParam (p0);
		}

		[Register ("ReadParam", "(Ljava/lang/String;)V", "GetReadParam_Ljava_lang_String_Handler")]
		public virtual unsafe void ReadParam (string? p0)
		{
			if (id_ReadParam_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam", "(Ljava/lang/String;)V");
			// NewString creates a JNI local reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_ReadParam_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deleted in finally so the local reference is released even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate cb_UpdateContent;
#pragma warning restore 0169

		static IntPtr id_UpdateContent;

		static Delegate GetUpdateContentHandler ()
		{
			if (cb_UpdateContent == null)
				cb_UpdateContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_UpdateContent);
			return cb_UpdateContent;
		}

		/// <summary>
		/// Forwards to the managed UpdateContent and returns its bool to Java.
		/// </summary>
		static bool n_UpdateContent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.UpdateContent ();
			return __ret;
		}

		[Register ("UpdateContent", "()Z", "GetUpdateContentHandler")]
		public virtual bool UpdateContent ()
		{
			// No arguments, so no JValue array is built; the Java boolean result is returned
			// directly.
			if (id_UpdateContent == IntPtr.Zero)
				id_UpdateContent = JNIEnv.GetMethodID (class_ref, "UpdateContent", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_UpdateContent);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "UpdateContent", "()Z"));
		}

		#pragma warning disable 0169
		static Delegate cb_UpdateView;
#pragma warning restore 0169

		static IntPtr id_UpdateView;

		static Delegate GetUpdateViewHandler ()
		{
			if (cb_UpdateView == null)
				cb_UpdateView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateView);
			return cb_UpdateView;
		}

		/// <summary>
		/// Callback for Java calls to UpdateView; there is no return value to pass back.
		/// </summary>
		static void n_UpdateView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGBitmap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateView ();
		}

		[Register ("UpdateView", "()V", "GetUpdateViewHandler")]
		public virtual void UpdateView ()
		{
			// Same caching and dispatch rule as the other methods, with no arguments and no
			// result.
			if (id_UpdateView == IntPtr.Zero)
				id_UpdateView = JNIEnv.GetMethodID (class_ref, "UpdateView", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_UpdateView);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "UpdateView", "()V"));
		}

	}
}
