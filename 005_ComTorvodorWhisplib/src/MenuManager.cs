/*
 * Exposes four static Java methods of the library's menu class for connecting, disconnecting,
 * setting up connectivity and exiting. Each wrapper looks up its static method ID once, caches it
 * in a static field, and then calls the Java method on the class reference, so no instance is
 * needed. Only Connect takes an argument and returns a result; the other three take nothing and
 * return nothing.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='MenuManager']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/MenuManager", DoNotGenerateAcw=true)]
	public partial class MenuManager : global::Java.Lang.Object {
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/MenuManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MenuManager); }
		}


		/// <summary>
		/// Used by the runtime to wrap an existing Java object under the given ownership.
		/// </summary>
		protected MenuManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='MenuManager']/constructor[@name='MenuManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public MenuManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this peer, so no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own Java type, so Java calls reach
				// its overrides.
				if (GetType () != typeof (MenuManager)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type the constructor ID is looked up once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_Disconnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='MenuManager']/method[@name='Disconnect' and count(parameter)=0]"
		[Register ("Disconnect", "()V", "")]
		public static void Disconnect ()
		{
			if (id_Disconnect == IntPtr.Zero)
				id_Disconnect = JNIEnv.GetStaticMethodID (class_ref, "Disconnect", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_Disconnect);
		}

		static IntPtr id_ExitTalledor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='MenuManager']/method[@name='ExitTalledor' and count(parameter)=0]"
		[Register ("ExitTalledor", "()V", "")]
		public static void ExitTalledor ()
		{
			if (id_ExitTalledor == IntPtr.Zero)
				id_ExitTalledor = JNIEnv.GetStaticMethodID (class_ref, "ExitTalledor", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_ExitTalledor);
		}

		static IntPtr id_connect_Lcom_torvodor_whisplib_Connexion_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='MenuManager']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.Connexion']]"
		[Register ("connect", "(Lcom/torvodor/whisplib/Connexion;)Z", "")]
		public static unsafe bool Connect (global::Com.Torvodor.Whisplib.Connexion? p0)
		{
			if (id_connect_Lcom_torvodor_whisplib_Connexion_ == IntPtr.Zero)
				id_connect_Lcom_torvodor_whisplib_Connexion_ = JNIEnv.GetStaticMethodID (class_ref, "connect", "(Lcom/torvodor/whisplib/Connexion;)Z");
			// The Connexion wrapper's Java handle is passed in a one-element stack array, and the
			// Java boolean is returned unchanged.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_connect_Lcom_torvodor_whisplib_Connexion_, __args);
			// KeepAlive sits after the call and before the return, so p0's Java object stays valid
			// for the whole call.
			GC.KeepAlive (p0);
			return __ret;
		}

		static IntPtr id_initConnectivity;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='MenuManager']/method[@name='initConnectivity' and count(parameter)=0]"
		[Register ("initConnectivity", "()V", "")]
		public static void InitConnectivity ()
		{
			if (id_initConnectivity == IntPtr.Zero)
				id_initConnectivity = JNIEnv.GetStaticMethodID (class_ref, "initConnectivity", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_initConnectivity);
		}

	}
}
