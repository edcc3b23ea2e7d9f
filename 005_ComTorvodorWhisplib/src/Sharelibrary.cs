/*
 * Lets .NET code create instances of the Java class com/torvodor/whisplib/sharelibrary and call
 * its static loadLibrary(String, Context), which returns a boolean, through JNI. The Java class
 * reference and the method IDs are looked up on first use and cached in static fields. Instances
 * created from .NET run the Java no-argument constructor. Java objects that already exist are
 * wrapped through the protected (IntPtr, JniHandleOwnership) constructor.
 */
using Android.Runtime;
using Android.Views;
using System;
using Android;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Widget;
using Java.Interop;
using static Android.Views.ViewGroup;
using static Android.Views.ViewTreeObserver;
using static Java.Lang.Thread;

namespace Com.Torvodor.Whisplib
{
	[global::Android.Runtime.Register("com/torvodor/whisplib/sharelibrary", DoNotGenerateAcw=true)]
	public class Sharelibrary : global::Java.Lang.Object {
		/// <summary>
		/// JNIEnv.FindClass fills this through its ref parameter, so class_ref resolves the class
		/// once and then reuses the cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/sharelibrary", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides tell the Java.Lang.Object base which Java class and .NET type this
		/// wrapper maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Sharelibrary); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java reference; transfer decides whether the
		/// wrapper takes ownership of that reference.
		/// </summary>
		protected Sharelibrary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='sharelibrary']/constructor[@name='sharelibrary' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Sharelibrary () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A .NET subclass has its own Java peer type, so the instance is built from
				// GetType() with the "()V" signature instead of from sharelibrary's own
				// constructor ID.
				if (GetType () != typeof (Sharelibrary)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved once and kept for later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		static IntPtr id_loadLibrary_Ljava_lang_String_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='sharelibrary']/method[@name='loadLibrary' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[Register ("loadLibrary", "(Ljava/lang/String;Landroid/content/Context;)Z", "")]
		public static unsafe bool LoadLibrary (string? p0, global::Android.Content.Context? p1)
		{
			if (id_loadLibrary_Ljava_lang_String_Landroid_content_Context_ == IntPtr.Zero)
				id_loadLibrary_Ljava_lang_String_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "loadLibrary", "(Ljava/lang/String;Landroid/content/Context;)Z");
			// The Java string is a local reference, and the finally block deletes it even if the
			// call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_loadLibrary_Ljava_lang_String_Landroid_content_Context_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1's wrapper reachable until the JNI call returns, so its Java reference
				// stays valid during the call.
				GC.KeepAlive (p1);
			}
		}

	}
}
