/*
 * Exposes a Java View subclass to C# over JNI, with two constructors taking a Context and either
 * six or five ints, and an AddAction call. Each constructor binds a new Java object to this
 * managed peer, or returns early when Java is already activating the peer. AddAction forwards to
 * the Java addAction method. Java calls back through n_AddAction_IILjava_lang_String_ via the
 * connector named in its Register attribute. The class handle, constructor IDs and the addAction
 * ID are resolved on first use and cached in static fields shared by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib;

[global::Android.Runtime.Register ("com/torvodor/whisplib/VRectangle", DoNotGenerateAcw=true)]
public class VRectangle : global::Android.Views.View {
	static nint java_class_handle;

	internal static new nint class_ref {
		get {
			// Resolves the class once, then returns the handle cached in java_class_handle.
			return JNIEnv.FindClass ("com/torvodor/whisplib/VRectangle", ref java_class_handle);
		}
	}

	/// <summary>
	/// With ThresholdType, this decides dispatch: an exact VRectangle is called virtually, while a
	/// managed subclass gets VRectangle's Java method called nonvirtually.
	/// </summary>
	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (VRectangle); }
	}

	/// <summary>
	/// Wraps an existing Java object for the runtime; transfer decides who owns the passed handle
	/// afterwards.
	/// </summary>
	protected VRectangle (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static nint id_ctor_Landroid_content_Context_IIIIII;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VRectangle']/constructor[@name='VRectangle' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
	[Register (".ctor", "(Landroid/content/Context;IIIIII)V", "")]
	public unsafe VRectangle (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, int p5, int p6)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when the Java side is constructing the object and activating this managed
		// peer, since a Java object then exists already.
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
		// A managed subclass maps to a Java class of its own, so it is instantiated by its runtime
		// type and the JNI signature rather than by VRectangle's constructor ID.
		if (GetType () != typeof (VRectangle)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IIIIII)V", __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IIIIII)V", __args);
			return;
		}

		// The constructor ID is looked up only on the first direct VRectangle construction and
		// reused after that.
		if (id_ctor_Landroid_content_Context_IIIIII == IntPtr.Zero)
			id_ctor_Landroid_content_Context_IIIIII = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIIII)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIIII, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIIII, __args);
		// Keeps the context wrapper reachable until the Java constructor has used its handle.
		GC.KeepAlive (p0);
	}

	static nint id_ctor_Landroid_content_Context_IIIIIarrayZarrayZIIII;

	static nint id_ctor_Landroid_content_Context_IIIII;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VRectangle']/constructor[@name='VRectangle' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
	[Register (".ctor", "(Landroid/content/Context;IIIII)V", "")]
	public unsafe VRectangle (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, int p5)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Same early-return rule as the seven-argument constructor; this overload passes six JNI
		// arguments, matching its shorter signature.
		if (Handle != IntPtr.Zero)
			return;

		JValue* __args = stackalloc JValue [6];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		__args [4] = new JValue (p4);
		__args [5] = new JValue (p5);
		if (GetType () != typeof (VRectangle)) {
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IIIII)V", __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IIIII)V", __args);
			return;
		}

		// This overload caches its constructor ID in its own field, separate from the
		// seven-argument constructor's ID, because the signatures differ.
		if (id_ctor_Landroid_content_Context_IIIII == IntPtr.Zero)
			id_ctor_Landroid_content_Context_IIIII = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIII)V");
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIII, __args),
				JniHandleOwnership.TransferLocalRef);
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIII, __args);
		GC.KeepAlive (p0);
	}

	static Delegate cb_addAction_IILjava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Creates the wrapped delegate once and keeps it in a static field, so the callback Java holds
	/// stays reachable.
	/// </summary>
	static Delegate GetAddAction_IILjava_lang_String_Handler ()
	{
		if (cb_addAction_IILjava_lang_String_ == null)
			cb_addAction_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_AddAction_IILjava_lang_String_);
		return cb_addAction_IILjava_lang_String_;
	}

	static void n_AddAction_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
	{
		VRectangle __this = global::Java.Lang.Object.GetObject<VRectangle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the Java string argument into a managed string without taking ownership of the
		// Java reference.
		string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
		__this.AddAction (p0, p1, p2);
	}
#pragma warning restore 0169

	static IntPtr id_addAction_IILjava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VRectangle']/method[@name='addAction' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
	[Register ("addAction", "(IILjava/lang/String;)V", "GetAddAction_IILjava_lang_String_Handler")]
	public virtual unsafe void AddAction (int p0, int p1, string? p2)
	{
		if (id_addAction_IILjava_lang_String_ == IntPtr.Zero)
			id_addAction_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addAction", "(IILjava/lang/String;)V");
		// The Java string is a local reference that has to be freed; the finally block below does
		// that.
		IntPtr native_p2 = JNIEnv.NewString (p2);
		try {
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// The nonvirtual branch resolves the method ID on each call instead of using the
			// cached field.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addAction_IILjava_lang_String_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addAction", "(IILjava/lang/String;)V"), __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

}
