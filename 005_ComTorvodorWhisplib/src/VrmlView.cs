/*
 * Exposes a Java GLSurfaceView subclass to C# over JNI. It offers gesture-type constants, a
 * thirteen-argument constructor, and the Clean and Finalize methods. The constructor turns its
 * three strings into Java local references, builds the Java object and binds it to this peer. A
 * finally block then frees those references. Clean and Finalize forward to the Java methods of the
 * same names. Java calls back into C# through the n_ handlers that the registered connector
 * delegates expose. The class handle and method IDs are cached in static fields on first use.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib;

[global::Android.Runtime.Register ("com/torvodor/whisplib/VrmlView", DoNotGenerateAcw=true)]
public class VrmlView : global::Android.Opengl.GLSurfaceView {

	/// <summary>
	/// Each constant is registered against the Java static field of the same name. The values are 0
	/// for no gesture, 1 for scroll, 2 for pinch and 3 for rotate.
	/// </summary>
	[global::Android.Runtime.Register ("NOGESTURE")]
	public const int Nogesture = (int) 0;

	[global::Android.Runtime.Register ("PINCH")]
	public const int Pinch = (int) 2;

	[global::Android.Runtime.Register ("ROTATE")]
	public const int Rotate = (int) 3;

	[global::Android.Runtime.Register ("SCROLL")]
	public const int Scroll = (int) 1;
	static nint java_class_handle;

	internal static new nint class_ref {
		get {
			// Resolves the class only while java_class_handle is zero and caches the result for
			// every later access.
			return JNIEnv.FindClass ("com/torvodor/whisplib/VrmlView", ref java_class_handle);
		}
	}

	/// <summary>
	/// Together with ThresholdType, this routes exact VrmlView instances to virtual calls and
	/// managed subclasses to nonvirtual calls on VrmlView's Java methods.
	/// </summary>
	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (VrmlView); }
	}

	/// <summary>
	/// The runtime uses this to wrap an existing Java VrmlView; transfer controls whether the
	/// handle is taken over.
	/// </summary>
	protected VrmlView (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static nint id_ctor_Landroid_content_Context_Landroid_widget_RelativeLayout_IIIIILjava_lang_String_ILjava_lang_String_IILjava_lang_String_;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VrmlView']/constructor[@name='VrmlView' and count(parameter)=13 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.RelativeLayout'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='int'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='int'] and parameter[12][@type='int'] and parameter[13][@type='java.lang.String']]"
	[Register (".ctor", "(Landroid/content/Context;Landroid/widget/RelativeLayout;IIIIILjava/lang/String;ILjava/lang/String;IILjava/lang/String;)V", "")]
	public unsafe VrmlView (global::Android.Content.Context p0, global::Android.Widget.RelativeLayout p1, int p2, int p3, int p4, int p5, int p6, string? p7, int p8, string? p9, int p10, int p11, string? p12)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means Java is already creating this object and only needs its managed
		// peer, so no strings are allocated and nothing is built.
		if (Handle != IntPtr.Zero)
			return;

		// The three strings become Java local references before the try block, and the finally
		// block below frees them.
		IntPtr native_p7 = JNIEnv.NewString (p7);
		IntPtr native_p9 = JNIEnv.NewString (p9);
		IntPtr native_p12 = JNIEnv.NewString (p12);
		try {
			JValue* __args = stackalloc JValue [13];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			// The argument slots follow the JNI signature order exactly, so the string references
			// sit at indexes 7, 9 and 12 between the int arguments.
			__args [7] = new JValue (native_p7);
			__args [8] = new JValue (p8);
			__args [9] = new JValue (native_p9);
			__args [10] = new JValue (p10);
			__args [11] = new JValue (p11);
			__args [12] = new JValue (native_p12);
			// A managed subclass is created through its own Java class by type and signature. The
			// return inside the try block still runs the finally block, so the strings are freed
			// on this path too.
			if (GetType () != typeof (VrmlView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/widget/RelativeLayout;IIIIILjava/lang/String;ILjava/lang/String;IILjava/lang/String;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/widget/RelativeLayout;IIIIILjava/lang/String;ILjava/lang/String;IILjava/lang/String;)V", __args);
				return;
			}

			// The constructor ID is fetched once, on the first direct VrmlView construction, and
			// reused afterwards.
			if (id_ctor_Landroid_content_Context_Landroid_widget_RelativeLayout_IIIIILjava_lang_String_ILjava_lang_String_IILjava_lang_String_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_widget_RelativeLayout_IIIIILjava_lang_String_ILjava_lang_String_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/widget/RelativeLayout;IIIIILjava/lang/String;ILjava/lang/String;IILjava/lang/String;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_widget_RelativeLayout_IIIIILjava_lang_String_ILjava_lang_String_IILjava_lang_String_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_widget_RelativeLayout_IIIIILjava_lang_String_ILjava_lang_String_IILjava_lang_String_, __args);
		} finally {
			// Freeing the local string references here also covers the case where construction
			// throws.
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p9);
			JNIEnv.DeleteLocalRef (native_p12);
			// Keeps the context and layout wrappers reachable until the Java constructor has
			// finished with their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}

	static Delegate cb_Clean;
#pragma warning disable 0169
	/// <summary>
	/// Builds the Clean callback delegate once and holds it statically, so the delegate Java calls
	/// is not collected.
	/// </summary>
	static Delegate GetCleanHandler ()
	{
		if (cb_Clean == null)
			cb_Clean = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clean);
		return cb_Clean;
	}

	static void n_Clean (IntPtr jnienv, IntPtr native__this)
	{
		// Finds or creates the managed peer for the Java receiver, so an override of Clean in C#
		// runs.
		VrmlView __this = global::Java.Lang.Object.GetObject<VrmlView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Clean ();
	}
#pragma warning restore 0169

	static IntPtr id_Clean;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VrmlView']/method[@name='Clean' and count(parameter)=0]"
	[Register ("Clean", "()V", "GetCleanHandler")]
	public virtual void Clean ()
	{
		if (id_Clean == IntPtr.Zero)
			id_Clean = JNIEnv.GetMethodID (class_ref, "Clean", "()V");
		// Exact VrmlView instances call the cached ID virtually; subclasses look the method up on
		// each call and invoke VrmlView's version nonvirtually.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_Clean);
		else
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "Clean", "()V"));
	}

	static Delegate cb_finalize;
#pragma warning disable 0169
	static Delegate GetFinalizeHandler ()
	{
		if (cb_finalize == null)
			cb_finalize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finalize);
		return cb_finalize;
	}

	static void n_Finalize (IntPtr jnienv, IntPtr native__this)
	{
		// Routes a Java call of finalize to the managed virtual Finalize on the matching peer.
		VrmlView __this = global::Java.Lang.Object.GetObject<VrmlView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Finalize ();
	}
#pragma warning restore 0169

	static IntPtr id_finalize;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VrmlView']/method[@name='finalize' and count(parameter)=0]"
	[Register ("finalize", "()V", "GetFinalizeHandler")]
	public virtual void Finalize ()
	{
		// The finalize method ID is resolved on first use and then cached in id_finalize.
		if (id_finalize == IntPtr.Zero)
			id_finalize = JNIEnv.GetMethodID (class_ref, "finalize", "()V");
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_finalize);
		else
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finalize", "()V"));
	}

}
