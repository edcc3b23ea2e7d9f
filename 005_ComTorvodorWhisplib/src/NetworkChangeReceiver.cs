/*
 * Exposes the Java broadcast receiver com/torvodor/whisplib/NetworkChangeReceiver to C# as a
 * subclass of Android's BroadcastReceiver. Calls to OnReceive made from C# are forwarded to the
 * Java onReceive, and Java calls into n_OnReceive_... reach the C# OnReceive, so a C# subclass can
 * override what happens on each broadcast.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='NetworkChangeReceiver']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/NetworkChangeReceiver", DoNotGenerateAcw=true)]
	public class NetworkChangeReceiver : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// Cached Java class handle, filled by FindClass on first use; new hides the base class's
		/// cache so this type resolves its own class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/NetworkChangeReceiver", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by OnReceive to tell a managed subclass apart from this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NetworkChangeReceiver); }
		}

		/// <summary>
		/// Wraps an existing Java receiver, with transfer deciding whether this wrapper owns the
		/// reference.
		/// </summary>
		protected NetworkChangeReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='NetworkChangeReceiver']/constructor[@name='NetworkChangeReceiver' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkChangeReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java peer of its own Java type; otherwise the cached
				// no-argument <init> is used.
				if (GetType () != typeof (NetworkChangeReceiver)) {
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

		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Java-to-managed path: wrappers are looked up for this, the Context and the Intent
		/// without taking over their references, then the C# OnReceive runs.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			NetworkChangeReceiver __this = global::Java.Lang.Object.GetObject<NetworkChangeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (p0!, p1!);
		}
#pragma warning restore 0169

		static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='NetworkChangeReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
			// Two JValue slots hold the Context and Intent handles in argument order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Exactly NetworkChangeReceiver: a virtual call. A managed subclass instead gets the
			// nonvirtual call below, so the Java onReceive runs without being routed back into the
			// C# override.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, __args);
				// Keeps both wrappers reachable until the Java call has returned, so their handles
				// stay valid while Java uses them; this is done on both dispatch paths.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

	}
}
