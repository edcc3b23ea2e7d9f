/*
 * Wraps a Java class so that managed code can call its methods and read or write its integer field
 * through JNI, and so that managed subclasses can override those methods and receive calls from
 * Java. Each method caches its JNI method ID in a static field on first use and packs its
 * arguments into a stack-allocated JValue array. It then makes a virtual call, or a non-virtual
 * call on the Java class when the instance is a managed subclass. Each overridable method has a
 * static handler getter and an n_ thunk: the Register attribute names the getter, the getter
 * builds and caches a delegate to the thunk, and the thunk wraps Java handles before calling the
 * virtual C# method. All class, field and method lookups go through class_ref, which resolves and
 * caches the Java class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type onto the existing Java class name and stops a Java
	/// callable wrapper from being emitted for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CGLoad", DoNotGenerateAcw=true)]
	public class CGLoad : global::Com.Torvodor.Whisplib.CGObject {
		/// <summary>
		/// Cached JNI field ID for the Java int field. Zero means it has not been looked up yet,
		/// and whichever accessor runs first fills it.
		/// </summary>
		static IntPtr VloadIdPage_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/field[@name='VloadIdPage']"
		[Register ("VloadIdPage")]
		protected int VloadIdPage {
			// Reads the Java object's field directly through JNI, so no Java getter runs. The "I"
			// signature must match the Java field's int type or the lookup fails.
			get {
				if (VloadIdPage_jfieldId == IntPtr.Zero)
					VloadIdPage_jfieldId = JNIEnv.GetFieldID (class_ref, "VloadIdPage", "I");
				return JNIEnv.GetIntField (Handle, VloadIdPage_jfieldId);
			}
			// Writes straight into the Java field with no Java setter involved, so Java code sees
			// the new value on this object at once.
			set {
				if (VloadIdPage_jfieldId == IntPtr.Zero)
					VloadIdPage_jfieldId = JNIEnv.GetFieldID (class_ref, "VloadIdPage", "I");
				JNIEnv.SetField (Handle, VloadIdPage_jfieldId, value);
			}
		}

		/// <summary>
		/// Slot that JNIEnv.FindClass fills with a class reference on the first call and reuses
		/// afterwards.
		/// </summary>
		static	IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name. Every field ID and method ID in
		/// this type is looked up against this reference.
		/// </summary>
		internal	static	IntPtr		class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CGLoad", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used for non-virtual calls when the runtime type is a subclass. Returning
		/// class_ref means those calls run this Java class's own method bodies.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every wrapper method compares this with GetType(). Equal means the instance is exactly
		/// this type, so a normal virtual JNI call is made; unequal means a managed subclass, so
		/// the non-virtual path is taken.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CGLoad); }
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when the instance is exactly
		/// this type.
		/// </summary>
		static	IntPtr		id_ctor;

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the base how to treat
		/// javaReference, for example whether to take over a local reference and release it.
		/// </summary>
		protected CGLoad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/constructor[@name='CGLoad' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CGLoad () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, for example when Java
			// created the object and the managed side is being built around it. Creating a second
			// Java object here would detach that peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type so that Java calls reach the overrides.
				// StartCreateInstance(GetType(), "()V") resolves that type and its no-argument
				// constructor.
				if (GetType () != typeof (CGLoad)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has tied the allocated object
					// to this managed instance, so any callback made from the constructor finds
					// the managed peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// When the instance is exactly this type, this branch allocates this Java class
				// and runs its no-argument constructor through the cached ID. TransferLocalRef
				// makes this object own the handle instead of leaving it as a temporary local
				// reference.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed BuildView thunk. It is built once and handed to
		/// the runtime when native methods are bound for a subclass.
		/// </summary>
		static Delegate cb_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI;
#pragma warning disable 0169
		/// <summary>
		/// BuildView's Register attribute names this getter, and the runtime calls it to get the
		/// delegate it registers. JNINativeWrapper.CreateDelegate wraps the thunk so that Java can
		/// call it.
		/// </summary>
		static Delegate GetBuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZIHandler ()
		{
			if (cb_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI == null)
				cb_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIIIIZI_L) n_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI);
			return cb_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI;
		}

		/// <summary>
		/// Runs when Java calls BuildView on an object whose managed type overrides it. The target
		/// and the three object arguments are borrowed JNI references, so they are wrapped with
		/// DoNotTransfer and Java keeps ownership.
		/// </summary>
		static IntPtr n_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4, int p5, int p6, bool p7, int p8)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Android.Widget.ScrollView> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The virtual call dispatches to the subclass override, and its result goes back to
			// Java as a new local reference.
			var __ret = __this.BuildView (p0, p1, p2, p3, p4, p5, p6, p7, p8);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for BuildView on this class, resolved on the first call and reused by the
		/// virtual branch.
		/// </summary>
		static IntPtr id_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='BuildView' and count(parameter)=9 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.RelativeLayout'] and parameter[3][@type='android.widget.ScrollView'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean'] and parameter[9][@type='int']]"
		[Register ("BuildView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Landroid/widget/ScrollView;IIIIZI)Lcom/torvodor/whisplib/VLoad;", "GetBuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZIHandler")]
		public unsafe virtual global::Com.Torvodor.Whisplib.VLoad BuildView (global::Android.Content.Context? p0, global::Android.Widget.RelativeLayout? p1, global::Android.Widget.ScrollView? p2, int p3, int p4, int p5, int p6, bool p7, int p8)
		{
			// The nine JValue slots follow the signature order: three object references, four
			// ints, a boolean and a final int. Reordering them would put values into the wrong
			// Java parameters.
			if (id_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI == IntPtr.Zero)
				id_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI = JNIEnv.GetMethodID (class_ref, "BuildView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Landroid/widget/ScrollView;IIIIZI)Lcom/torvodor/whisplib/VLoad;");
			JValue* __args = stackalloc JValue [9];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			__args [8] = new JValue (p8);
			global::Com.Torvodor.Whisplib.VLoad __ret;
			// Example: a subclass that overrides BuildView and calls base.BuildView has a
			// GetType() that differs from ThresholdType, so the else branch calls the Java body
			// non-virtually. A virtual call there would dispatch back into the override and
			// recurse without end.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (JNIEnv.CallObjectMethod  (Handle, id_BuildView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIIZI, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "BuildView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Landroid/widget/ScrollView;IIIIZI)Lcom/torvodor/whisplib/VLoad;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the argument wrappers reachable until the call ends, so a collection during
			// the JNI call cannot release the Java references held in __args.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the BuildwebView thunk, created the first time the runtime asks for
		/// it.
		/// </summary>
		static Delegate cb_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in BuildwebView's Register attribute. It caches the delegate in the same
		/// way as the BuildView handler.
		/// </summary>
		static Delegate GetBuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIHandler ()
		{
			if (cb_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III == null)
				cb_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIII_L) n_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III);
			return cb_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III;
		}

		/// <summary>
		/// Java-to-managed path for BuildwebView. It wraps the borrowed Context, RelativeLayout and
		/// ScrollView handles without taking ownership, calls the possibly overridden method and
		/// returns the result as a local reference.
		/// </summary>
		static IntPtr n_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4, int p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Android.Widget.ScrollView> (native_p2, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.BuildwebView (p0, p1, p2, p3, p4, p5);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='BuildwebView' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.RelativeLayout'] and parameter[3][@type='android.widget.ScrollView'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("BuildwebView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Landroid/widget/ScrollView;III)Lcom/torvodor/whisplib/Vwebview;", "GetBuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_IIIHandler")]
		public unsafe virtual global::Com.Torvodor.Whisplib.Vwebview BuildwebView (global::Android.Content.Context? p0, global::Android.Widget.RelativeLayout? p1, global::Android.Widget.ScrollView? p2, int p3, int p4, int p5)
		{
			// Same flow as BuildView, with six slots and a Vwebview result. The returned handle is
			// wrapped with TransferLocalRef, so its local reference is released once it has been
			// wrapped.
			if (id_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III == IntPtr.Zero)
				id_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III = JNIEnv.GetMethodID (class_ref, "BuildwebView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Landroid/widget/ScrollView;III)Lcom/torvodor/whisplib/Vwebview;");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			global::Com.Torvodor.Whisplib.Vwebview __ret;
			// Exact instances get a virtual call and subclasses a non-virtual call on
			// ThresholdClass. The non-virtual branch looks up its method ID again on every call
			// instead of using the cached one.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Vwebview> (JNIEnv.CallObjectMethod  (Handle, id_BuildwebView_Landroid_content_Context_Landroid_widget_RelativeLayout_Landroid_widget_ScrollView_III, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Vwebview> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "BuildwebView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Landroid/widget/ScrollView;III)Lcom/torvodor/whisplib/Vwebview;"), __args), JniHandleOwnership.TransferLocalRef);
			// Only the object arguments need KeepAlive, because the three ints are copied into
			// their slots by value.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the DoAction thunk.
		/// </summary>
		static Delegate cb_DoAction_ZLcom_torvodor_whisplib_CPoint_;
#pragma warning disable 0169
		static Delegate GetDoAction_ZLcom_torvodor_whisplib_CPoint_Handler ()
		{
			if (cb_DoAction_ZLcom_torvodor_whisplib_CPoint_ == null)
				cb_DoAction_ZLcom_torvodor_whisplib_CPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_I) n_DoAction_ZLcom_torvodor_whisplib_CPoint_);
			return cb_DoAction_ZLcom_torvodor_whisplib_CPoint_;
		}

		/// <summary>
		/// Java-to-managed path for DoAction. The boolean arrives as a plain value, the point
		/// arrives as a borrowed handle wrapped without ownership, and the int result returns to
		/// Java unchanged.
		/// </summary>
		static int n_DoAction_ZLcom_torvodor_whisplib_CPoint_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CPoint> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.DoAction (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_DoAction_ZLcom_torvodor_whisplib_CPoint_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='DoAction' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.torvodor.whisplib.CPoint']]"
		[Register ("DoAction", "(ZLcom/torvodor/whisplib/CPoint;)I", "GetDoAction_ZLcom_torvodor_whisplib_CPoint_Handler")]
		public unsafe virtual new int DoAction (bool p0, global::Com.Torvodor.Whisplib.CPoint? p1)
		{
			// The new modifier means this method overrides no inherited DoAction. Calls made
			// through a CGObject-typed reference therefore do not dispatch here.
			if (id_DoAction_ZLcom_torvodor_whisplib_CPoint_ == IntPtr.Zero)
				id_DoAction_ZLcom_torvodor_whisplib_CPoint_ = JNIEnv.GetMethodID (class_ref, "DoAction", "(ZLcom/torvodor/whisplib/CPoint;)I");
			// Slot 0 holds the boolean flag and slot 1 holds the point, matching the order in
			// "(ZLcom/torvodor/whisplib/CPoint;)I".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			int __ret;
			// The int result comes straight back from CallIntMethod or CallNonvirtualIntMethod, so
			// no wrapper or reference cleanup is needed.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_DoAction_ZLcom_torvodor_whisplib_CPoint_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DoAction", "(ZLcom/torvodor/whisplib/CPoint;)I"), __args);
			// Only p1 is kept alive, because p0 is a bool copied into its slot.
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the ReadParam thunk.
		/// </summary>
		static Delegate cb_ReadParam_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadParam_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_Ljava_lang_String_ == null)
				cb_ReadParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadParam_Ljava_lang_String_);
			return cb_ReadParam_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes a borrowed java.lang.String handle, which GetString copies into a managed
		/// string without freeing the reference. The managed result goes back to Java through
		/// NewString as a fresh local reference.
		/// </summary>
		static IntPtr n_ReadParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.ReadParam (p0);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_ReadParam_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='ReadParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ReadParam", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadParam_Ljava_lang_String_Handler")]
		public unsafe virtual string ReadParam (string? p0)
		{
			if (id_ReadParam_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam", "(Ljava/lang/String;)Ljava/lang/String;");
			// Copies the argument into a new Java string whose local reference this method owns,
			// which is why the finally block deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				// The returned Java string is read with TransferLocalRef, so GetString frees that
				// local reference after copying the text.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_ReadParam_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs on both normal return and exception, so the argument's local reference
				// never outlives the call. JNI allows only a limited number of local references
				// per frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the SetVLoadCoordWithZoomFromTextPad thunk.
		/// </summary>
		static Delegate cb_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_;
#pragma warning disable 0169
		static Delegate GetSetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_Handler ()
		{
			if (cb_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_ == null)
				cb_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_);
			return cb_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_;
		}

		/// <summary>
		/// Java-to-managed path with no return value. It wraps the borrowed VLoad handle and calls
		/// the possibly overridden method.
		/// </summary>
		static void n_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVLoadCoordWithZoomFromTextPad (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='SetVLoadCoordWithZoomFromTextPad' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.VLoad']]"
		[Register ("SetVLoadCoordWithZoomFromTextPad", "(Lcom/torvodor/whisplib/VLoad;)V", "GetSetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_Handler")]
		public unsafe virtual void SetVLoadCoordWithZoomFromTextPad (global::Com.Torvodor.Whisplib.VLoad? p0)
		{
			// One-slot call with a VLoad argument and no result. It chooses virtual or non-virtual
			// dispatch in the same way as the other wrappers.
			if (id_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_ == IntPtr.Zero)
				id_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_ = JNIEnv.GetMethodID (class_ref, "SetVLoadCoordWithZoomFromTextPad", "(Lcom/torvodor/whisplib/VLoad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_SetVLoadCoordWithZoomFromTextPad_Lcom_torvodor_whisplib_VLoad_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetVLoadCoordWithZoomFromTextPad", "(Lcom/torvodor/whisplib/VLoad;)V"), __args);
			// Keeps the VLoad wrapper reachable until the Java call has finished using its
			// reference.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for the SetVLoadTextPadCoordWithZoom thunk.
		/// </summary>
		static Delegate cb_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_;
#pragma warning disable 0169
		static Delegate GetSetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_Handler ()
		{
			if (cb_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_ == null)
				cb_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_);
			return cb_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_;
		}

		/// <summary>
		/// Wraps the borrowed VLoad handle without ownership and passes it to the virtual method,
		/// so a managed override receives the calls that come from Java.
		/// </summary>
		static void n_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVLoadTextPadCoordWithZoom (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='SetVLoadTextPadCoordWithZoom' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.VLoad']]"
		[Register ("SetVLoadTextPadCoordWithZoom", "(Lcom/torvodor/whisplib/VLoad;)V", "GetSetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_Handler")]
		public unsafe virtual void SetVLoadTextPadCoordWithZoom (global::Com.Torvodor.Whisplib.VLoad? p0)
		{
			// Same shape as SetVLoadCoordWithZoomFromTextPad and the same JNI signature. Only the
			// Java method name tells the two apart, so the name string must match exactly.
			if (id_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_ == IntPtr.Zero)
				id_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_ = JNIEnv.GetMethodID (class_ref, "SetVLoadTextPadCoordWithZoom", "(Lcom/torvodor/whisplib/VLoad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_SetVLoadTextPadCoordWithZoom_Lcom_torvodor_whisplib_VLoad_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetVLoadTextPadCoordWithZoom", "(Lcom/torvodor/whisplib/VLoad;)V"), __args);
			// p0 stays alive through the call for the same reason as in the other VLoad wrapper.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for the SetVloadIdPage thunk.
		/// </summary>
		static Delegate cb_SetVloadIdPage_I;
#pragma warning disable 0169
		static Delegate GetSetVloadIdPage_IHandler ()
		{
			if (cb_SetVloadIdPage_I == null)
				cb_SetVloadIdPage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVloadIdPage_I);
			return cb_SetVloadIdPage_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so only the target object needs wrapping before the
		/// virtual call.
		/// </summary>
		static void n_SetVloadIdPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVloadIdPage (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetVloadIdPage_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGLoad']/method[@name='SetVloadIdPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("SetVloadIdPage", "(I)V", "GetSetVloadIdPage_IHandler")]
		public unsafe virtual void SetVloadIdPage (int p0)
		{
			// Calls the Java SetVloadIdPage method rather than writing the field. Whatever that
			// method does runs here, whereas the VloadIdPage property setter writes the field
			// directly.
			if (id_SetVloadIdPage_I == IntPtr.Zero)
				id_SetVloadIdPage_I = JNIEnv.GetMethodID (class_ref, "SetVloadIdPage", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// No GC.KeepAlive is needed, because the only argument is an int copied into its slot.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_SetVloadIdPage_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetVloadIdPage", "(I)V"), __args);
		}
	}
}
