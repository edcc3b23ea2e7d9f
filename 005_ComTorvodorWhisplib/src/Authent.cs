/*
 * Wraps a Java authent object that holds a cookies string and a startauthent method taking an
 * Android Activity. Managed code creates the object with the public constructor, reads or writes
 * Cookies through JNI, and calls Startauthent. Java can also call into a managed override of
 * Startauthent through n_Startauthent_Landroid_app_Activity_, which finds both managed wrappers
 * and forwards the call.
 */
using System;
using System.Runtime;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='authent']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/authent", DoNotGenerateAcw=true)]
	public class Authent : global::Java.Lang.Object {
		static IntPtr cookies_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='authent']/field[@name='cookies']"
		[Register ("cookies")]
		public string Cookies {
			get {
				if (cookies_jfieldId == IntPtr.Zero)
					cookies_jfieldId = JNIEnv.GetFieldID (class_ref, "cookies", "Ljava/lang/String;");
				// Returns the field's current Java value as a managed string; GetString releases
				// the local reference from GetObjectField.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, cookies_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cookies_jfieldId == IntPtr.Zero)
					cookies_jfieldId = JNIEnv.GetFieldID (class_ref, "cookies", "Ljava/lang/String;");
				// The temporary Java string's local reference is deleted whatever SetField does,
				// because the field keeps its own reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, cookies_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/authent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Authent); }
		}

		protected Authent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='authent']/constructor[@name='authent' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Authent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once if the wrapper is already bound to a Java object; otherwise it
			// builds a subclass peer or calls the cached constructor, as in Archive_header.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (Authent)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_startauthent_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetStartauthent_Landroid_app_Activity_Handler ()
		{
			if (cb_startauthent_Landroid_app_Activity_ == null)
				cb_startauthent_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Startauthent_Landroid_app_Activity_);
			return cb_startauthent_Landroid_app_Activity_;
		}

		static void n_Startauthent_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The Java this and the Activity argument are both looked up as managed wrappers
			// without taking ownership, since those references belong to the Java caller.
			global::Com.Torvodor.Whisplib.Authent __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Authent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Startauthent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_startauthent_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='authent']/method[@name='startauthent' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("startauthent", "(Landroid/app/Activity;)V", "GetStartauthent_Landroid_app_Activity_Handler")]
		public virtual unsafe void Startauthent (global::Android.App.Activity p0)
		{
			if (id_startauthent_Landroid_app_Activity_ == IntPtr.Zero)
				id_startauthent_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "startauthent", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the Activity wrapper's Java handle, not the managed object
				// itself.
				__args [0] = new JValue (p0);

				// Virtual dispatch is used for the exact type; for a managed subclass, a
				// non-virtual call goes to the Java implementation so that base.Startauthent does
				// not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startauthent_Landroid_app_Activity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startauthent", "(Landroid/app/Activity;)V"), __args);
			} finally {
				// Keeps the managed Activity wrapper alive until the JNI call returns. After the
				// JValue is built, only the raw handle is in use, and without this the wrapper
				// could be collected and its handle released during the call.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
