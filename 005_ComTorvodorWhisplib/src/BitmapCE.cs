/*
 * Exposes a Java class's int fields, its int-array field and its instance methods to managed code
 * through JNI, and lets managed subclasses override those methods so that calls made on the Java
 * side reach them. Every field and method resolves a JNI ID once, on first use, against the class
 * handle from class_ref, and caches it in a static shared by all instances. Outbound calls copy
 * managed arrays and strings into Java local references, choose virtual or non-virtual dispatch,
 * then copy arrays back and free the references. Inbound n_ callbacks do the reverse: they wrap
 * the Java arguments, call the managed virtual, and write arrays back. Handle must be set,
 * normally by a constructor, before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib;

[Register ("com/torvodor/whisplib/BitmapCE", DoNotGenerateAcw=true)]
public partial class BitmapCE : global::Java.Lang.Object {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/field[@name='O_HOR']"
	[Register ("O_HOR")]
	public int OHor {
		// Reads the Java int field directly, so the value reflects whatever Java code last stored;
		// nothing is cached on the managed side.
		get {
			// A zero ID means the field has not been resolved yet. For example, the first OHor
			// access looks up "O_HOR" with signature "I" (int) and stores the ID, and later reads
			// skip the lookup.
			if (O_HOR_jfieldId == IntPtr.Zero)
				O_HOR_jfieldId = JNIEnv.GetFieldID (class_ref, "O_HOR", "I");
			// Handle is this instance's Java object, while the ID is per class, so one cached ID
			// serves every BitmapCE.
			return JNIEnv.GetIntField (Handle, O_HOR_jfieldId);
		}
		// The setter repeats the lazy lookup because a write may come before any read.
		set {
			if (O_HOR_jfieldId == IntPtr.Zero)
				O_HOR_jfieldId = JNIEnv.GetFieldID (class_ref, "O_HOR", "I");
			// Writes straight into the Java field, so Java methods that read O_HOR see the new
			// value immediately.
			JNIEnv.SetField (Handle, O_HOR_jfieldId, value);
		}
	}

	/// <summary>
	/// Per-class JNI field ID, shared across instances and filled lazily by either accessor of
	/// OHor.
	/// </summary>
	static IntPtr O_HOR_jfieldId;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/field[@name='O_VER']"
	[Register ("O_VER")]
	public int OVer {
		// Same lazy-lookup pattern as OHor, but for the Java int field "O_VER".
		get {
			if (O_VER_jfieldId == IntPtr.Zero)
				O_VER_jfieldId = JNIEnv.GetFieldID (class_ref, "O_VER", "I");
			return JNIEnv.GetIntField (Handle, O_VER_jfieldId);
		}
		set {
			if (O_VER_jfieldId == IntPtr.Zero)
				O_VER_jfieldId = JNIEnv.GetFieldID (class_ref, "O_VER", "I");
			JNIEnv.SetField (Handle, O_VER_jfieldId, value);
		}
	}

	/// <summary>
	/// Cached field ID for "O_VER"; zero until the first get or set.
	/// </summary>
	static IntPtr O_VER_jfieldId;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/field[@name='bits_']"
	[Register ("bits_")]
	public unsafe global::System.Collections.Generic.IList<int> Bits {
		// Each read fetches the current array reference from the Java object, so replacing the
		// array on the Java side is visible on the next read.
		get {
			// The signature "[I" marks the field as a Java int[], which is why it is read as an
			// object field rather than an int field.
			if (bits__jfieldId == IntPtr.Zero)
				bits__jfieldId = JNIEnv.GetFieldID (class_ref, "bits_", "[I");
			// GetObjectField returns a local reference that must either be handed over or deleted,
			// or the local reference table fills up.
			IntPtr __v = JNIEnv.GetObjectField (Handle, bits__jfieldId);
			// TransferLocalRef passes ownership of the local reference to the returned wrapper, so
			// this getter does not delete it itself.
			return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v, JniHandleOwnership.TransferLocalRef);

		}
		// Assigning replaces the whole Java array reference held by the field.
		set {
			if (bits__jfieldId == IntPtr.Zero)
				bits__jfieldId = JNIEnv.GetFieldID (class_ref, "bits_", "[I");
			// Builds a Java int array from the managed list and returns a local reference to it.
			IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
			try {
				// The field keeps its own reference to the array once set, so the local one below
				// is no longer needed.
				JNIEnv.SetField (Handle, bits__jfieldId, native_value);
			} finally {
				// The finally releases the local reference even if SetField throws, so repeated
				// assignments do not leak references.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Cached ID for the "bits_" int-array field, shared by the getter and setter of Bits.
	/// </summary>
	static IntPtr bits__jfieldId;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/field[@name='height']"
	[Register ("height")]
	public int Height {
		// Reads the Java "height" int field each time; no managed copy is kept.
		get {
			if (height_jfieldId == IntPtr.Zero)
				height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
			return JNIEnv.GetIntField (Handle, height_jfieldId);
		}
		set {
			if (height_jfieldId == IntPtr.Zero)
				height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
			JNIEnv.SetField (Handle, height_jfieldId, value);
		}
	}

	/// <summary>
	/// Cached field ID for "height", resolved on first access.
	/// </summary>
	static IntPtr height_jfieldId;

	// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/field[@name='width']"
	[Register ("width")]
	public int Width {
		// Reads the Java "width" int field each time; no managed copy is kept.
		get {
			if (width_jfieldId == IntPtr.Zero)
				width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
			return JNIEnv.GetIntField (Handle, width_jfieldId);
		}
		set {
			if (width_jfieldId == IntPtr.Zero)
				width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
			JNIEnv.SetField (Handle, width_jfieldId, value);
		}
	}

	/// <summary>
	/// Cached field ID for "width", resolved on first access.
	/// </summary>
	static IntPtr width_jfieldId;

	/// <summary>
	/// Every field and method lookup in this class goes through this handle, so it must resolve
	/// before any ID can be cached.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			// FindClass fills java_class_handle on the first call and returns the stored handle
			// afterwards, so the class is looked up by name only once.
			return JNIEnv.FindClass ("com/torvodor/whisplib/BitmapCE", ref java_class_handle);
		}
	}

	/// <summary>
	/// The runtime compares against this class to decide whether a call should be dispatched
	/// non-virtually, which is what keeps managed overrides from calling themselves.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Paired with ThresholdClass: when the runtime type equals this, calls can go through normal
	/// virtual JNI dispatch.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (BitmapCE); }
	}

	/// <summary>
	/// Class handle filled by FindClass through the ref argument in class_ref; zero until the first
	/// lookup.
	/// </summary>
	internal static IntPtr java_class_handle;

	/// <summary>
	/// Wraps an existing Java object; transfer states whether the wrapper takes ownership of the
	/// reference or only borrows it.
	/// </summary>
	protected BitmapCE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Cached constructor ID for "&lt;init&gt;" with signature "()V", used only when creating a
	/// plain BitmapCE.
	/// </summary>
	static IntPtr id_ctor;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/constructor[@name='BitmapCE' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe BitmapCE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle here means the Java peer already exists, for example when Java created
		// the object and the runtime is attaching this managed instance, so no second Java object
		// may be made.
		if (Handle != IntPtr.Zero)
			return;

		// For a managed subclass, the Java object must be an instance of that subclass's own Java
		// counterpart, not of BitmapCE, so that overridden methods are reachable from Java.
		if (GetType () != typeof (BitmapCE)) {
			// Creates the instance by managed type and no-argument signature; TransferLocalRef
			// lets the object take ownership of the new local reference.
			SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the new object; the two-step split lets Handle be set
			// before Java code can call back into this instance.
			JNIEnv.FinishCreateInstance (Handle, "()V");
			return;
		}

		// This path is only for an exact BitmapCE, so the constructor ID is resolved against
		// class_ref and cached.
		if (id_ctor == IntPtr.Zero)
			id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
		// Allocates the Java BitmapCE and makes this object the owner of its reference.
		SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor),
				JniHandleOwnership.TransferLocalRef);
		// The constructor is invoked only after SetHandle, so a callback made during construction
		// can already find this managed object.
		JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
	}

	/// <summary>
	/// Delegate kept in a static field so that it stays reachable while Java holds a native pointer
	/// to it.
	/// </summary>
	static Delegate cb_DCT_inverse_arrayIarrayI;
#pragma warning disable 0169
	static Delegate GetDCT_inverse_arrayIarrayIHandler ()
	{
		// Built once; CreateDelegate wraps n_DCT_inverse_arrayIarrayI so that managed exceptions
		// are handled before control returns to Java.
		if (cb_DCT_inverse_arrayIarrayI == null)
			cb_DCT_inverse_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DCT_inverse_arrayIarrayI);
		return cb_DCT_inverse_arrayIarrayI;
	}

	/// <summary>
	/// Entry point when Java calls DCT_inverse on an object whose managed type overrides it; jnienv
	/// and native__this come from the JNI call.
	/// </summary>
	static void n_DCT_inverse_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		// DoNotTransfer because the references belong to the calling Java frame, and the runtime
		// frees them when the call returns.
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// GetArray copies the Java int array into a new managed array, so changes made by the
		// override do not reach Java on their own.
		int[] p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		int[] p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
		// Virtual call, so a subclass override runs here rather than the base method.
		__this.DCT_inverse (p0, p1);
		// Writes the managed contents back into the Java array so that the Java caller sees
		// in-place results; a null array is skipped.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "DCT_inverse" with signature "([I[I)V", taking two int arrays and
	/// returning nothing.
	/// </summary>
	static IntPtr id_DCT_inverse_arrayIarrayI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='DCT_inverse' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
	[Register ("DCT_inverse", "([I[I)V", "GetDCT_inverse_arrayIarrayIHandler")]
	public virtual unsafe void DCT_inverse (int[] p0, int[] p1)
	{
		// The ID is resolved on class_ref once and reused by every BitmapCE instance.
		if (id_DCT_inverse_arrayIarrayI == IntPtr.Zero)
			id_DCT_inverse_arrayIarrayI = JNIEnv.GetMethodID (class_ref, "DCT_inverse", "([I[I)V");
		// NewArray copies p0 into a fresh Java array, so the Java method works on a copy, not on
		// the managed array.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			// Two JNI argument slots, in the same order as the two int[] parameters in the
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			// If this is exactly BitmapCE, a virtual call is used. For a managed subclass,
			// GetType() differs from ThresholdType, and a non-virtual call into the Java BitmapCE
			// method keeps an override that calls base from looping back into itself.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_DCT_inverse_arrayIarrayI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DCT_inverse", "([I[I)V"), __args);
		} finally {
			// The finally copies the Java array back into p0, so callers see the Java method's
			// in-place changes, and then frees the local reference; a null argument gets no copy.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps both managed arrays reachable until the copy-back has finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}

	/// <summary>
	/// Static delegate for DeleteObject callbacks, kept reachable for as long as Java may use it.
	/// </summary>
	static Delegate cb_DeleteObject;
#pragma warning disable 0169
	/// <summary>
	/// Looked up by the name given in DeleteObject's Register attribute when a subclass override is
	/// hooked into Java.
	/// </summary>
	static Delegate GetDeleteObjectHandler ()
	{
		if (cb_DeleteObject == null)
			cb_DeleteObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeleteObject);
		return cb_DeleteObject;
	}

	/// <summary>
	/// Java-to-managed entry for DeleteObject; there are no arguments to convert, so it just
	/// resolves the instance and calls the virtual.
	/// </summary>
	static void n_DeleteObject (IntPtr jnienv, IntPtr native__this)
	{
		// Finds or creates the managed wrapper for native__this without taking ownership of the
		// caller's reference.
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DeleteObject ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "DeleteObject" with signature "()V".
	/// </summary>
	static IntPtr id_DeleteObject;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='DeleteObject' and count(parameter)=0]"
	[Register ("DeleteObject", "()V", "GetDeleteObjectHandler")]
	public virtual unsafe void DeleteObject ()
	{
		// The ID is resolved lazily against class_ref and shared by all instances.
		if (id_DeleteObject == IntPtr.Zero)
			id_DeleteObject = JNIEnv.GetMethodID (class_ref, "DeleteObject", "()V");
		// There are no arguments, so no JValue buffer is needed; only the virtual versus
		// non-virtual choice remains.
		if (((object) this).GetType () == ThresholdType)
			JNIEnv.CallVoidMethod (Handle, id_DeleteObject);
		else
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DeleteObject", "()V"));
	}

	/// <summary>
	/// Static delegate for Get_OHOR callbacks, created on first request.
	/// </summary>
	static Delegate cb_Get_OHOR;
#pragma warning disable 0169
	static Delegate GetGet_OHORHandler ()
	{
		if (cb_Get_OHOR == null)
			cb_Get_OHOR = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_OHOR);
		return cb_Get_OHOR;
	}

	/// <summary>
	/// Returns the override's int result directly as the JNI return value; no conversion is needed
	/// for a primitive.
	/// </summary>
	static int n_Get_OHOR (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Get_OHOR ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "Get_OHOR" with signature "()I". This is a Java method call, separate
	/// from the OHor property, which reads the field directly.
	/// </summary>
	static IntPtr id_Get_OHOR;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='Get_OHOR' and count(parameter)=0]"
	[Register ("Get_OHOR", "()I", "GetGet_OHORHandler")]
	public virtual unsafe int Get_OHOR ()
	{
		// The method ID is resolved once; the non-virtual branch below instead looks its ID up on
		// every call.
		if (id_Get_OHOR == IntPtr.Zero)
			id_Get_OHOR = JNIEnv.GetMethodID (class_ref, "Get_OHOR", "()I");
		// A plain BitmapCE dispatches virtually; a managed subclass calls the Java BitmapCE
		// implementation non-virtually.
		if (((object) this).GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (Handle, id_Get_OHOR);
		else
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "Get_OHOR", "()I"));
	}

	/// <summary>
	/// Static delegate for Get_OVER callbacks, created on first request.
	/// </summary>
	static Delegate cb_Get_OVER;
#pragma warning disable 0169
	static Delegate GetGet_OVERHandler ()
	{
		if (cb_Get_OVER == null)
			cb_Get_OVER = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_OVER);
		return cb_Get_OVER;
	}

	/// <summary>
	/// Java-to-managed entry for Get_OVER; passes the override's int back unchanged.
	/// </summary>
	static int n_Get_OVER (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Get_OVER ();
	}
#pragma warning restore 0169

	static IntPtr id_Get_OVER;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='Get_OVER' and count(parameter)=0]"
	[Register ("Get_OVER", "()I", "GetGet_OVERHandler")]
	public virtual unsafe int Get_OVER ()
	{
		// Cached lookup of "Get_OVER" with signature "()I". It calls the Java method rather than
		// reading the O_VER field as OVer does.
		if (id_Get_OVER == IntPtr.Zero)
			id_Get_OVER = JNIEnv.GetMethodID (class_ref, "Get_OVER", "()I");
		if (((object) this).GetType () == ThresholdType)
			return JNIEnv.CallIntMethod (Handle, id_Get_OVER);
		else
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "Get_OVER", "()I"));
	}

	/// <summary>
	/// Static delegate for LoadBMP callbacks; its type takes one object argument and returns a
	/// boolean.
	/// </summary>
	static Delegate cb_LoadBMP_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetLoadBMP_Ljava_lang_String_Handler ()
	{
		if (cb_LoadBMP_Ljava_lang_String_ == null)
			cb_LoadBMP_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LoadBMP_Ljava_lang_String_);
		return cb_LoadBMP_Ljava_lang_String_;
	}

	/// <summary>
	/// Java-to-managed entry for LoadBMP; the Java string arrives as a borrowed reference.
	/// </summary>
	static bool n_LoadBMP_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the Java string into a managed string; DoNotTransfer leaves the caller's
		// reference alone.
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.LoadBMP (p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "LoadBMP" with signature "(Ljava/lang/String;)Z", taking a String and
	/// returning a boolean.
	/// </summary>
	static IntPtr id_LoadBMP_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='LoadBMP' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("LoadBMP", "(Ljava/lang/String;)Z", "GetLoadBMP_Ljava_lang_String_Handler")]
	public virtual unsafe bool LoadBMP (string? p0)
	{
		if (id_LoadBMP_Ljava_lang_String_ == IntPtr.Zero)
			id_LoadBMP_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "LoadBMP", "(Ljava/lang/String;)Z");
		// Makes a Java string from p0 as a local reference, which the finally block must free.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __rm;
			// The result is held in a local so that the finally block can free the string before
			// the method returns.
			if (((object) this).GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_LoadBMP_Ljava_lang_String_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "LoadBMP", "(Ljava/lang/String;)Z"), __args);
			return __rm;
		} finally {
			// Frees the Java string whether the call succeeds or throws.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Static delegate for LoadResourceBMP callbacks, taking an int and returning a boolean.
	/// </summary>
	static Delegate cb_LoadResourceBMP_I;
#pragma warning disable 0169
	static Delegate GetLoadResourceBMP_IHandler ()
	{
		if (cb_LoadResourceBMP_I == null)
			cb_LoadResourceBMP_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_LoadResourceBMP_I);
		return cb_LoadResourceBMP_I;
	}

	/// <summary>
	/// An int needs no conversion, so p0 is passed straight to the managed override.
	/// </summary>
	static bool n_LoadResourceBMP_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.LoadResourceBMP (p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "LoadResourceBMP" with signature "(I)Z".
	/// </summary>
	static IntPtr id_LoadResourceBMP_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='LoadResourceBMP' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("LoadResourceBMP", "(I)Z", "GetLoadResourceBMP_IHandler")]
	public virtual unsafe bool LoadResourceBMP (int p0)
	{
		if (id_LoadResourceBMP_I == IntPtr.Zero)
			id_LoadResourceBMP_I = JNIEnv.GetMethodID (class_ref, "LoadResourceBMP", "(I)Z");
		// One slot for the int argument. No local reference is created, so there is no
		// try/finally.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod (Handle, id_LoadResourceBMP_I, __args);
		else
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "LoadResourceBMP", "(I)Z"), __args);
	}

	/// <summary>
	/// Static delegate for ReadPictureFile callbacks, taking a byte array, an int and a string.
	/// </summary>
	static Delegate cb_ReadPictureFile_arrayBILjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetReadPictureFile_arrayBILjava_lang_String_Handler ()
	{
		if (cb_ReadPictureFile_arrayBILjava_lang_String_ == null)
			cb_ReadPictureFile_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_ReadPictureFile_arrayBILjava_lang_String_);
		return cb_ReadPictureFile_arrayBILjava_lang_String_;
	}

	/// <summary>
	/// Java-to-managed entry for ReadPictureFile; the byte array is copied in, then copied back out
	/// after the override runs.
	/// </summary>
	static bool n_ReadPictureFile_arrayBILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the Java byte array into a managed byte[] that the override may change.
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The string is read-only for the override, so it is copied in but never written back.
		string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.ReadPictureFile (p0, p1, p2);
		// Only the byte array is written back, so the Java caller sees changes in that buffer and
		// nowhere else.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "ReadPictureFile" with signature "([BILjava/lang/String;)Z": byte[],
	/// int, String, returning a boolean.
	/// </summary>
	static IntPtr id_ReadPictureFile_arrayBILjava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='ReadPictureFile' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
	[Register ("ReadPictureFile", "([BILjava/lang/String;)Z", "GetReadPictureFile_arrayBILjava_lang_String_Handler")]
	public virtual unsafe bool ReadPictureFile (byte[]? p0, int p1, string? p2)
	{
		if (id_ReadPictureFile_arrayBILjava_lang_String_ == IntPtr.Zero)
			id_ReadPictureFile_arrayBILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadPictureFile", "([BILjava/lang/String;)Z");
		// Copies p0 into a new Java byte array that the Java method may fill or change.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		// Converts p2 into a Java string local reference; it is freed in the finally block.
		IntPtr native_p2 = JNIEnv.NewString (p2);
		try {
			// Three slots, matching the order byte[], int, String; p1 goes in by value.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			bool __rm;
			if (((object) this).GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_ReadPictureFile_arrayBILjava_lang_String_, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadPictureFile", "([BILjava/lang/String;)Z"), __args);
			return __rm;
		} finally {
			// Copies the Java buffer back into p0 so that data the Java method wrote reaches the
			// caller, then frees that array reference.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// The string reference is freed with no null check, unlike the array, which is copied
			// and freed only when p0 is non-null.
			JNIEnv.DeleteLocalRef (native_p2);
			// Keeps p0 reachable until the copy-back above has finished.
			GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Static delegate for ReleaseMemoryDC callbacks, taking a boolean and returning a boolean.
	/// </summary>
	static Delegate cb_ReleaseMemoryDC_Z;
#pragma warning disable 0169
	static Delegate GetReleaseMemoryDC_ZHandler ()
	{
		if (cb_ReleaseMemoryDC_Z == null)
			cb_ReleaseMemoryDC_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_ReleaseMemoryDC_Z);
		return cb_ReleaseMemoryDC_Z;
	}

	/// <summary>
	/// A boolean argument needs no conversion, so it goes straight to the managed override.
	/// </summary>
	static bool n_ReleaseMemoryDC_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.ReleaseMemoryDC (p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "ReleaseMemoryDC" with signature "(Z)Z".
	/// </summary>
	static IntPtr id_ReleaseMemoryDC_Z;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='ReleaseMemoryDC' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("ReleaseMemoryDC", "(Z)Z", "GetReleaseMemoryDC_ZHandler")]
	public virtual unsafe bool ReleaseMemoryDC (bool p0)
	{
		if (id_ReleaseMemoryDC_Z == IntPtr.Zero)
			id_ReleaseMemoryDC_Z = JNIEnv.GetMethodID (class_ref, "ReleaseMemoryDC", "(Z)Z");
		// One slot holds the boolean by value; no references are created, so there is nothing to
		// free.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		if (((object) this).GetType () == ThresholdType)
			return JNIEnv.CallBooleanMethod (Handle, id_ReleaseMemoryDC_Z, __args);
		else
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReleaseMemoryDC", "(Z)Z"), __args);
	}

	/// <summary>
	/// Static delegate for SetBitmap callbacks, taking one Java object and returning a boolean.
	/// </summary>
	static Delegate cb_SetBitmap_Ljava_lang_Object_;
#pragma warning disable 0169
	static Delegate GetSetBitmap_Ljava_lang_Object_Handler ()
	{
		if (cb_SetBitmap_Ljava_lang_Object_ == null)
			cb_SetBitmap_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetBitmap_Ljava_lang_Object_);
		return cb_SetBitmap_Ljava_lang_Object_;
	}

	/// <summary>
	/// Java-to-managed entry for SetBitmap; the argument is any Java object.
	/// </summary>
	static bool n_SetBitmap_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Resolves the argument to a managed Java.Lang.Object wrapper without taking ownership of
		// the caller's reference.
		global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.SetBitmap (p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "SetBitmap" with signature "(Ljava/lang/Object;)Z".
	/// </summary>
	static IntPtr id_SetBitmap_Ljava_lang_Object_;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='SetBitmap' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register ("SetBitmap", "(Ljava/lang/Object;)Z", "GetSetBitmap_Ljava_lang_Object_Handler")]
	public virtual unsafe bool SetBitmap (global::Java.Lang.Object? p0)
	{
		if (id_SetBitmap_Ljava_lang_Object_ == IntPtr.Zero)
			id_SetBitmap_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "SetBitmap", "(Ljava/lang/Object;)Z");
		// No local reference is created for p0: the JValue carries p0's existing Java handle, so
		// there is no try/finally.
		JValue* __args = stackalloc JValue [1];
		// The slot holds the handle of the object passed in, so the Java method receives that same
		// object.
		__args [0] = new JValue (p0);
		bool __rm;
		if (((object) this).GetType () == ThresholdType)
			__rm = JNIEnv.CallBooleanMethod (Handle, id_SetBitmap_Ljava_lang_Object_, __args);
		else
			__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetBitmap", "(Ljava/lang/Object;)Z"), __args);
		// Keeps p0 reachable until the Java call has returned, so its handle stays valid while
		// Java is using it.
		GC.KeepAlive (p0);
		return __rm;
	}

	/// <summary>
	/// Static delegate for bloc callbacks, taking one byte array and three int arrays.
	/// </summary>
	static Delegate cb_bloc_arrayBarrayIarrayIarrayI;
#pragma warning disable 0169
	static Delegate GetBloc_arrayBarrayIarrayIarrayIHandler ()
	{
		if (cb_bloc_arrayBarrayIarrayIarrayI == null)
			cb_bloc_arrayBarrayIarrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Bloc_arrayBarrayIarrayIarrayI);
		return cb_bloc_arrayBarrayIarrayIarrayI;
	}

	/// <summary>
	/// Java-to-managed entry for bloc: each of the four arrays is copied in, passed to the
	/// override, and copied back.
	/// </summary>
	static void n_Bloc_arrayBarrayIarrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		int[] p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
		int[] p2 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (int));
		int[] p3 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (int));
		__this.Bloc (p0, p1, p2, p3);
		// All four arrays are written back one by one, so the Java caller sees any of them changed
		// in place; null ones are skipped.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
		if (p2 != null)
			JNIEnv.CopyArray (p2, native_p2);
		if (p3 != null)
			JNIEnv.CopyArray (p3, native_p3);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for the Java method "bloc" with signature "([B[I[I[I)V", exposed to managed
	/// code as Bloc.
	/// </summary>
	static IntPtr id_bloc_arrayBarrayIarrayIarrayI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='bloc' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]'] and parameter[4][@type='int[]']]"
	[Register ("bloc", "([B[I[I[I)V", "GetBloc_arrayBarrayIarrayIarrayIHandler")]
	public virtual unsafe void Bloc (byte[]? p0, int[]? p1, int[]? p2, int[]? p3)
	{
		if (id_bloc_arrayBarrayIarrayIarrayI == IntPtr.Zero)
			id_bloc_arrayBarrayIarrayIarrayI = JNIEnv.GetMethodID (class_ref, "bloc", "([B[I[I[I)V");
		// Each argument becomes its own Java array copy; all four are resolved before the try, so
		// the finally can clean up each one.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		try {
			// Four slots in signature order: slot 0 holds the byte array and slots 1 to 3 the int
			// arrays.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_bloc_arrayBarrayIarrayIarrayI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bloc", "([B[I[I[I)V"), __args);
		} finally {
			// Each non-null array is copied back from its Java copy and then freed, so in-place
			// results reach all four managed arrays.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
	}

	/// <summary>
	/// Static delegate for decomp_bjp callbacks, taking a byte array and an int and returning a
	/// boolean.
	/// </summary>
	static Delegate cb_decomp_bjp_arrayBI;
#pragma warning disable 0169
	static Delegate GetDecomp_bjp_arrayBIHandler ()
	{
		if (cb_decomp_bjp_arrayBI == null)
			cb_decomp_bjp_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Decomp_bjp_arrayBI);
		return cb_decomp_bjp_arrayBI;
	}

	/// <summary>
	/// Java-to-managed entry for decomp_bjp; the byte array is copied in, then written back after
	/// the override runs.
	/// </summary>
	static bool n_Decomp_bjp_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		bool __ret = __this.Decomp_bjp (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "decomp_bjp" with signature "([BI)Z". The three decomp_ methods and
	/// decompapc that follow share this signature.
	/// </summary>
	static IntPtr id_decomp_bjp_arrayBI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='decomp_bjp' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
	[Register ("decomp_bjp", "([BI)Z", "GetDecomp_bjp_arrayBIHandler")]
	public virtual unsafe bool Decomp_bjp (byte[]? p0, int p1)
	{
		if (id_decomp_bjp_arrayBI == IntPtr.Zero)
			id_decomp_bjp_arrayBI = JNIEnv.GetMethodID (class_ref, "decomp_bjp", "([BI)Z");
		// Copies p0 into a Java byte array whose contents the Java method may change.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __rm;
			if (((object) this).GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_decomp_bjp_arrayBI, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decomp_bjp", "([BI)Z"), __args);
			return __rm;
		} finally {
			// Writes the Java array back into p0 before freeing it, so the boolean result and the
			// buffer's new contents reach the caller together.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
				// Here KeepAlive runs only when p0 is non-null, inside the copy-back block.
				GC.KeepAlive (p0);
			}
		}
	}

	/// <summary>
	/// Static delegate for decomp_bmp callbacks; same shape as decomp_bjp.
	/// </summary>
	static Delegate cb_decomp_bmp_arrayBI;
#pragma warning disable 0169
	static Delegate GetDecomp_bmp_arrayBIHandler ()
	{
		if (cb_decomp_bmp_arrayBI == null)
			cb_decomp_bmp_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Decomp_bmp_arrayBI);
		return cb_decomp_bmp_arrayBI;
	}

	static bool n_Decomp_bmp_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		bool __ret = __this.Decomp_bmp (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "decomp_bmp" with signature "([BI)Z"; the marshaling matches Decomp_bjp
	/// step for step.
	/// </summary>
	static IntPtr id_decomp_bmp_arrayBI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='decomp_bmp' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
	[Register ("decomp_bmp", "([BI)Z", "GetDecomp_bmp_arrayBIHandler")]
	public virtual unsafe bool Decomp_bmp (byte[]? p0, int p1)
	{
		if (id_decomp_bmp_arrayBI == IntPtr.Zero)
			id_decomp_bmp_arrayBI = JNIEnv.GetMethodID (class_ref, "decomp_bmp", "([BI)Z");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __rm;
			if (((object) this).GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_decomp_bmp_arrayBI, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decomp_bmp", "([BI)Z"), __args);
			return __rm;
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
	}

	/// <summary>
	/// Static delegate for decomp_shp callbacks; same shape as decomp_bjp.
	/// </summary>
	static Delegate cb_decomp_shp_arrayBI;
#pragma warning disable 0169
	static Delegate GetDecomp_shp_arrayBIHandler ()
	{
		if (cb_decomp_shp_arrayBI == null)
			cb_decomp_shp_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Decomp_shp_arrayBI);
		return cb_decomp_shp_arrayBI;
	}

	static bool n_Decomp_shp_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		bool __ret = __this.Decomp_shp (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "decomp_shp" with signature "([BI)Z"; the byte array is copied out and
	/// back as in Decomp_bjp.
	/// </summary>
	static IntPtr id_decomp_shp_arrayBI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='decomp_shp' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
	[Register ("decomp_shp", "([BI)Z", "GetDecomp_shp_arrayBIHandler")]
	public virtual unsafe bool Decomp_shp (byte[]? p0, int p1)
	{
		if (id_decomp_shp_arrayBI == IntPtr.Zero)
			id_decomp_shp_arrayBI = JNIEnv.GetMethodID (class_ref, "decomp_shp", "([BI)Z");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __rm;
			if (((object) this).GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_decomp_shp_arrayBI, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decomp_shp", "([BI)Z"), __args);
			return __rm;
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
	}

	/// <summary>
	/// Static delegate for decompapc callbacks, taking a byte array and an int and returning a
	/// boolean.
	/// </summary>
	static Delegate cb_decompapc_arrayBI;
#pragma warning disable 0169
	static Delegate GetDecompapc_arrayBIHandler ()
	{
		if (cb_decompapc_arrayBI == null)
			cb_decompapc_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Decompapc_arrayBI);
		return cb_decompapc_arrayBI;
	}

	static bool n_Decompapc_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		bool __ret = __this.Decompapc (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "decompapc" with signature "([BI)Z"; the marshaling matches the decomp_
	/// methods.
	/// </summary>
	static IntPtr id_decompapc_arrayBI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='decompapc' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
	[Register ("decompapc", "([BI)Z", "GetDecompapc_arrayBIHandler")]
	public virtual unsafe bool Decompapc (byte[]? p0, int p1)
	{
		if (id_decompapc_arrayBI == IntPtr.Zero)
			id_decompapc_arrayBI = JNIEnv.GetMethodID (class_ref, "decompapc", "([BI)Z");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __rm;
			if (((object) this).GetType () == ThresholdType)
				__rm = JNIEnv.CallBooleanMethod (Handle, id_decompapc_arrayBI, __args);
			else
				__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decompapc", "([BI)Z"), __args);
			return __rm;
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
	}

	/// <summary>
	/// Static delegate for dequantification_CRH callbacks, taking a byte array and an int array.
	/// </summary>
	static Delegate cb_dequantification_CRH_arrayBarrayI;
#pragma warning disable 0169
	static Delegate GetDequantification_CRH_arrayBarrayIHandler ()
	{
		if (cb_dequantification_CRH_arrayBarrayI == null)
			cb_dequantification_CRH_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Dequantification_CRH_arrayBarrayI);
		return cb_dequantification_CRH_arrayBarrayI;
	}

	/// <summary>
	/// Java-to-managed entry for dequantification_CRH; both arrays are copied in, and both are
	/// written back after the override.
	/// </summary>
	static void n_Dequantification_CRH_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		int[] p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
		__this.Dequantification_CRH (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "dequantification_CRH" with signature "([B[I)V".
	/// </summary>
	static IntPtr id_dequantification_CRH_arrayBarrayI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='dequantification_CRH' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int[]']]"
	[Register ("dequantification_CRH", "([B[I)V", "GetDequantification_CRH_arrayBarrayIHandler")]
	public virtual unsafe void Dequantification_CRH (byte[]? p0, int[]? p1)
	{
		if (id_dequantification_CRH_arrayBarrayI == IntPtr.Zero)
			id_dequantification_CRH_arrayBarrayI = JNIEnv.GetMethodID (class_ref, "dequantification_CRH", "([B[I)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dequantification_CRH_arrayBarrayI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dequantification_CRH", "([B[I)V"), __args);
		} finally {
			// Both arrays are copied back, so changes the Java method makes to either one become
			// visible to the caller.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}

	/// <summary>
	/// Static delegate for dequantification_Y callbacks; same argument shape as
	/// dequantification_CRH.
	/// </summary>
	static Delegate cb_dequantification_Y_arrayBarrayI;
#pragma warning disable 0169
	static Delegate GetDequantification_Y_arrayBarrayIHandler ()
	{
		if (cb_dequantification_Y_arrayBarrayI == null)
			cb_dequantification_Y_arrayBarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Dequantification_Y_arrayBarrayI);
		return cb_dequantification_Y_arrayBarrayI;
	}

	static void n_Dequantification_Y_arrayBarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		int[] p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
		__this.Dequantification_Y (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "dequantification_Y" with signature "([B[I)V"; marshaling is as in
	/// Dequantification_CRH.
	/// </summary>
	static IntPtr id_dequantification_Y_arrayBarrayI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='dequantification_Y' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int[]']]"
	[Register ("dequantification_Y", "([B[I)V", "GetDequantification_Y_arrayBarrayIHandler")]
	public virtual unsafe void Dequantification_Y (byte[]? p0, int[]? p1)
	{
		if (id_dequantification_Y_arrayBarrayI == IntPtr.Zero)
			id_dequantification_Y_arrayBarrayI = JNIEnv.GetMethodID (class_ref, "dequantification_Y", "([B[I)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dequantification_Y_arrayBarrayI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dequantification_Y", "([B[I)V"), __args);
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}

	/// <summary>
	/// Static delegate for deserialisation callbacks, taking two char arrays.
	/// </summary>
	static Delegate cb_deserialisation_arrayCarrayC;
#pragma warning disable 0169
	static Delegate GetDeserialisation_arrayCarrayCHandler ()
	{
		if (cb_deserialisation_arrayCarrayC == null)
			cb_deserialisation_arrayCarrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Deserialisation_arrayCarrayC);
		return cb_deserialisation_arrayCarrayC;
	}

	/// <summary>
	/// Java-to-managed entry for deserialisation; both char arrays are copied in, then written
	/// back.
	/// </summary>
	static void n_Deserialisation_arrayCarrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A Java char is a 16-bit UTF-16 unit, as a .NET char is, so each element copies across
		// one for one.
		char[] p0 = (char[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (char));
		char[] p1 = (char[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (char));
		__this.Deserialisation (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "deserialisation" with signature "([C[C)V".
	/// </summary>
	static IntPtr id_deserialisation_arrayCarrayC;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='deserialisation' and count(parameter)=2 and parameter[1][@type='char[]'] and parameter[2][@type='char[]']]"
	[Register ("deserialisation", "([C[C)V", "GetDeserialisation_arrayCarrayCHandler")]
	public virtual unsafe void Deserialisation (char[]? p0, char[]? p1)
	{
		if (id_deserialisation_arrayCarrayC == IntPtr.Zero)
			id_deserialisation_arrayCarrayC = JNIEnv.GetMethodID (class_ref, "deserialisation", "([C[C)V");
		// Each char array becomes a separate Java copy; the Java method's changes return through
		// the copy-back in the finally block.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_deserialisation_arrayCarrayC, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deserialisation", "([C[C)V"), __args);
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}

	/// <summary>
	/// Static delegate for prod_matrice callbacks, taking three int arrays.
	/// </summary>
	static Delegate cb_prod_matrice_arrayIarrayIarrayI;
#pragma warning disable 0169
	static Delegate GetProd_matrice_arrayIarrayIarrayIHandler ()
	{
		if (cb_prod_matrice_arrayIarrayIarrayI == null)
			cb_prod_matrice_arrayIarrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Prod_matrice_arrayIarrayIarrayI);
		return cb_prod_matrice_arrayIarrayIarrayI;
	}

	/// <summary>
	/// Java-to-managed entry for prod_matrice; all three arrays are copied in and written back, so
	/// whichever one the override fills reaches Java.
	/// </summary>
	static void n_Prod_matrice_arrayIarrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int[] p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		int[] p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
		int[] p2 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (int));
		__this.Prod_matrice (p0, p1, p2);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
		if (p2 != null)
			JNIEnv.CopyArray (p2, native_p2);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "prod_matrice" with signature "([I[I[I)V".
	/// </summary>
	static IntPtr id_prod_matrice_arrayIarrayIarrayI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='prod_matrice' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]']]"
	[Register ("prod_matrice", "([I[I[I)V", "GetProd_matrice_arrayIarrayIarrayIHandler")]
	public virtual unsafe void Prod_matrice (int[]? p0, int[]? p1, int[]? p2)
	{
		if (id_prod_matrice_arrayIarrayIarrayI == IntPtr.Zero)
			id_prod_matrice_arrayIarrayIarrayI = JNIEnv.GetMethodID (class_ref, "prod_matrice", "([I[I[I)V");
		// Three separate Java int-array copies. The Java method cannot tell whether two managed
		// arguments are the same array, because each gets its own copy.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		try {
			// Slots 0 to 2 follow the parameter order p0, p1, p2.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_prod_matrice_arrayIarrayIarrayI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prod_matrice", "([I[I[I)V"), __args);
		} finally {
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// The copy-back runs in order p0, p1, p2. If the same managed array was passed twice,
			// its last copy-back wins.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}
	}

	/// <summary>
	/// Static delegate for transposition callbacks, taking two int arrays.
	/// </summary>
	static Delegate cb_transposition_arrayIarrayI;
#pragma warning disable 0169
	static Delegate GetTransposition_arrayIarrayIHandler ()
	{
		if (cb_transposition_arrayIarrayI == null)
			cb_transposition_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Transposition_arrayIarrayI);
		return cb_transposition_arrayIarrayI;
	}

	/// <summary>
	/// Java-to-managed entry for transposition; both int arrays are copied in and written back
	/// after the override.
	/// </summary>
	static void n_Transposition_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Torvodor.Whisplib.BitmapCE __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BitmapCE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		int[] p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
		int[] p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
		__this.Transposition (p0, p1);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached method ID for "transposition" with signature "([I[I)V".
	/// </summary>
	static IntPtr id_transposition_arrayIarrayI;
	// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='BitmapCE']/method[@name='transposition' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
	[Register ("transposition", "([I[I)V", "GetTransposition_arrayIarrayIHandler")]
	public virtual unsafe void Transposition (int[]? p0, int[]? p1)
	{
		if (id_transposition_arrayIarrayI == IntPtr.Zero)
			id_transposition_arrayIarrayI = JNIEnv.GetMethodID (class_ref, "transposition", "([I[I)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_transposition_arrayIarrayI, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transposition", "([I[I)V"), __args);
		} finally {
			// Copies each Java array back into its managed array and frees it. Because each
			// argument was copied separately, source and destination never share storage during
			// the Java call.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}
}
