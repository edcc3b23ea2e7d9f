/*
 * Binds an existing Java class to .NET through JNI, so managed code can read and write its
 * instance fields and call or override its methods. Field properties look up a JNI field ID on
 * first use, cache it in a static, and then read or write the field on the Java object behind
 * Handle. Handler, Visible and ReadParamCGObject cache a method ID and make a virtual call when
 * the managed type is exactly CGObject, or a nonvirtual call against ThresholdClass when a managed
 * subclass is in use. The static n_ methods are the entry points Java calls back into, found
 * through the Get...Handler names in the Register attributes; each wraps the Java receiver and
 * forwards to the virtual managed member, so a managed override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib
{
	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper being generated for this type, because the
	/// Java class it binds already exists.
	/// </summary>
	[Register ("com/torvodor/whisplib/CGObject", DoNotGenerateAcw = true)]
	public class CGObject : CElement
	{
		/// <summary>
		/// Each field ID starts as IntPtr.Zero, meaning not yet looked up; its accessors fill it on
		/// first use and reuse it afterwards.
		/// </summary>
		static IntPtr BkMode_jfieldId;
		static IntPtr Blink_jfieldId;
		static IntPtr BlinkMode_jfieldId;
		static IntPtr Height_jfieldId;
		static IntPtr Width_jfieldId;
		static IntPtr X_jfieldId;
		static IntPtr Y_jfieldId;

		[Register ("BkMode")]
		protected int BkMode {
			get {
				// "I" is the JNI signature for a Java int; the Blink accessors use "Z" for
				// boolean, and a wrong signature makes the lookup fail.
				if (BkMode_jfieldId == IntPtr.Zero)
					BkMode_jfieldId = JNIEnv.GetFieldID (class_ref, "BkMode", "I");
				return JNIEnv.GetIntField (Handle, BkMode_jfieldId);
			}
			set {
				if (BkMode_jfieldId == IntPtr.Zero)
					BkMode_jfieldId = JNIEnv.GetFieldID (class_ref, "BkMode", "I");
				JNIEnv.SetField (Handle, BkMode_jfieldId, value);
			}
		}

		[Register ("Blink")]
		public bool Blink {
			get {
				if (Blink_jfieldId == IntPtr.Zero)
					Blink_jfieldId = JNIEnv.GetFieldID (class_ref, "Blink", "Z");
				return JNIEnv.GetBooleanField (Handle, Blink_jfieldId);
			}
			set {
				if (Blink_jfieldId == IntPtr.Zero)
					Blink_jfieldId = JNIEnv.GetFieldID (class_ref, "Blink", "Z");
				JNIEnv.SetField (Handle, Blink_jfieldId, value);
			}
		}

		[Register ("BlinkMode")]
		public int BlinkMode {
			get {
				if (BlinkMode_jfieldId == IntPtr.Zero)
					BlinkMode_jfieldId = JNIEnv.GetFieldID (class_ref, "BlinkMode", "I");
				return JNIEnv.GetIntField (Handle, BlinkMode_jfieldId);
			}
			set {
				if (BlinkMode_jfieldId == IntPtr.Zero)
					BlinkMode_jfieldId = JNIEnv.GetFieldID (class_ref, "BlinkMode", "I");
				JNIEnv.SetField (Handle, BlinkMode_jfieldId, value);
			}
		}

		[Register ("Height")]
		public int Height {
			get {
				if (Height_jfieldId == IntPtr.Zero)
					Height_jfieldId = JNIEnv.GetFieldID (class_ref, "Height", "I");
				return JNIEnv.GetIntField (Handle, Height_jfieldId);
			}
			set {
				if (Height_jfieldId == IntPtr.Zero)
					Height_jfieldId = JNIEnv.GetFieldID (class_ref, "Height", "I");
				JNIEnv.SetField (Handle, Height_jfieldId, value);
			}
		}

		[Register ("Width")]
		public int Width {
			get {
				if (Width_jfieldId == IntPtr.Zero)
					Width_jfieldId = JNIEnv.GetFieldID (class_ref, "Width", "I");
				return JNIEnv.GetIntField (Handle, Width_jfieldId);
			}
			set {
				if (Width_jfieldId == IntPtr.Zero)
					Width_jfieldId = JNIEnv.GetFieldID (class_ref, "Width", "I");
				JNIEnv.SetField (Handle, Width_jfieldId, value);
			}
		}

		[Register ("X")]
		protected int X {
			get {
				if (X_jfieldId == IntPtr.Zero)
					X_jfieldId = JNIEnv.GetFieldID (class_ref, "X", "I");
				return JNIEnv.GetIntField (Handle, X_jfieldId);
			}
			set {
				if (X_jfieldId == IntPtr.Zero)
					X_jfieldId = JNIEnv.GetFieldID (class_ref, "X", "I");
				JNIEnv.SetField (Handle, X_jfieldId, value);
			}
		}

		[Register ("Y")]
		protected int Y {
			get {
				if (Y_jfieldId == IntPtr.Zero)
					Y_jfieldId = JNIEnv.GetFieldID (class_ref, "Y", "I");
				return JNIEnv.GetIntField (Handle, Y_jfieldId);
			}
			set {
				if (Y_jfieldId == IntPtr.Zero)
					Y_jfieldId = JNIEnv.GetFieldID (class_ref, "Y", "I");
				JNIEnv.SetField (Handle, Y_jfieldId, value);
			}
		}

		/// <summary>
		/// FindClass takes this by ref so it can store the resolved class reference and return it
		/// on later calls instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CGObject", ref java_class_handle);
			}
		}

		/// <summary>
		/// The method wrappers compare GetType() with ThresholdType to choose between a virtual
		/// call and a nonvirtual call on this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CGObject); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the given reference.
		/// </summary>
		protected CGObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public CGObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a base constructor has bound this object, so creating
			// another Java instance here would leave two objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created through its own Java type with the no-argument
			// signature, so the Java object matches the subclass and its overrides can be reached
			// from Java.
			if (GetType () != typeof (CGObject)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()),
					JniHandleOwnership.TransferLocalRef);
				// The handle is set between start and finish, so the managed object is already
				// mapped when the Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
		}

		/// <summary>
		/// The delegate is cached in a static so it is built once and stays referenced for as long
		/// as Java may call it.
		/// </summary>
		static Delegate cb_GetHandler;
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_GetHandler == null)
				cb_GetHandler = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetHandler));
			return cb_GetHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the receiver reference belongs to the Java caller and must
			// not be freed here.
			var __this = Java.Lang.Object.GetObject<CGObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference to the handler's Java object.
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}

		static Delegate cb_SetHandler_Lcom_torvodor_whisplib_CHandler_;
		static Delegate GetSetHandler_Lcom_torvodor_whisplib_CHandler_Handler ()
		{
			if (cb_SetHandler_Lcom_torvodor_whisplib_CHandler_ == null)
				cb_SetHandler_Lcom_torvodor_whisplib_CHandler_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetHandler_Lcom_torvodor_whisplib_CHandler_));
			return cb_SetHandler_Lcom_torvodor_whisplib_CHandler_;
		}

		static void n_SetHandler_Lcom_torvodor_whisplib_CHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<CGObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<CHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Handler = handler;
		}

		static IntPtr id_GetHandler;
		static IntPtr id_SetHandler_Lcom_torvodor_whisplib_CHandler_;
		public virtual unsafe CHandler Handler {
			[Register ("GetHandler", "()Lcom/torvodor/whisplib/CHandler;", "GetGetHandlerHandler")]
			get {
				if (id_GetHandler == IntPtr.Zero)
					id_GetHandler = JNIEnv.GetMethodID (class_ref, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;");
				// The nonvirtual path stops Java from dispatching to a subclass override that
				// would call back into managed code and recurse; that path looks up its method ID
				// on each call rather than caching it.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<CHandler> (JNIEnv.CallObjectMethod (Handle, id_GetHandler), JniHandleOwnership.TransferLocalRef);
				return Java.Lang.Object.GetObject<CHandler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("SetHandler", "(Lcom/torvodor/whisplib/CHandler;)V", "GetSetHandler_Lcom_torvodor_whisplib_CHandler_Handler")]
			set {
				if (id_SetHandler_Lcom_torvodor_whisplib_CHandler_ == IntPtr.Zero)
					id_SetHandler_Lcom_torvodor_whisplib_CHandler_ = JNIEnv.GetMethodID (class_ref, "SetHandler", "(Lcom/torvodor/whisplib/CHandler;)V");
				// The single argument is held on the stack, which is why the setter is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_SetHandler_Lcom_torvodor_whisplib_CHandler_, __args);
					// KeepAlive keeps value reachable until the Java call returns, so its Java
					// reference cannot be released during the call.
					GC.KeepAlive (value);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetHandler", "(Lcom/torvodor/whisplib/CHandler;)V"), __args);
				GC.KeepAlive (value);
			}
		}

		static Delegate cb_GetVisible;
		static Delegate GetGetVisibleHandler ()
		{
			if (cb_GetVisible == null)
				cb_GetVisible = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetVisible));
			return cb_GetVisible;
		}

		static bool n_GetVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<CGObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Visible;
		}

		static IntPtr id_GetVisible;
		/// <summary>
		/// Only a getter is bound, so managed code can read Visible but not set it through this
		/// property.
		/// </summary>
		public virtual bool Visible {
			[Register ("GetVisible", "()Z", "GetGetVisibleHandler")]
			get {
				if (id_GetVisible == IntPtr.Zero)
					id_GetVisible = JNIEnv.GetMethodID (class_ref, "GetVisible", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_GetVisible);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetVisible", "()Z"));
			}
		}

		static Delegate cb_ReadParamCGObject_Ljava_lang_String_;
		static Delegate GetReadParamCGObject_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParamCGObject_Ljava_lang_String_ == null)
				cb_ReadParamCGObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_L (n_ReadParamCGObject_Ljava_lang_String_));
			return cb_ReadParamCGObject_Ljava_lang_String_;
		}

		static IntPtr n_ReadParamCGObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<CGObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without freeing the caller's
			// reference.
			var name = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local Java string.
			return JNIEnv.NewString (__this.ReadParamCGObject (name));
		}

		static IntPtr id_ReadParamCGObject_Ljava_lang_String_;
		[Register ("ReadParamCGObject", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadParamCGObject_Ljava_lang_String_Handler")]
		public virtual unsafe string ReadParamCGObject (string p0)
		{
			if (id_ReadParamCGObject_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParamCGObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParamCGObject", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument becomes a local Java string reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_ReadParamCGObject_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParamCGObject", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deleting the argument reference in finally frees it even when the Java call
				// throws, which matters because local reference slots are limited.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
