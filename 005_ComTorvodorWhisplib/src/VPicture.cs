/*
 * Exposes a Java ImageView subclass to C# by forwarding calls over JNI. The constructor builds the
 * Java object through its seven-argument constructor and binds it to this managed peer. AddAction
 * calls the Java addAction method. When Java calls addAction, the connector delegate routes it
 * back through n_AddAction_IILjava_lang_String_ to the managed virtual. The class handle and
 * method IDs are looked up on first use and cached in static fields that all instances share.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib;

[global::Android.Runtime.Register ("com/torvodor/whisplib/VPicture", DoNotGenerateAcw=true)]
public class VPicture : global::Android.Widget.ImageView {
	static nint java_class_handle;

	internal static new nint class_ref {
		get {
			// FindClass looks the class up only while java_class_handle is still zero and stores
			// the result there, so later reads reuse it.
			return JNIEnv.FindClass ("com/torvodor/whisplib/VPicture", ref java_class_handle);
		}
	}

	/// <summary>
	/// When the runtime type is exactly VPicture, calls dispatch virtually. For a managed subclass,
	/// calls target VPicture's own Java method nonvirtually, so a base call from an override does
	/// not loop back into the override.
	/// </summary>
	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (VPicture); }
	}

	/// <summary>
	/// The runtime uses this to wrap a Java object that already exists; transfer says whether this
	/// peer takes over the passed reference.
	/// </summary>
	protected VPicture (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static nint id_ctor_Landroid_content_Context_IIIILandroid_graphics_Bitmap_I;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VPicture']/constructor[@name='VPicture' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='android.graphics.Bitmap'] and parameter[7][@type='int']]"
	[Register (".ctor", "(Landroid/content/Context;IIIILandroid/graphics/Bitmap;I)V", "")]
	public unsafe VPicture (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, global::Android.Graphics.Bitmap p5, int p6)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means the Java side is already building this object and is activating
		// its managed peer, so a second Java instance must not be created.
		if (Handle != IntPtr.Zero)
			return;

		JValue* __args = stackalloc JValue [7];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		__args [4] = new JValue (p4);
		__args [5] = new JValue (p5);
		__args [6] = new JValue (p6);
		// A managed subclass has its own Java class, so it is created by type and signature
		// instead of through VPicture's cached constructor ID.
		if (GetType () != typeof (VPicture)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IIIILandroid/graphics/Bitmap;I)V", __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IIIILandroid/graphics/Bitmap;I)V", __args);
			// Keeps the context and bitmap wrappers reachable until the Java constructor has
			// finished with their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p5);
			return;
		}

		if (id_ctor_Landroid_content_Context_IIIILandroid_graphics_Bitmap_I == IntPtr.Zero)
			id_ctor_Landroid_content_Context_IIIILandroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIILandroid/graphics/Bitmap;I)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIILandroid_graphics_Bitmap_I, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIILandroid_graphics_Bitmap_I, __args);
		GC.KeepAlive (p0);
		GC.KeepAlive (p5);
	}

	static Delegate cb_addAction_IILjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetAddAction_IILjava_lang_String_Handler ()
	{
		if (cb_addAction_IILjava_lang_String_ == null)
			cb_addAction_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AddAction_IILjava_lang_String_);
		return cb_addAction_IILjava_lang_String_;
	}

	static void n_AddAction_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
	{
		// Finds or creates the managed peer for the Java receiver, so a managed override of
		// AddAction receives the call.
		VPicture __this = global::Java.Lang.Object.GetObject<VPicture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
		__this.AddAction (p0, p1, p2);
	}
#pragma warning restore 0169

	static IntPtr id_addAction_IILjava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VPicture']/method[@name='addAction' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
	[Register ("addAction", "(IILjava/lang/String;)V", "GetAddAction_IILjava_lang_String_Handler")]
	public virtual unsafe void AddAction (int p0, int p1, string? p2)
	{
		if (id_addAction_IILjava_lang_String_ == IntPtr.Zero)
			id_addAction_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addAction", "(IILjava/lang/String;)V");
		IntPtr native_p2 = JNIEnv.NewString (p2);
		try {
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// This test picks virtual dispatch only for exact VPicture instances; the subclass
			// path looks its method ID up again on every call instead of caching it.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addAction_IILjava_lang_String_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addAction", "(IILjava/lang/String;)V"), __args);
		} finally {
			// Runs even if the Java call throws, so the local reference made by NewString is
			// always released.
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

}
