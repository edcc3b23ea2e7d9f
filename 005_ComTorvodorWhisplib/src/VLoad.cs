/*
 * Exposes a Java ScrollView subclass to .NET by forwarding its fields, constructor and methods
 * through JNI. Each field property looks up its JNI field ID on first use, caches it in a static,
 * and then reads or writes the Java object's field directly. The values therefore live in the Java
 * instance, and the .NET side holds only cached IDs and handles. class_ref resolves the Java class
 * that every ID lookup depends on. Each virtual method calls into Java, and the static n_
 * callbacks route Java calls back into .NET overrides.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/VLoad", DoNotGenerateAcw = true)]
	public class VLoad : global::Android.Widget.ScrollView
	{

		/// <summary>
		/// Each read fetches the current Java field value. GetObject with TransferLocalRef takes
		/// over the local reference that GetObjectField returns, so the getter leaves no local
		/// reference behind.
		/// </summary>
		[Register ("CGLoadparent")]
		public global::Com.Torvodor.Whisplib.CGLoad CGLoadparent {
			get
			{
				// A zero ID means the field has not been looked up yet. After the first lookup,
				// every instance reuses the cached ID, because field IDs belong to the class, not
				// to an object.
				if (CGLoadparent_jfieldId == IntPtr.Zero)
					CGLoadparent_jfieldId = JNIEnv.GetFieldID (class_ref, "CGLoadparent", "Lcom/torvodor/whisplib/CGLoad;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CGLoad> (JNIEnv.GetObjectField (Handle, CGLoadparent_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (CGLoadparent_jfieldId == IntPtr.Zero)
					CGLoadparent_jfieldId = JNIEnv.GetFieldID (class_ref, "CGLoadparent", "Lcom/torvodor/whisplib/CGLoad;");
				// ToLocalJniHandle creates a local reference that this setter owns. The finally
				// block deletes it even if SetField throws. The Java field keeps its own reference
				// to the stored object, so deleting the local one does not clear it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, CGLoadparent_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This cache is shared by the getter and setter and by all VLoad instances.
		/// </summary>
		static IntPtr CGLoadparent_jfieldId;
		

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/field[@name='DetectFocusX']"
		[Register ("DetectFocusX")]
		protected float DetectFocusX {
			// The field is a primitive float (JNI signature "F"), so the value is copied directly
			// and no reference needs releasing.
			get {
				if (DetectFocusX_jfieldId == IntPtr.Zero)
					DetectFocusX_jfieldId = JNIEnv.GetFieldID (class_ref, "DetectFocusX", "F");

				return JNIEnv.GetFloatField (Handle, DetectFocusX_jfieldId);
			}
			set {
				if (DetectFocusX_jfieldId == IntPtr.Zero)
					DetectFocusX_jfieldId = JNIEnv.GetFieldID (class_ref, "DetectFocusX", "F");

				JNIEnv.SetField (Handle, DetectFocusX_jfieldId, value);
			}
		}
		static IntPtr DetectFocusX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/field[@name='DetectFocusY']"
		[Register ("DetectFocusY")]
		protected float DetectFocusY {
			// This is the Y counterpart of DetectFocusX: same pattern, separate cached ID.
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
		static IntPtr DetectFocusY_jfieldId;
		

		/// <summary>
		/// The Java field holds a java.lang.String. The getter converts it to a .NET string and
		/// frees the local reference through TransferLocalRef.
		/// </summary>
		[Register ("LastScrollText")]
		public string LastScrollText {
			get
			{
				if (LastScrollText_jfieldId == IntPtr.Zero)
					LastScrollText_jfieldId = JNIEnv.GetFieldID (class_ref, "LastScrollText", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, LastScrollText_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (LastScrollText_jfieldId == IntPtr.Zero)
					LastScrollText_jfieldId = JNIEnv.GetFieldID (class_ref, "LastScrollText", "Ljava/lang/String;");
				// NewString makes a new Java string from the .NET value. Its local reference is
				// freed in the finally block once SetField has stored it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, LastScrollText_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr LastScrollText_jfieldId;
		

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/field[@name='RectInitRelativeLayout']"
		[Register ("RectInitRelativeLayout")]
		protected global::Com.Torvodor.Whisplib.CRect RectInitRelativeLayout {
			// This uses the same object-field pattern as Rect, but against a separate Java field
			// with its own cached ID.
			get {
				if (RectInitRelativeLayout_jfieldId == IntPtr.Zero)
					RectInitRelativeLayout_jfieldId = JNIEnv.GetFieldID (class_ref, "RectInitRelativeLayout", "Lcom/torvodor/whisplib/CRect;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (JNIEnv.GetObjectField (Handle, RectInitRelativeLayout_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (RectInitRelativeLayout_jfieldId == IntPtr.Zero)
					RectInitRelativeLayout_jfieldId = JNIEnv.GetFieldID (class_ref, "RectInitRelativeLayout", "Lcom/torvodor/whisplib/CRect;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, RectInitRelativeLayout_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr RectInitRelativeLayout_jfieldId;
		

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/field[@name='VloadIdPage']"
		[Register ("VloadIdPage")]
		protected int VloadIdPage {
			// This reads the int field (signature "I") directly. Unlike SetVloadIdPage further
			// down, the setter here writes the field without running any Java method.
			get {
				if (VloadIdPage_jfieldId == IntPtr.Zero)
					VloadIdPage_jfieldId = JNIEnv.GetFieldID (class_ref, "VloadIdPage", "I");

				return JNIEnv.GetIntField (Handle, VloadIdPage_jfieldId);
			}
			set {
				if (VloadIdPage_jfieldId == IntPtr.Zero)
					VloadIdPage_jfieldId = JNIEnv.GetFieldID (class_ref, "VloadIdPage", "I");

				JNIEnv.SetField (Handle, VloadIdPage_jfieldId, value);
			}
		}
		static IntPtr VloadIdPage_jfieldId;
		

		/// <summary>
		/// These are C# constants. Callers get the literal values, and reading them makes no JNI
		/// call. Register only records the matching Java field names MAX_ZOOM and MIN_ZOOM.
		/// </summary>
		[Register ("MAX_ZOOM")]
		public const float MaxZoom = (float) 5.0;

		[Register ("MIN_ZOOM")]
		public const float MinZoom = (float) 1.0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/field[@name='mLastMotionX']"
		[Register ("mLastMotionX")]
		protected int MLastMotionX {
			// This is a protected int field reached by the same lazy ID lookup. It is meant for
			// subclasses.
			get {
				if (mLastMotionX_jfieldId == IntPtr.Zero)
					mLastMotionX_jfieldId = JNIEnv.GetFieldID (class_ref, "mLastMotionX", "I");

				return JNIEnv.GetIntField (Handle, mLastMotionX_jfieldId);
			}
			set {
				if (mLastMotionX_jfieldId == IntPtr.Zero)
					mLastMotionX_jfieldId = JNIEnv.GetFieldID (class_ref, "mLastMotionX", "I");

				JNIEnv.SetField (Handle, mLastMotionX_jfieldId, value);
			}
		}
		static IntPtr mLastMotionX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/field[@name='mVelocityTracker']"
		[Register ("mVelocityTracker")]
		protected global::Android.Views.VelocityTracker MVelocityTracker {
			// The VelocityTracker instance is held by the Java object. The setter replaces the
			// Java field's reference, and the local handle is released afterwards.
			get {
				if (mVelocityTracker_jfieldId == IntPtr.Zero)
					mVelocityTracker_jfieldId = JNIEnv.GetFieldID (class_ref, "mVelocityTracker", "Landroid/view/VelocityTracker;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.VelocityTracker> (JNIEnv.GetObjectField (Handle, mVelocityTracker_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mVelocityTracker_jfieldId == IntPtr.Zero)
					mVelocityTracker_jfieldId = JNIEnv.GetFieldID (class_ref, "mVelocityTracker", "Landroid/view/VelocityTracker;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mVelocityTracker_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mVelocityTracker_jfieldId;
		

		[Register ("rect")]
		public global::Com.Torvodor.Whisplib.CRect Rect {
			// This gets or sets the Java "rect" field as a CRect wrapper, using the same
			// local-reference ownership rules as CGLoadparent.
			get
			{
				if (rect_jfieldId == IntPtr.Zero)
					rect_jfieldId = JNIEnv.GetFieldID (class_ref, "rect", "Lcom/torvodor/whisplib/CRect;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (JNIEnv.GetObjectField (Handle, rect_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (rect_jfieldId == IntPtr.Zero)
					rect_jfieldId = JNIEnv.GetFieldID (class_ref, "rect", "Lcom/torvodor/whisplib/CRect;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, rect_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr rect_jfieldId;
		

		[Register ("relativelayout")]
		public global::Android.Widget.RelativeLayout Relativelayout {
			// This exposes the Java RelativeLayout stored in the instance. Reads and writes act on
			// the live Java field.
			get
			{
				if (relativelayout_jfieldId == IntPtr.Zero)
					relativelayout_jfieldId = JNIEnv.GetFieldID (class_ref, "relativelayout", "Landroid/widget/RelativeLayout;");
				return global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (JNIEnv.GetObjectField (Handle, relativelayout_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (relativelayout_jfieldId == IntPtr.Zero)
					relativelayout_jfieldId = JNIEnv.GetFieldID (class_ref, "relativelayout", "Landroid/widget/RelativeLayout;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, relativelayout_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr relativelayout_jfieldId;
		

		[Register ("scaledetector")]
		public global::Android.Views.ScaleGestureDetector Scaledetector {
			// This reads and writes the Java ScaleGestureDetector field. Setting it swaps the
			// detector object the Java side holds.
			get
			{
				if (scaledetector_jfieldId == IntPtr.Zero)
					scaledetector_jfieldId = JNIEnv.GetFieldID (class_ref, "scaledetector", "Landroid/view/ScaleGestureDetector;");
				return global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (JNIEnv.GetObjectField (Handle, scaledetector_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (scaledetector_jfieldId == IntPtr.Zero)
					scaledetector_jfieldId = JNIEnv.GetFieldID (class_ref, "scaledetector", "Landroid/view/ScaleGestureDetector;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, scaledetector_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr scaledetector_jfieldId;
		
		/// <summary>
		/// This holds the resolved Java class handle once class_ref has found it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			// Passing java_class_handle by ref lets FindClass store the class handle on the first
			// call and return the stored value after that. Every GetFieldID and GetMethodID in
			// this class goes through here.
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/VLoad", ref java_class_handle);
			}
		}

		/// <summary>
		/// The methods compare the runtime type against ThresholdType. When they differ, they call
		/// VLoad's Java method through ThresholdClass non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VLoad); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java VLoad that already exists. transfer
		/// says whether the wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected VLoad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_IIIIIZI;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/constructor[@name='VLoad' and count(parameter)=8 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='boolean'] and parameter[8][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;IIIIIZI)V", "")]
		public unsafe VLoad (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, int p5, bool p6, int p7) : base (			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object was created first and is only being
			// given a .NET wrapper, so no second Java instance must be built.
			if (Handle != IntPtr.Zero)
				return;

			// The eight JNI arguments are laid out on the stack in the Java constructor's
			// parameter order: Context, five ints, a boolean, an int.
			JValue* __args = stackalloc JValue [8];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (p6);
			__args [7] = new JValue (p7);
			// A .NET subclass needs a Java instance of its own Java type so that Java can reach
			// its overrides. StartCreateInstance with GetType() therefore builds that type rather
			// than plain VLoad.
			if (GetType () != typeof (VLoad)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IIIIIZI)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IIIIIZI)V", __args);
				return;
			}

			// For an exact VLoad, the constructor method ID is cached once and used to create the
			// instance of class_ref.
			if (id_ctor_Landroid_content_Context_IIIIIZI == IntPtr.Zero)
				id_ctor_Landroid_content_Context_IIIIIZI = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIIIZI)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIIIZI, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIIIZI, __args);
			// This keeps the Context wrapper reachable until the Java constructor has used its
			// handle from the argument array.
			global::System.GC.KeepAlive (p0);
		}


		static IntPtr id_PrintEventMotion_Ljava_lang_String_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VLoad']/method[@name='PrintEventMotion' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("PrintEventMotion", "(Ljava/lang/String;Landroid/view/MotionEvent;)V", "")]
		public static unsafe void PrintEventMotion (string p0, global::Android.Views.MotionEvent p1)
		{
			// This is a static Java method, so it is called on class_ref with no instance handle.
			if (id_PrintEventMotion_Ljava_lang_String_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_PrintEventMotion_Ljava_lang_String_Landroid_view_MotionEvent_ = JNIEnv.GetStaticMethodID (class_ref, "PrintEventMotion", "(Ljava/lang/String;Landroid/view/MotionEvent;)V");

			// The .NET string becomes a new Java string whose local reference is deleted in the
			// finally block. p1 is kept alive until the call returns, because only its handle was
			// passed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_PrintEventMotion_Ljava_lang_String_Landroid_view_MotionEvent_, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_SetPosXTextPadInit_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the method named in the Register attribute of SetPosXTextPadInit. The first call
		/// wraps n_SetPosXTextPadInit_I in a delegate and caches it, so later calls return the same
		/// delegate.
		/// </summary>
		static Delegate GetSetPosXTextPadInit_IHandler ()
		{
			if (cb_SetPosXTextPadInit_I == null)
				cb_SetPosXTextPadInit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPosXTextPadInit_I);
			return cb_SetPosXTextPadInit_I;
		}

		/// <summary>
		/// Java enters here when a .NET subclass overrides SetPosXTextPadInit. native__this is
		/// wrapped with DoNotTransfer because that reference belongs to the JNI call, then the call
		/// dispatches virtually to the override.
		/// </summary>
		static void n_SetPosXTextPadInit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			VLoad __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPosXTextPadInit (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetPosXTextPadInit_I;
		[Register ("SetPosXTextPadInit", "(I)V", "GetSetPosXTextPadInit_IHandler")]
		public virtual unsafe void SetPosXTextPadInit (int p0)
		{
			// When the runtime type is exactly VLoad, a normal virtual Java call is made. For a
			// subclass, the call is non-virtual on ThresholdClass, so a base call from a .NET
			// override runs Java's VLoad code instead of re-entering the override. The method ID
			// on that path is looked up on every call.
			if (id_SetPosXTextPadInit_I == IntPtr.Zero)
				id_SetPosXTextPadInit_I = JNIEnv.GetMethodID (class_ref, "SetPosXTextPadInit", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_SetPosXTextPadInit_I, __args);
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetPosXTextPadInit", "(I)V"), __args);
			}
		}

		static Delegate cb_SetPosYTextPadInit_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the Y counterpart of the SetPosXTextPadInit handler: it caches one delegate for
		/// n_SetPosYTextPadInit_I.
		/// </summary>
		static Delegate GetSetPosYTextPadInit_IHandler ()
		{
			if (cb_SetPosYTextPadInit_I == null)
				cb_SetPosYTextPadInit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPosYTextPadInit_I);
			return cb_SetPosYTextPadInit_I;
		}

		/// <summary>
		/// This unwraps the Java receiver without owning it and forwards the int to the .NET
		/// virtual method.
		/// </summary>
		static void n_SetPosYTextPadInit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			VLoad __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPosYTextPadInit (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetPosYTextPadInit_I;
		[Register ("SetPosYTextPadInit", "(I)V", "GetSetPosYTextPadInit_IHandler")]
		public virtual unsafe void SetPosYTextPadInit (int p0)
		{
			// This follows the same dispatch rule as SetPosXTextPadInit: virtual when the type is
			// VLoad, non-virtual on ThresholdClass for subclasses.
			if (id_SetPosYTextPadInit_I == IntPtr.Zero)
				id_SetPosYTextPadInit_I = JNIEnv.GetMethodID (class_ref, "SetPosYTextPadInit", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_SetPosYTextPadInit_I, __args);
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetPosYTextPadInit", "(I)V"), __args);
			}
		}

		static Delegate cb_SetVloadIdPage_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the registration handler for SetVloadIdPage overrides and returns the cached
		/// callback delegate.
		/// </summary>
		static Delegate GetSetVloadIdPage_IHandler ()
		{
			if (cb_SetVloadIdPage_I == null)
				cb_SetVloadIdPage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVloadIdPage_I);
			return cb_SetVloadIdPage_I;
		}

		/// <summary>
		/// This is the callback for Java calls to SetVloadIdPage on a .NET subclass instance.
		/// </summary>
		static void n_SetVloadIdPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			VLoad __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetVloadIdPage (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetVloadIdPage_I;
		[Register ("SetVloadIdPage", "(I)V", "GetSetVloadIdPage_IHandler")]
		public virtual unsafe void SetVloadIdPage (int p0)
		{
			// This calls the Java setter method, unlike the VloadIdPage property, which writes the
			// field directly.
			if (id_SetVloadIdPage_I == IntPtr.Zero)
				id_SetVloadIdPage_I = JNIEnv.GetMethodID (class_ref, "SetVloadIdPage", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_SetVloadIdPage_I, __args);
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetVloadIdPage", "(I)V"), __args);
			}
		}

		static Delegate cb_SetZoomTextPadInit_F;
#pragma warning disable 0169
		/// <summary>
		/// This is the float variant of the handler pattern. It uses the PPF_V marshal delegate,
		/// which matches the "(F)V" signature.
		/// </summary>
		static Delegate GetSetZoomTextPadInit_FHandler ()
		{
			if (cb_SetZoomTextPadInit_F == null)
				cb_SetZoomTextPadInit_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetZoomTextPadInit_F);
			return cb_SetZoomTextPadInit_F;
		}

		/// <summary>
		/// This passes the float from Java straight through to the .NET override.
		/// </summary>
		static void n_SetZoomTextPadInit_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			VLoad __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetZoomTextPadInit (p0);
		}
#pragma warning restore 0169

		static IntPtr id_SetZoomTextPadInit_F;
		[Register ("SetZoomTextPadInit", "(F)V", "GetSetZoomTextPadInit_FHandler")]
		public virtual unsafe void SetZoomTextPadInit (float p0)
		{
			// One float argument is packed and dispatched by the same type check as the int
			// setters.
			if (id_SetZoomTextPadInit_F == IntPtr.Zero)
				id_SetZoomTextPadInit_F = JNIEnv.GetMethodID (class_ref, "SetZoomTextPadInit", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_SetZoomTextPadInit_F, __args);
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetZoomTextPadInit", "(F)V"), __args);
			}
		}

		static Delegate cb_ZoomToScaleFromPos_FII;
#pragma warning disable 0169
		/// <summary>
		/// This caches the delegate for n_ZoomToScaleFromPos_FII. The marshal type PPFII_Z matches
		/// the float, int, int arguments and the boolean result.
		/// </summary>
		static Delegate GetZoomToScaleFromPos_FIIHandler ()
		{
			if (cb_ZoomToScaleFromPos_FII == null)
				cb_ZoomToScaleFromPos_FII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFII_Z) n_ZoomToScaleFromPos_FII);
			return cb_ZoomToScaleFromPos_FII;
		}

		/// <summary>
		/// The override's boolean return value is handed back to the Java caller unchanged.
		/// </summary>
		static bool n_ZoomToScaleFromPos_FII (IntPtr jnienv, IntPtr native__this, float p0, int p1, int p2)
		{
			VLoad __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ZoomToScaleFromPos (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_ZoomToScaleFromPos_FII;
		[Register ("ZoomToScaleFromPos", "(FII)Z", "GetZoomToScaleFromPos_FIIHandler")]
		public virtual unsafe bool ZoomToScaleFromPos (float p0, int p1, int p2)
		{
			// The arguments go in order: scale as float, then two ints. The method returns the
			// boolean from the Java call on either dispatch path.
			if (id_ZoomToScaleFromPos_FII == IntPtr.Zero)
				id_ZoomToScaleFromPos_FII = JNIEnv.GetMethodID (class_ref, "ZoomToScaleFromPos", "(FII)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_ZoomToScaleFromPos_FII, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ZoomToScaleFromPos", "(FII)Z"), __args);
		}

		static Delegate cb_scrollByString_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Java method is scrollByString, while the C# method is ScrollByString. The Register
		/// attribute on the method ties the two names together.
		/// </summary>
		static Delegate GetScrollByString_Ljava_lang_String_Handler ()
		{
			if (cb_scrollByString_Ljava_lang_String_ == null)
				cb_scrollByString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ScrollByString_Ljava_lang_String_);
			return cb_scrollByString_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string reference belongs to the JNI frame, so it is read with DoNotTransfer
		/// and not deleted here.
		/// </summary>
		static void n_ScrollByString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VLoad __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ScrollByString (p0);
		}
#pragma warning restore 0169

		static IntPtr id_scrollByString_Ljava_lang_String_;
		[Register ("scrollByString", "(Ljava/lang/String;)V", "GetScrollByString_Ljava_lang_String_Handler")]
		public virtual unsafe void ScrollByString (string p0)
		{
			// The Java string argument is created before the type check and freed in the finally
			// block, whichever dispatch path runs or if it throws.
			if (id_scrollByString_Ljava_lang_String_ == IntPtr.Zero)
				id_scrollByString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "scrollByString", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_scrollByString_Ljava_lang_String_, __args);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scrollByString", "(Ljava/lang/String;)V"), __args);
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
