/*
 * Exposes the Java view class com/torvodor/whisplib/VLoadHorizontal to .NET through JNI; it is a
 * HorizontalScrollView that also serves as a scale-gesture listener. The field properties read and
 * write the Java object's fields directly through field IDs that are looked up lazily, so no value
 * is kept on the managed side. The method wrappers call into Java. They make a virtual call for
 * this exact type and a nonvirtual call for managed subclasses, so an override that calls base
 * does not loop back into itself. In the other direction, the handler getters supply delegates
 * that the runtime binds to the Java methods. The n_ callbacks turn raw handles into managed
 * objects and then invoke the virtual members, so calls from Java reach managed overrides.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/VLoadHorizontal", DoNotGenerateAcw=true)]
	public class VLoadHorizontal : global::Android.Widget.HorizontalScrollView, global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener {
		/// <summary>
		/// Field ID for the Java float field DetectFocusX; IntPtr.Zero means it has not been looked
		/// up yet. The getter and setter both fill it on first use, so whichever runs first pays
		/// for the lookup.
		/// </summary>
		static IntPtr DetectFocusX_jfieldId;

		[Register ("DetectFocusX")]
		protected float DetectFocusX {
			// Reads the float straight from the Java object on every access; nothing is cached in
			// managed memory, so a change made by the Java code is seen at once.
			get {
				if (DetectFocusX_jfieldId == IntPtr.Zero)
					DetectFocusX_jfieldId = JNIEnv.GetFieldID (class_ref, "DetectFocusX", "F");
				return JNIEnv.GetFloatField (Handle, DetectFocusX_jfieldId);
			}
			// Writes the float into the Java field; the "F" signature must match the Java
			// declaration or the ID lookup fails.
			set {
				if (DetectFocusX_jfieldId == IntPtr.Zero)
					DetectFocusX_jfieldId = JNIEnv.GetFieldID (class_ref, "DetectFocusX", "F");
				JNIEnv.SetField (Handle, DetectFocusX_jfieldId, value);
			}
		}

		/// <summary>
		/// Same lazy field-ID pattern as DetectFocusX, for the float field DetectFocusY.
		/// </summary>
		static IntPtr DetectFocusY_jfieldId;

		[Register ("DetectFocusY")]
		protected float DetectFocusY {
			get {
				if (DetectFocusY_jfieldId == IntPtr.Zero)
					DetectFocusY_jfieldId = JNIEnv.GetFieldID (class_ref, "DetectFocusY", "F");
				return JNIEnv.GetFloatField (Handle, DetectFocusY_jfieldId);
			}
			set {
				if (DetectFocusY_jfieldId == IntPtr.Zero)
					DetectFocusY_jfieldId = JNIEnv.GetFieldID (class_ref, "DetectFocusY", "F");
				JNIEnv.SetField (Handle, DetectFocusY_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the Java String field LastScrollText, looked up with the object signature
		/// Ljava/lang/String;.
		/// </summary>
		static IntPtr LastScrollText_jfieldId;

		[Register ("LastScrollText")]
		public string LastScrollText {
			get {
				if (LastScrollText_jfieldId == IntPtr.Zero)
					LastScrollText_jfieldId = JNIEnv.GetFieldID (class_ref, "LastScrollText", "Ljava/lang/String;");
				// GetObjectField returns a JNI local reference. TransferLocalRef lets GetString
				// convert it to a .NET string and release that reference, so repeated reads do not
				// fill the local reference table.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, LastScrollText_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LastScrollText_jfieldId == IntPtr.Zero)
					LastScrollText_jfieldId = JNIEnv.GetFieldID (class_ref, "LastScrollText", "Ljava/lang/String;");
				// Each write builds a new Java string from the value.
				IntPtr jnatostring = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, LastScrollText_jfieldId, jnatostring);
				} finally {
					// The field now holds its own reference to the Java string, so the local
					// reference is freed in finally, even when SetField throws.
					JNIEnv.DeleteLocalRef (jnatostring);
				}
			}
		}

		/// <summary>
		/// Field ID for the Java int field PosXTextPadInit ("I" signature), cached the same way as
		/// the float fields.
		/// </summary>
		static IntPtr PosXTextPadInit_jfieldId;

		[Register ("PosXTextPadInit")]
		public int PosXTextPadInit {
			get {
				if (PosXTextPadInit_jfieldId == IntPtr.Zero)
					PosXTextPadInit_jfieldId = JNIEnv.GetFieldID (class_ref, "PosXTextPadInit", "I");
				return JNIEnv.GetIntField (Handle, PosXTextPadInit_jfieldId);
			}
			set {
				if (PosXTextPadInit_jfieldId == IntPtr.Zero)
					PosXTextPadInit_jfieldId = JNIEnv.GetFieldID (class_ref, "PosXTextPadInit", "I");
				JNIEnv.SetField (Handle, PosXTextPadInit_jfieldId, value);
			}
		}

		/// <summary>
		/// Int field PosYTextPadInit, handled exactly like PosXTextPadInit.
		/// </summary>
		static IntPtr PosYTextPadInit_jfieldId;

		[Register ("PosYTextPadInit")]
		public int PosYTextPadInit {
			get {
				if (PosYTextPadInit_jfieldId == IntPtr.Zero)
					PosYTextPadInit_jfieldId = JNIEnv.GetFieldID (class_ref, "PosYTextPadInit", "I");
				return JNIEnv.GetIntField (Handle, PosYTextPadInit_jfieldId);
			}
			set {
				if (PosYTextPadInit_jfieldId == IntPtr.Zero)
					PosYTextPadInit_jfieldId = JNIEnv.GetFieldID (class_ref, "PosYTextPadInit", "I");
				JNIEnv.SetField (Handle, PosYTextPadInit_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for RectInitRelativeLayout, whose Java type is com/torvodor/whisplib/CRect.
		/// </summary>
		static IntPtr RectInitRelativeLayout_jfieldId;

		[Register ("RectInitRelativeLayout")]
		protected global::Com.Torvodor.Whisplib.CRect RectInitRelativeLayout {
			get {
				if (RectInitRelativeLayout_jfieldId == IntPtr.Zero)
					RectInitRelativeLayout_jfieldId = JNIEnv.GetFieldID (class_ref, "RectInitRelativeLayout", "Lcom/torvodor/whisplib/CRect;");
				// The local reference from GetObjectField is passed to GetObject, which returns
				// the managed wrapper for that Java object and takes ownership of the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (JNIEnv.GetObjectField (Handle, RectInitRelativeLayout_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RectInitRelativeLayout_jfieldId == IntPtr.Zero)
					RectInitRelativeLayout_jfieldId = JNIEnv.GetFieldID (class_ref, "RectInitRelativeLayout", "Lcom/torvodor/whisplib/CRect;");
				// ToLocalJniHandle gives a fresh local reference to the Java object behind value.
				// It is deleted after the store, because the field keeps its own reference.
				IntPtr jnatovalue = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, RectInitRelativeLayout_jfieldId, jnatovalue);
				} finally {
					JNIEnv.DeleteLocalRef (jnatovalue);
				}
			}
		}

		/// <summary>
		/// Float field ZoomTextPadInit, using the same cached-ID read and write as DetectFocusX.
		/// </summary>
		static IntPtr ZoomTextPadInit_jfieldId;

		[Register ("ZoomTextPadInit")]
		public float ZoomTextPadInit {
			get {
				if (ZoomTextPadInit_jfieldId == IntPtr.Zero)
					ZoomTextPadInit_jfieldId = JNIEnv.GetFieldID (class_ref, "ZoomTextPadInit", "F");
				return JNIEnv.GetFloatField (Handle, ZoomTextPadInit_jfieldId);
			}
			set {
				if (ZoomTextPadInit_jfieldId == IntPtr.Zero)
					ZoomTextPadInit_jfieldId = JNIEnv.GetFieldID (class_ref, "ZoomTextPadInit", "F");
				JNIEnv.SetField (Handle, ZoomTextPadInit_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the Java field rect, a CRect; the managed property is named Rect, but the
		/// lookup must use the lowercase Java name.
		/// </summary>
		static IntPtr rect_jfieldId;

		[Register ("rect")]
		public global::Com.Torvodor.Whisplib.CRect Rect {
			get {
				if (rect_jfieldId == IntPtr.Zero)
					rect_jfieldId = JNIEnv.GetFieldID (class_ref, "rect", "Lcom/torvodor/whisplib/CRect;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (JNIEnv.GetObjectField (Handle, rect_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (rect_jfieldId == IntPtr.Zero)
					rect_jfieldId = JNIEnv.GetFieldID (class_ref, "rect", "Lcom/torvodor/whisplib/CRect;");
				IntPtr jnatovalue = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, rect_jfieldId, jnatovalue);
				} finally {
					JNIEnv.DeleteLocalRef (jnatovalue);
				}
			}
		}

		/// <summary>
		/// Field ID for the Java RelativeLayout field relativelayout; get and set follow the CRect
		/// pattern of a wrapper lookup plus a short-lived local reference.
		/// </summary>
		static IntPtr relativelayout_jfieldId;

		[Register ("relativelayout")]
		public global::Android.Widget.RelativeLayout Relativelayout {
			get {
				if (relativelayout_jfieldId == IntPtr.Zero)
					relativelayout_jfieldId = JNIEnv.GetFieldID (class_ref, "relativelayout", "Landroid/widget/RelativeLayout;");
				return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (JNIEnv.GetObjectField (Handle, relativelayout_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (relativelayout_jfieldId == IntPtr.Zero)
					relativelayout_jfieldId = JNIEnv.GetFieldID (class_ref, "relativelayout", "Landroid/widget/RelativeLayout;");
				IntPtr jnatovalue = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, relativelayout_jfieldId, jnatovalue);
				} finally {
					JNIEnv.DeleteLocalRef (jnatovalue);
				}
			}
		}

		/// <summary>
		/// Field ID for the Java ScaleGestureDetector field scaledetector, read and written the
		/// same way.
		/// </summary>
		static IntPtr scaledetector_jfieldId;

		[Register ("scaledetector")]
		public global::Android.Views.ScaleGestureDetector Scaledetector {
			get {
				if (scaledetector_jfieldId == IntPtr.Zero)
					scaledetector_jfieldId = JNIEnv.GetFieldID (class_ref, "scaledetector", "Landroid/view/ScaleGestureDetector;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (JNIEnv.GetObjectField (Handle, scaledetector_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (scaledetector_jfieldId == IntPtr.Zero)
					scaledetector_jfieldId = JNIEnv.GetFieldID (class_ref, "scaledetector", "Landroid/view/ScaleGestureDetector;");
				IntPtr jnatovalue = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, scaledetector_jfieldId, jnatovalue);
				} finally {
					JNIEnv.DeleteLocalRef (jnatovalue);
				}
			}
		}

		/// <summary>
		/// Cached reference to the Java class, shared by every field and method lookup here;
		/// FindClass fills it on the first call and returns it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/VLoadHorizontal", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding stops. Each method wrapper
		/// compares GetType() with ThresholdType to choose between a virtual and a nonvirtual Java
		/// call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VLoadHorizontal); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer states whether
		/// the wrapper takes ownership of javaReference.
		/// </summary>
		protected VLoadHorizontal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the eight-argument Java constructor, cached after the first construction of
		/// this exact type.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_IIIIIZI;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/constructor[@name='VLoadHorizontal' and count(parameter)=8 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='boolean'] and parameter[8][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;IIIIIZI)V", "")]
		public unsafe VLoadHorizontal (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, int p5, bool p6, int p7) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object was created first and this managed
			// peer is being attached to it. The early return keeps a second Java instance from
			// being created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;IIIIIZI)V";
			// Arguments are packed on the stack in signature order: Context, five ints, a boolean,
			// then an int. The array is valid only until this constructor returns.
			JValue* __args = stackalloc JValue [8];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			// For a managed subclass, the Java class to create is the one registered for that
			// subclass. It is found through GetType() and the signature string rather than through
			// class_ref.
			if (GetType () != typeof (VLoadHorizontal)) {
				// Creation is split in two. StartCreateInstance allocates the Java object, and
				// SetHandle binds it to this peer before FinishCreateInstance runs the Java
				// constructor, so calls made from inside that constructor can reach this managed
				// object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				// Keeps the Context wrapper alive until the Java constructor has returned, so its
				// handle in __args stays valid.
				GC.KeepAlive (p0);
				return;
			}

			// Path for exactly VLoadHorizontal: the constructor ID is looked up once on class_ref
			// and then reused.
			if (id_ctor_Landroid_content_Context_IIIIIZI == IntPtr.Zero)
				id_ctor_Landroid_content_Context_IIIIIZI = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIIIZI)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIIIZI, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIIIZI, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate bound to the Java method InitZoom when the runtime registers natives; it is
		/// cached so it is created only once and stays reachable.
		/// </summary>
		static Delegate cb_InitZoom;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of InitZoom; the runtime calls it to get the delegate
		/// for the Java-to-managed direction.
		/// </summary>
		static Delegate GetInitZoomHandler ()
		{
			if (cb_InitZoom == null)
				cb_InitZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_InitZoom);
			return cb_InitZoom;
		}

		/// <summary>
		/// Entry point for calls from Java. It finds the managed peer for native__this without
		/// taking ownership of the caller's reference, then invokes the virtual InitZoom, so an
		/// override in a managed subclass is the code that runs.
		/// </summary>
		static bool n_InitZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InitZoom ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for InitZoom, signature ()Z: no arguments, boolean result.
		/// </summary>
		static IntPtr id_InitZoom;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='InitZoom' and count(parameter)=0]"
		[Register ("InitZoom", "()Z", "GetInitZoomHandler")]
		public virtual bool InitZoom ()
		{
			if (id_InitZoom == IntPtr.Zero)
				id_InitZoom = JNIEnv.GetMethodID (class_ref, "InitZoom", "()Z");
			try {

				// For this exact type, a virtual call dispatches normally. For a managed subclass
				// the call is nonvirtual on ThresholdClass, because a virtual call would be routed
				// back to the subclass override, and an override that calls base would then call
				// itself without end. The nonvirtual branch looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_InitZoom);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "InitZoom", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java callback to ZoomToScaleFromPos, signature (FII)Z.
		/// </summary>
		static Delegate cb_ZoomToScaleFromPos_FII;
#pragma warning disable 0169
		static Delegate GetZoomToScaleFromPos_FIIHandler ()
		{
			if (cb_ZoomToScaleFromPos_FII == null)
				cb_ZoomToScaleFromPos_FII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFII_Z) n_ZoomToScaleFromPos_FII);
			return cb_ZoomToScaleFromPos_FII;
		}

		/// <summary>
		/// Java passes the float and the two ints as plain values; only the this reference needs
		/// converting to the managed peer.
		/// </summary>
		static bool n_ZoomToScaleFromPos_FII (IntPtr jnienv, IntPtr native__this, float p0, int p1, int p2)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZoomToScaleFromPos (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for ZoomToScaleFromPos: a float and two ints in, a boolean out.
		/// </summary>
		static IntPtr id_ZoomToScaleFromPos_FII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='ZoomToScaleFromPos' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("ZoomToScaleFromPos", "(FII)Z", "GetZoomToScaleFromPos_FIIHandler")]
		public virtual unsafe bool ZoomToScaleFromPos (float p0, int p1, int p2)
		{
			if (id_ZoomToScaleFromPos_FII == IntPtr.Zero)
				id_ZoomToScaleFromPos_FII = JNIEnv.GetMethodID (class_ref, "ZoomToScaleFromPos", "(FII)Z");
			try {
				// The JValue slots follow the Java parameter order (float, int, int); a different
				// order would hand the values to the wrong parameters.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_ZoomToScaleFromPos_FII, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ZoomToScaleFromPos", "(FII)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java callback to ZoomtoScaleToPitch, signature (FFF)V.
		/// </summary>
		static Delegate cb_ZoomtoScaleToPitch_FFF;
#pragma warning disable 0169
		static Delegate GetZoomtoScaleToPitch_FFFHandler ()
		{
			if (cb_ZoomtoScaleToPitch_FFF == null)
				cb_ZoomtoScaleToPitch_FFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFF_V) n_ZoomtoScaleToPitch_FFF);
			return cb_ZoomtoScaleToPitch_FFF;
		}

		/// <summary>
		/// Calls the virtual ZoomtoScaleToPitch with the three floats; the Java method returns
		/// void, so nothing is passed back.
		/// </summary>
		static void n_ZoomtoScaleToPitch_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomtoScaleToPitch (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for ZoomtoScaleToPitch: three floats in, no result.
		/// </summary>
		static IntPtr id_ZoomtoScaleToPitch_FFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='ZoomtoScaleToPitch' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("ZoomtoScaleToPitch", "(FFF)V", "GetZoomtoScaleToPitch_FFFHandler")]
		public virtual unsafe void ZoomtoScaleToPitch (float p0, float p1, float p2)
		{
			if (id_ZoomtoScaleToPitch_FFF == IntPtr.Zero)
				id_ZoomtoScaleToPitch_FFF = JNIEnv.GetMethodID (class_ref, "ZoomtoScaleToPitch", "(FFF)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Same virtual-or-nonvirtual choice as InitZoom, using the void call variants.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_ZoomtoScaleToPitch_FFF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ZoomtoScaleToPitch", "(FFF)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for onScale, one of the three
		/// ScaleGestureDetector.IOnScaleGestureListener methods this class implements.
		/// </summary>
		static Delegate cb_onScale_Landroid_view_ScaleGestureDetector_;
#pragma warning disable 0169
		static Delegate GetOnScale_Landroid_view_ScaleGestureDetector_Handler ()
		{
			if (cb_onScale_Landroid_view_ScaleGestureDetector_ == null)
				cb_onScale_Landroid_view_ScaleGestureDetector_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnScale_Landroid_view_ScaleGestureDetector_);
			return cb_onScale_Landroid_view_ScaleGestureDetector_;
		}

		/// <summary>
		/// The view and the detector both arrive as raw references owned by the caller. Each is
		/// wrapped with DoNotTransfer, and the boolean from OnScale is returned to the Java caller.
		/// </summary>
		static bool n_OnScale_Landroid_view_ScaleGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ScaleGestureDetector p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnScale (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onScale, which takes a ScaleGestureDetector and returns boolean; the Java
		/// name is lowercase, while the managed name is OnScale.
		/// </summary>
		static IntPtr id_onScale_Landroid_view_ScaleGestureDetector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='onScale' and count(parameter)=1 and parameter[1][@type='android.view.ScaleGestureDetector']]"
		[Register ("onScale", "(Landroid/view/ScaleGestureDetector;)Z", "GetOnScale_Landroid_view_ScaleGestureDetector_Handler")]
		public virtual unsafe bool OnScale (global::Android.Views.ScaleGestureDetector p0)
		{
			if (id_onScale_Landroid_view_ScaleGestureDetector_ == IntPtr.Zero)
				id_onScale_Landroid_view_ScaleGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onScale", "(Landroid/view/ScaleGestureDetector;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_onScale_Landroid_view_ScaleGestureDetector_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScale", "(Landroid/view/ScaleGestureDetector;)Z"), __args);
				return __ret;
			} finally {
				// Keeps the detector wrapper alive until the Java call has finished, since only
				// its raw handle sits in __args.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java callback to onScaleBegin.
		/// </summary>
		static Delegate cb_onScaleBegin_Landroid_view_ScaleGestureDetector_;
#pragma warning disable 0169
		static Delegate GetOnScaleBegin_Landroid_view_ScaleGestureDetector_Handler ()
		{
			if (cb_onScaleBegin_Landroid_view_ScaleGestureDetector_ == null)
				cb_onScaleBegin_Landroid_view_ScaleGestureDetector_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnScaleBegin_Landroid_view_ScaleGestureDetector_);
			return cb_onScaleBegin_Landroid_view_ScaleGestureDetector_;
		}

		/// <summary>
		/// Same unwrapping as the onScale callback; the returned boolean goes back to the Java
		/// caller.
		/// </summary>
		static bool n_OnScaleBegin_Landroid_view_ScaleGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ScaleGestureDetector p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnScaleBegin (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onScaleBegin, with the same signature as onScale.
		/// </summary>
		static IntPtr id_onScaleBegin_Landroid_view_ScaleGestureDetector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='onScaleBegin' and count(parameter)=1 and parameter[1][@type='android.view.ScaleGestureDetector']]"
		[Register ("onScaleBegin", "(Landroid/view/ScaleGestureDetector;)Z", "GetOnScaleBegin_Landroid_view_ScaleGestureDetector_Handler")]
		public virtual unsafe bool OnScaleBegin (global::Android.Views.ScaleGestureDetector p0)
		{
			if (id_onScaleBegin_Landroid_view_ScaleGestureDetector_ == IntPtr.Zero)
				id_onScaleBegin_Landroid_view_ScaleGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onScaleBegin", "(Landroid/view/ScaleGestureDetector;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __ret;
				// Dispatch matches OnScale. The result is stored first so the finally block can
				// run GC.KeepAlive before it is returned.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_onScaleBegin_Landroid_view_ScaleGestureDetector_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScaleBegin", "(Landroid/view/ScaleGestureDetector;)Z"), __args);
				return __ret;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for onScaleEnd, whose callback returns nothing.
		/// </summary>
		static Delegate cb_onScaleEnd_Landroid_view_ScaleGestureDetector_;
#pragma warning disable 0169
		static Delegate GetOnScaleEnd_Landroid_view_ScaleGestureDetector_Handler ()
		{
			if (cb_onScaleEnd_Landroid_view_ScaleGestureDetector_ == null)
				cb_onScaleEnd_Landroid_view_ScaleGestureDetector_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScaleEnd_Landroid_view_ScaleGestureDetector_);
			return cb_onScaleEnd_Landroid_view_ScaleGestureDetector_;
		}

		/// <summary>
		/// Wraps the view and the detector without taking ownership, then calls the virtual
		/// OnScaleEnd.
		/// </summary>
		static void n_OnScaleEnd_Landroid_view_ScaleGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ScaleGestureDetector p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnScaleEnd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onScaleEnd, signature (Landroid/view/ScaleGestureDetector;)V.
		/// </summary>
		static IntPtr id_onScaleEnd_Landroid_view_ScaleGestureDetector_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='onScaleEnd' and count(parameter)=1 and parameter[1][@type='android.view.ScaleGestureDetector']]"
		[Register ("onScaleEnd", "(Landroid/view/ScaleGestureDetector;)V", "GetOnScaleEnd_Landroid_view_ScaleGestureDetector_Handler")]
		public virtual unsafe void OnScaleEnd (global::Android.Views.ScaleGestureDetector p0)
		{
			if (id_onScaleEnd_Landroid_view_ScaleGestureDetector_ == IntPtr.Zero)
				id_onScaleEnd_Landroid_view_ScaleGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onScaleEnd", "(Landroid/view/ScaleGestureDetector;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onScaleEnd_Landroid_view_ScaleGestureDetector_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScaleEnd", "(Landroid/view/ScaleGestureDetector;)V"), __args);
			} finally {
				// As in OnScale, the detector wrapper must outlive the call that uses its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java callback to scrollByString.
		/// </summary>
		static Delegate cb_scrollByString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetScrollByString_Ljava_lang_String_Handler ()
		{
			if (cb_scrollByString_Ljava_lang_String_ == null)
				cb_scrollByString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ScrollByString_Ljava_lang_String_);
			return cb_scrollByString_Ljava_lang_String_;
		}

		static void n_ScrollByString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.VLoadHorizontal __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoadHorizontal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string still belongs to the caller, so GetString copies it with
			// DoNotTransfer and does not delete it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ScrollByString (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for scrollByString, which takes one Java String and returns nothing.
		/// </summary>
		static IntPtr id_scrollByString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoadHorizontal']/method[@name='scrollByString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("scrollByString", "(Ljava/lang/String;)V", "GetScrollByString_Ljava_lang_String_Handler")]
		public virtual unsafe void ScrollByString (string p0)
		{
			if (id_scrollByString_Ljava_lang_String_ == IntPtr.Zero)
				id_scrollByString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "scrollByString", "(Ljava/lang/String;)V");
			// A new Java string is built from p0 before the call and passed in as a local
			// reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual call for this exact type and nonvirtual call on ThresholdClass for
				// subclasses, as in the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_scrollByString_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scrollByString", "(Ljava/lang/String;)V"), __args);
			} finally {
				// The local string reference is freed whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
