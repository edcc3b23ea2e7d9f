/*
 * Wraps the Java class com/torvodor/whisplib/TCPsocket so managed code can read its fields and
 * call its methods through JNI. Each member looks up a JNI field or method ID the first time it
 * runs and caches it in a static IntPtr. It then turns managed arguments into JNI local
 * references, makes the call, and releases those references in finally blocks. Byte arrays travel
 * by copy: a Java array is built from the managed one before the call, and its contents are copied
 * back afterward, so writes made by the Java method show up in the caller's array. Instance
 * methods use virtual dispatch for an exact TCPsocket and nonvirtual dispatch for managed
 * subclasses. The static n_ callbacks let Java reach managed overrides of those same methods.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	/// <c>com.torvodor.whisplib.TCPsocket</c>
	/// <java-name>com/torvodor/whisplib/TCPsocket</java-name>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/TCPsocket", DoNotGenerateAcw=true)]
	public class TCPsocket : global::Java.Lang.Object {
		/// <java-name>ADD_BROADCAST</java-name>
		[global::Android.Runtime.Register ("ADD_BROADCAST")]
		public const int AddBroadcast = 2;

		/// <java-name>ADD_MULTICAST</java-name>
		[global::Android.Runtime.Register ("ADD_MULTICAST")]
		public const int AddMulticast = 1;

		/// <java-name>ADD_UNICAST</java-name>
		[global::Android.Runtime.Register ("ADD_UNICAST")]
		public const int AddUnicast = 0;
		/// <summary>
		/// Cached JNI field ID for the Java int field connsocket. IntPtr.Zero means it has not been
		/// looked up yet, and the property accessors fill it on first use.
		/// </summary>
		static IntPtr connsocket_jfieldId;

		/// <summary>
		/// Cached field ID for the Java byte[] field datareceived, filled on first use by the
		/// Datareceived accessors.
		/// </summary>
		static IntPtr datareceived_jfieldId;
		/// <summary>
		/// Cached field ID for the Java int field lg_datareceived, filled on first use by
		/// LgDatareceived.
		/// </summary>
		static IntPtr lg_datareceived_jfieldId;

		/// <java-name>connsocket</java-name>
		[global::Android.Runtime.Register ("connsocket")]
		public int Connsocket {
			// Reads the field from the Java object behind Handle on every access, so a change made
			// on the Java side is seen on the next read; only the field ID is kept on the managed
			// side.
			get {
				// Both accessors check and fill the same cached ID, so whichever runs first does
				// the lookup. The descriptor "I" marks a Java int. Two threads racing here would
				// only repeat a lookup that returns the same ID for this class.
				if (connsocket_jfieldId == IntPtr.Zero)
					connsocket_jfieldId = JNIEnv.GetFieldID (class_ref, "connsocket", "I");
				return JNIEnv.GetIntField (Handle, connsocket_jfieldId);
			}
			// Writes the value into the Java field at once. There is no range check here, so any
			// int, including a negative one, is passed through as is.
			set {
				if (connsocket_jfieldId == IntPtr.Zero)
					connsocket_jfieldId = JNIEnv.GetFieldID (class_ref, "connsocket", "I");
				JNIEnv.SetField (Handle, connsocket_jfieldId, value);
			}
		}

		/// <java-name>datareceived</java-name>
		[global::Android.Runtime.Register ("datareceived")]
		public global::System.Collections.Generic.IList<byte> Datareceived {
			// Returns the Java byte array held in the field, wrapped as an IList<byte> through
			// JavaArray<byte>. The "[B" descriptor in the lookup marks a Java byte array.
			get {
				if (datareceived_jfieldId == IntPtr.Zero)
					datareceived_jfieldId = JNIEnv.GetFieldID (class_ref, "datareceived", "[B");
				// TransferLocalRef hands the local reference returned by GetObjectField to the
				// wrapper, which becomes responsible for releasing it. That is why this getter
				// does not delete it.
				return (global::System.Collections.Generic.IList<byte>) global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, datareceived_jfieldId), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// Converts the managed list into a new Java array local reference, stores that
			// reference in the field, and then frees the local reference.
			set {
				if (datareceived_jfieldId == IntPtr.Zero)
					datareceived_jfieldId = JNIEnv.GetFieldID (class_ref, "datareceived", "[B");
				IntPtr local_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					// After SetField the Java object reaches the array through its own field.
					// Deleting the local reference afterward only drops this method's handle and
					// leaves the field set.
					JNIEnv.SetField (Handle, datareceived_jfieldId, local_value);
				} finally {
					// Runs even if SetField throws, so the temporary array handle does not stay in
					// the local reference table.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <java-name>lg_datareceived</java-name>
		[global::Android.Runtime.Register ("lg_datareceived")]
		public int LgDatareceived {
			// Same cached-ID pattern as Connsocket, for the int field lg_datareceived; each read
			// and write goes straight to the Java object.
			get {
				if (lg_datareceived_jfieldId == IntPtr.Zero)
					lg_datareceived_jfieldId = JNIEnv.GetFieldID (class_ref, "lg_datareceived", "I");
				return JNIEnv.GetIntField (Handle, lg_datareceived_jfieldId);
			}
			set {
				if (lg_datareceived_jfieldId == IntPtr.Zero)
					lg_datareceived_jfieldId = JNIEnv.GetFieldID (class_ref, "lg_datareceived", "I");
				JNIEnv.SetField (Handle, lg_datareceived_jfieldId, value);
			}
		}

		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name. FindClass stores the class
		/// handle in java_class_handle on first use and returns that stored handle afterward, so
		/// every ID lookup in this class shares one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/TCPsocket", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where each instance method switches between a
		/// plain virtual Java call and a nonvirtual call made on behalf of a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance method. Equality means the object is exactly
		/// TCPsocket, and a normal virtual JNI call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TCPsocket); }
		}

		/// <summary>
		/// Class handle written by JNIEnv.FindClass through class_ref; IntPtr.Zero until the first
		/// lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object reference. The transfer argument tells the base class
		/// whether it takes ownership of javaReference or must leave it for the caller to release.
		/// </summary>
		protected TCPsocket (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor, used only when the exact TCPsocket
		/// type is being constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/constructor[@name='TCPsocket' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TCPsocket () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a non-zero Handle here means a Java
			// peer was already attached before this body ran. Creating a second Java object is
			// then skipped.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of its own Java type rather than a plain
			// TCPsocket. Creation therefore goes through GetType() and the "()V" signature instead
			// of the cached constructor ID.
			if (GetType () != typeof (TCPsocket)) {
				// Creation happens in two steps. StartCreateInstance produces the Java object's
				// local reference, which SetHandle takes over with TransferLocalRef, and
				// FinishCreateInstance then runs the "()V" constructor on that handle.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Plain TCPsocket path: looks up <init> with descriptor "()V" once and reuses the ID
			// for later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object whose handle SetHandle just stored. From
			// here on, Handle is valid for every instance member.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached static method ID for check_addr_ip. The empty third argument in its Register
		/// attribute means no managed callback is connected, so Java calls stay on the Java side.
		/// </summary>
		static IntPtr id_check_addr_ip_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='check_addr_ip' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("check_addr_ip", "(Ljava/lang/String;)I", "")]
		public static unsafe int Check_addr_ip (string p0)
		{
			if (id_check_addr_ip_Ljava_lang_String_ == IntPtr.Zero)
				id_check_addr_ip_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "check_addr_ip", "(Ljava/lang/String;)I");
			// The managed string is copied into a new Java string local reference. The finally
			// block deletes it after the call, whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Arguments go in a JValue array on the stack, in the order of the descriptor
				// "(Ljava/lang/String;)I": one string in, an int out.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Static call through class_ref. The returned int is passed back unchanged, so its
				// meaning is set entirely by the Java method.
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_check_addr_ip_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Delegate for Java-to-managed calls of closesocket. It is created once on first request
		/// and kept in this field, so it stays alive while Java may call it.
		/// </summary>
		static Delegate cb_closesocket;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Closesocket, and looked up by that name when a
		/// managed subclass's override is registered with Java. No code in this file calls it
		/// directly.
		/// </summary>
		static Delegate GetClosesocketHandler ()
		{
			if (cb_closesocket == null)
				cb_closesocket = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Closesocket);
			return cb_closesocket;
		}

		/// <summary>
		/// Entry point when Java calls closesocket on an object whose managed peer overrides it.
		/// GetObject finds or makes the managed peer for native__this without taking ownership of
		/// the reference, and the virtual Closesocket call then reaches the override.
		/// </summary>
		static int n_Closesocket (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Closesocket ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of the Java instance method closesocket, descriptor "()I": no
		/// arguments, int result.
		/// </summary>
		static IntPtr id_closesocket;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='closesocket' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closesocket", "()I", "GetClosesocketHandler")]
		public virtual unsafe int Closesocket ()
		{
			if (id_closesocket == IntPtr.Zero)
				id_closesocket = JNIEnv.GetMethodID (class_ref, "closesocket", "()I");
			// For an exact TCPsocket, a virtual JNI call is enough. For a subclass, a virtual call
			// would reach the subclass's Java override, which forwards back into the managed
			// override and would loop if that calls base.Closesocket. The nonvirtual call on
			// ThresholdClass runs the TCPsocket Java body instead.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_closesocket);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closesocket", "()I"));
		}

		/// <summary>
		/// Callback delegate for Java calls to finalize, cached the same way as cb_closesocket.
		/// </summary>
		static Delegate cb_finalize;
#pragma warning disable 0169
		static Delegate GetFinalizeHandler ()
		{
			if (cb_finalize == null)
				cb_finalize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finalize);
			return cb_finalize;
		}

		/// <summary>
		/// Forwards a Java call of finalize to the managed Finalize of the peer found for
		/// native__this.
		/// </summary>
		static void n_Finalize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Finalize ();
		}
#pragma warning restore 0169

		static IntPtr id_finalize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='finalize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("finalize", "()V", "GetFinalizeHandler")]
		public virtual unsafe void Finalize ()
		{
			// Looks up the Java finalize method with descriptor "()V" (no arguments, no result)
			// and dispatches with the same exact-type test as the other instance methods.
			if (id_finalize == IntPtr.Zero)
				id_finalize = JNIEnv.GetMethodID (class_ref, "finalize", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_finalize);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finalize", "()V"));
		}

		/// <summary>
		/// Callback delegate for getactive, created on first request and reused afterward.
		/// </summary>
		static Delegate cb_getactive;
#pragma warning disable 0169
		static Delegate GetGetactiveHandler ()
		{
			if (cb_getactive == null)
				cb_getactive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Getactive);
			return cb_getactive;
		}

		/// <summary>
		/// Returns the override's bool to Java; the descriptor "()Z" marks a Java boolean result.
		/// </summary>
		static bool n_Getactive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Getactive ();
		}
#pragma warning restore 0169

		static IntPtr id_getactive;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getactive' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getactive", "()Z", "GetGetactiveHandler")]
		public virtual unsafe bool Getactive ()
		{
			// ID for getactive "()Z". The choice between virtual and nonvirtual call follows the
			// ThresholdType test described at Closesocket.
			if (id_getactive == IntPtr.Zero)
				id_getactive = JNIEnv.GetMethodID (class_ref, "getactive", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_getactive);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getactive", "()Z"));
		}

		/// <summary>
		/// The _arrayB suffix separates this overload's cache fields from those of the (int,
		/// byte[]) overload, which has its own delegate and method ID.
		/// </summary>
		static Delegate cb_getdatatoreceive_arrayB;
#pragma warning disable 0169
		static Delegate GetGetdatatoreceive_arrayBHandler ()
		{
			if (cb_getdatatoreceive_arrayB == null)
				cb_getdatatoreceive_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Getdatatoreceive_arrayB);
			return cb_getdatatoreceive_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for getdatatoreceive(byte[]). The Java array is read into a managed
		/// byte[], the override works on it, and the managed contents are written back so the Java
		/// caller sees any bytes the override stored.
		/// </summary>
		static int n_Getdatatoreceive_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p0 owned by the Java caller, so it is not deleted here.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Getdatatoreceive (p0);
			// Copy-back is skipped when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getdatatoreceive with descriptor "([B)I": a byte array in, an int out.
		/// </summary>
		static IntPtr id_getdatatoreceive_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getdatatoreceive' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("getdatatoreceive", "([B)I", "GetGetdatatoreceive_arrayBHandler")]
		public virtual unsafe int Getdatatoreceive (byte[] p0)
		{
			if (id_getdatatoreceive_arrayB == IntPtr.Zero)
				id_getdatatoreceive_arrayB = JNIEnv.GetMethodID (class_ref, "getdatatoreceive", "([B)I");
			// NewArray builds a Java byte array holding p0's bytes. The Java method works on that
			// array, and its contents reach p0 only through the copy in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_getdatatoreceive_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getdatatoreceive", "([B)I"), __args);
			} finally {
				// After the call, the Java array's current contents are copied into p0, so a
				// caller passing a buffer reads the bytes the Java method wrote. Example: a 4-byte
				// p0 passed in as {0,0,0,0} comes back holding whatever Java stored in those 4
				// slots. The int result is returned separately and does not trim the array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			// Keeps p0 reachable up to this point, past the copy-back and release of its Java
			// counterpart.
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the (int, byte[]) overload of getdatatoreceive.
		/// </summary>
		static Delegate cb_getdatatoreceive_IarrayB;
#pragma warning disable 0169
		static Delegate GetGetdatatoreceive_IarrayBHandler ()
		{
			if (cb_getdatatoreceive_IarrayB == null)
				cb_getdatatoreceive_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_Getdatatoreceive_IarrayB);
			return cb_getdatatoreceive_IarrayB;
		}

		/// <summary>
		/// Same flow as n_Getdatatoreceive_arrayB, with an extra int passed through unchanged ahead
		/// of the array. Only p1 is copied back to Java.
		/// </summary>
		static int n_Getdatatoreceive_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Getdatatoreceive (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor "(I[B)I": an int first, then a byte array, with an int result. The JValue
		/// slots below must follow this order.
		/// </summary>
		static IntPtr id_getdatatoreceive_IarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getdatatoreceive' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("getdatatoreceive", "(I[B)I", "GetGetdatatoreceive_IarrayBHandler")]
		public virtual unsafe int Getdatatoreceive (int p0, byte[] p1)
		{
			if (id_getdatatoreceive_IarrayB == IntPtr.Zero)
				id_getdatatoreceive_IarrayB = JNIEnv.GetMethodID (class_ref, "getdatatoreceive", "(I[B)I");
			// Only the array needs a Java counterpart; the int travels by value in its JValue
			// slot.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			int __ret;
			try {
				// Slot 0 holds the int and slot 1 the array reference, matching the descriptor.
				// Swapping them would pass a handle where Java expects an int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_getdatatoreceive_IarrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getdatatoreceive", "(I[B)I"), __args);
			} finally {
				// Copy-back and release of the local reference happen only for a non-null p1, as
				// in the single-argument overload.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// The Raw variants repeat the getdatatoreceive marshaling and copy-back on the managed
		/// side; they differ only in the Java method name they call.
		/// </summary>
		static Delegate cb_getdatatoreceiveRaw_arrayB;
#pragma warning disable 0169
		static Delegate GetGetdatatoreceiveRaw_arrayBHandler ()
		{
			if (cb_getdatatoreceiveRaw_arrayB == null)
				cb_getdatatoreceiveRaw_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetdatatoreceiveRaw_arrayB);
			return cb_getdatatoreceiveRaw_arrayB;
		}

		/// <summary>
		/// Java-to-managed path for getdatatoreceiveRaw(byte[]), with the same array copy-in and
		/// copy-back as n_Getdatatoreceive_arrayB.
		/// </summary>
		static int n_GetdatatoreceiveRaw_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.GetdatatoreceiveRaw (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getdatatoreceiveRaw_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getdatatoreceiveRaw' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("getdatatoreceiveRaw", "([B)I", "GetGetdatatoreceiveRaw_arrayBHandler")]
		public virtual unsafe int GetdatatoreceiveRaw (byte[] p0)
		{
			if (id_getdatatoreceiveRaw_arrayB == IntPtr.Zero)
				id_getdatatoreceiveRaw_arrayB = JNIEnv.GetMethodID (class_ref, "getdatatoreceiveRaw", "([B)I");
			// Java counterpart of p0 for this call; its contents return to p0 in the finally block
			// below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_getdatatoreceiveRaw_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getdatatoreceiveRaw", "([B)I"), __args);
			} finally {
				// Because this runs in finally, bytes the Java method wrote before throwing still
				// land in p0.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_getdatatoreceiveRaw_IarrayB;
#pragma warning disable 0169
		static Delegate GetGetdatatoreceiveRaw_IarrayBHandler ()
		{
			if (cb_getdatatoreceiveRaw_IarrayB == null)
				cb_getdatatoreceiveRaw_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_GetdatatoreceiveRaw_IarrayB);
			return cb_getdatatoreceiveRaw_IarrayB;
		}

		/// <summary>
		/// Same as n_Getdatatoreceive_IarrayB, but routed to GetdatatoreceiveRaw(int, byte[]).
		/// </summary>
		static int n_GetdatatoreceiveRaw_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.GetdatatoreceiveRaw (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getdatatoreceiveRaw_IarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getdatatoreceiveRaw' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("getdatatoreceiveRaw", "(I[B)I", "GetGetdatatoreceiveRaw_IarrayBHandler")]
		public virtual unsafe int GetdatatoreceiveRaw (int p0, byte[] p1)
		{
			if (id_getdatatoreceiveRaw_IarrayB == IntPtr.Zero)
				id_getdatatoreceiveRaw_IarrayB = JNIEnv.GetMethodID (class_ref, "getdatatoreceiveRaw", "(I[B)I");
			// Array counterpart for the (int, byte[]) Raw overload; p0 goes by value.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_getdatatoreceiveRaw_IarrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getdatatoreceiveRaw", "(I[B)I"), __args);
			} finally {
				// Copies results back to p1 and releases the Java array; both steps are skipped
				// for a null p1.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getnextbloc.
		/// </summary>
		static Delegate cb_getnextbloc;
#pragma warning disable 0169
		static Delegate GetGetnextblocHandler ()
		{
			if (cb_getnextbloc == null)
				cb_getnextbloc = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Getnextbloc);
			return cb_getnextbloc;
		}

		/// <summary>
		/// Returns the managed override's int to Java unchanged.
		/// </summary>
		static int n_Getnextbloc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Getnextbloc ();
		}
#pragma warning restore 0169

		static IntPtr id_getnextbloc;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getnextbloc' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getnextbloc", "()I", "GetGetnextblocHandler")]
		public virtual unsafe int Getnextbloc ()
		{
			// ID for getnextbloc "()I"; dispatch follows the exact-type test.
			if (id_getnextbloc == IntPtr.Zero)
				id_getnextbloc = JNIEnv.GetMethodID (class_ref, "getnextbloc", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getnextbloc);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getnextbloc", "()I"));
		}

		static Delegate cb_getport;
#pragma warning disable 0169
		static Delegate GetGetportHandler ()
		{
			if (cb_getport == null)
				cb_getport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Getport);
			return cb_getport;
		}

		/// <summary>
		/// Java-to-managed bridge for getport, returning the override's int.
		/// </summary>
		static int n_Getport (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Getport ();
		}
#pragma warning restore 0169

		static IntPtr id_getport;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getport' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getport", "()I", "GetGetportHandler")]
		public virtual unsafe int Getport ()
		{
			// No range check on the value is made on the managed side; the result is whatever the
			// Java method returns.
			if (id_getport == IntPtr.Zero)
				id_getport = JNIEnv.GetMethodID (class_ref, "getport", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_getport);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getport", "()I"));
		}

		/// <summary>
		/// Delegate cache for getremotehost. Its marshaler type ends in L, so it returns a
		/// reference rather than a primitive.
		/// </summary>
		static Delegate cb_getremotehost;
#pragma warning disable 0169
		static Delegate GetGetremotehostHandler ()
		{
			if (cb_getremotehost == null)
				cb_getremotehost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Getremotehost);
			return cb_getremotehost;
		}

		/// <summary>
		/// Turns the managed override's string into a new Java string local reference and returns
		/// it to the Java caller as the method result.
		/// </summary>
		static IntPtr n_Getremotehost (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Getremotehost ());
		}
#pragma warning restore 0169

		static IntPtr id_getremotehost;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='getremotehost' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getremotehost", "()Ljava/lang/String;", "GetGetremotehostHandler")]
		public virtual unsafe string Getremotehost ()
		{
			if (id_getremotehost == IntPtr.Zero)
				id_getremotehost = JNIEnv.GetMethodID (class_ref, "getremotehost", "()Ljava/lang/String;");
			// GetString with TransferLocalRef converts the returned Java string to a managed
			// string and takes over its local reference, so nothing is left to delete here.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getremotehost), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getremotehost", "()Ljava/lang/String;")), Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the no-argument killsocket overload; the int overload has its own
		/// cache fields.
		/// </summary>
		static Delegate cb_killsocket;
#pragma warning disable 0169
		static Delegate GetKillsocketHandler ()
		{
			if (cb_killsocket == null)
				cb_killsocket = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Killsocket);
			return cb_killsocket;
		}

		/// <summary>
		/// Forwards Java killsocket() calls to the managed override.
		/// </summary>
		static void n_Killsocket (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Killsocket ();
		}
#pragma warning restore 0169

		static IntPtr id_killsocket;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='killsocket' and count(parameter)=0]"
		[global::Android.Runtime.Register ("killsocket", "()V", "GetKillsocketHandler")]
		public virtual unsafe void Killsocket ()
		{
			// Descriptor "()V": no arguments and no result, so nothing comes back to the caller.
			if (id_killsocket == IntPtr.Zero)
				id_killsocket = JNIEnv.GetMethodID (class_ref, "killsocket", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_killsocket);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "killsocket", "()V"));
		}

		static Delegate cb_killsocket_I;
#pragma warning disable 0169
		static Delegate GetKillsocket_IHandler ()
		{
			if (cb_killsocket_I == null)
				cb_killsocket_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Killsocket_I);
			return cb_killsocket_I;
		}

		/// <summary>
		/// Forwards Java killsocket(int) calls, passing the int through.
		/// </summary>
		static void n_Killsocket_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Killsocket (p0);
		}
#pragma warning restore 0169

		static IntPtr id_killsocket_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='killsocket' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("killsocket", "(I)V", "GetKillsocket_IHandler")]
		public virtual unsafe void Killsocket (int p0)
		{
			// Overload with descriptor "(I)V". The int needs no JNI reference, so there is no
			// try/finally cleanup.
			if (id_killsocket_I == IntPtr.Zero)
				id_killsocket_I = JNIEnv.GetMethodID (class_ref, "killsocket", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_killsocket_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "killsocket", "(I)V"), __args);
		}

		/// <summary>
		/// Cached ID for the static resolve_address(String, String). Like check_addr_ip, it has no
		/// managed callback.
		/// </summary>
		static IntPtr id_resolve_address_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='resolve_address' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("resolve_address", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
		public static unsafe int Resolve_address (string p0, string p1)
		{
			if (id_resolve_address_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_resolve_address_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "resolve_address", "(Ljava/lang/String;Ljava/lang/String;)I");
			// Two Java string local references are made before the try; the finally block deletes
			// both after the static call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Slot order follows "(Ljava/lang/String;Ljava/lang/String;)I": p0 first, p1
				// second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_resolve_address_Ljava_lang_String_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for setactive(String, int).
		/// </summary>
		static Delegate cb_setactive_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSetactive_Ljava_lang_String_IHandler ()
		{
			if (cb_setactive_Ljava_lang_String_I == null)
				cb_setactive_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_Setactive_Ljava_lang_String_I);
			return cb_setactive_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string without taking its reference,
		/// passes the int through, and returns the override's int result.
		/// </summary>
		static int n_Setactive_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The ! operator only suppresses the nullable-analysis warning; it adds no runtime
			// check.
			string p0 = JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Setactive (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setactive_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setactive' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setactive", "(Ljava/lang/String;I)I", "GetSetactive_Ljava_lang_String_IHandler")]
		public virtual unsafe int Setactive (string p0, int p1)
		{
			if (id_setactive_Ljava_lang_String_I == IntPtr.Zero)
				id_setactive_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setactive", "(Ljava/lang/String;I)I");
			// The string argument becomes a Java local reference that is deleted in finally; the
			// int goes by value in slot 1.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setactive_Ljava_lang_String_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setactive", "(Ljava/lang/String;I)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setdatatosend(byte[], int).
		/// </summary>
		static Delegate cb_setdatatosend_arrayBI;
#pragma warning disable 0169
		static Delegate GetSetdatatosend_arrayBIHandler ()
		{
			if (cb_setdatatosend_arrayBI == null)
				cb_setdatatosend_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_Setdatatosend_arrayBI);
			return cb_setdatatosend_arrayBI;
		}

		/// <summary>
		/// Java-to-managed bridge. The Java array is read into a managed copy, the override runs,
		/// and any changes it made are copied back to the Java array before the int result is
		/// returned.
		/// </summary>
		static int n_Setdatatosend_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Setdatatosend (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setdatatosend_arrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setdatatosend' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setdatatosend", "([BI)I", "GetSetdatatosend_arrayBIHandler")]
		public virtual unsafe int Setdatatosend (byte[] p0, int p1)
		{
			// Descriptor "([BI)I": a byte array, then an int, returning an int.
			if (id_setdatatosend_arrayBI == IntPtr.Zero)
				id_setdatatosend_arrayBI = JNIEnv.GetMethodID (class_ref, "setdatatosend", "([BI)I");
			// Although this passes data to Java, the array still makes a round trip. After the
			// call its Java counterpart is written back into p0, so a Java method that alters the
			// buffer alters the caller's array too.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setdatatosend_arrayBI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setdatatosend", "([BI)I"), __args);
			} finally {
				// A null p0 skips both the copy-back and the release.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the three-argument overload setdatatosend(int, byte[], int).
		/// </summary>
		static Delegate cb_setdatatosend_IarrayBI;
#pragma warning disable 0169
		static Delegate GetSetdatatosend_IarrayBIHandler ()
		{
			if (cb_setdatatosend_IarrayBI == null)
				cb_setdatatosend_IarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_I) n_Setdatatosend_IarrayBI);
			return cb_setdatatosend_IarrayBI;
		}

		/// <summary>
		/// Three-argument bridge taking int, array, int; only the middle array is copied back to
		/// Java.
		/// </summary>
		static int n_Setdatatosend_IarrayBI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.Setdatatosend (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setdatatosend_IarrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setdatatosend' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setdatatosend", "(I[BI)I", "GetSetdatatosend_IarrayBIHandler")]
		public virtual unsafe int Setdatatosend (int p0, byte[] p1, int p2)
		{
			// Descriptor "(I[BI)I" fixes the three JValue slots below as int, array, int.
			if (id_setdatatosend_IarrayBI == IntPtr.Zero)
				id_setdatatosend_IarrayBI = JNIEnv.GetMethodID (class_ref, "setdatatosend", "(I[BI)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			int __ret;
			try {
				// Example: Setdatatosend(1, buf, 5) fills slot 0 with 1, slot 1 with the Java
				// counterpart of buf, and slot 2 with 5. Any changes the Java method makes to that
				// array are written into buf afterward.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setdatatosend_IarrayBI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setdatatosend", "(I[BI)I"), __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// The Raw send variants repeat the Setdatatosend marshaling against the Java methods named
		/// setdatatosendRaw.
		/// </summary>
		static Delegate cb_setdatatosendRaw_arrayBI;
#pragma warning disable 0169
		static Delegate GetSetdatatosendRaw_arrayBIHandler ()
		{
			if (cb_setdatatosendRaw_arrayBI == null)
				cb_setdatatosendRaw_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_SetdatatosendRaw_arrayBI);
			return cb_setdatatosendRaw_arrayBI;
		}

		/// <summary>
		/// Bridge for setdatatosendRaw(byte[], int), with the same copy-in and copy-back of the
		/// array.
		/// </summary>
		static int n_SetdatatosendRaw_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SetdatatosendRaw (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setdatatosendRaw_arrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setdatatosendRaw' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setdatatosendRaw", "([BI)I", "GetSetdatatosendRaw_arrayBIHandler")]
		public virtual unsafe int SetdatatosendRaw (byte[] p0, int p1)
		{
			if (id_setdatatosendRaw_arrayBI == IntPtr.Zero)
				id_setdatatosendRaw_arrayBI = JNIEnv.GetMethodID (class_ref, "setdatatosendRaw", "([BI)I");
			// Java counterpart of p0; it is copied back and released in finally.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setdatatosendRaw_arrayBI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setdatatosendRaw", "([BI)I"), __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		static Delegate cb_setdatatosendRaw_IarrayBI;
#pragma warning disable 0169
		static Delegate GetSetdatatosendRaw_IarrayBIHandler ()
		{
			if (cb_setdatatosendRaw_IarrayBI == null)
				cb_setdatatosendRaw_IarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_I) n_SetdatatosendRaw_IarrayBI);
			return cb_setdatatosendRaw_IarrayBI;
		}

		/// <summary>
		/// Bridge for setdatatosendRaw(int, byte[], int); only p1 is copied back.
		/// </summary>
		static int n_SetdatatosendRaw_IarrayBI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SetdatatosendRaw (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_setdatatosendRaw_IarrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setdatatosendRaw' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("setdatatosendRaw", "(I[BI)I", "GetSetdatatosendRaw_IarrayBIHandler")]
		public virtual unsafe int SetdatatosendRaw (int p0, byte[] p1, int p2)
		{
			if (id_setdatatosendRaw_IarrayBI == IntPtr.Zero)
				id_setdatatosendRaw_IarrayBI = JNIEnv.GetMethodID (class_ref, "setdatatosendRaw", "(I[BI)I");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			int __ret;
			try {
				// Slots follow "(I[BI)I": p0, then the Java counterpart of p1, then p2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_setdatatosendRaw_IarrayBI, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setdatatosendRaw", "(I[BI)I"), __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setport(int).
		/// </summary>
		static Delegate cb_setport_I;
#pragma warning disable 0169
		static Delegate GetSetport_IHandler ()
		{
			if (cb_setport_I == null)
				cb_setport_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Setport_I);
			return cb_setport_I;
		}

		/// <summary>
		/// Passes the Java int straight to the managed override and returns its int result.
		/// </summary>
		static int n_Setport_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Setport (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setport_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setport' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setport", "(I)I", "GetSetport_IHandler")]
		public virtual unsafe int Setport (int p0)
		{
			// Descriptor "(I)I": one int in, one int out. No references are created, so no cleanup
			// is needed.
			if (id_setport_I == IntPtr.Zero)
				id_setport_I = JNIEnv.GetMethodID (class_ref, "setport", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_setport_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setport", "(I)I"), __args);
		}

		/// <summary>
		/// Delegate cache for setremotehost; the PPL_L marshaler takes one reference and returns
		/// one.
		/// </summary>
		static Delegate cb_setremotehost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetremotehost_Ljava_lang_String_Handler ()
		{
			if (cb_setremotehost_Ljava_lang_String_ == null)
				cb_setremotehost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Setremotehost_Ljava_lang_String_);
			return cb_setremotehost_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument without owning it, calls the override, and returns its
		/// string result to Java as a new local reference.
		/// </summary>
		static IntPtr n_Setremotehost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.TCPsocket __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Setremotehost (p0));
		}
#pragma warning restore 0169

		static IntPtr id_setremotehost_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='TCPsocket']/method[@name='setremotehost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setremotehost", "(Ljava/lang/String;)Ljava/lang/String;", "GetSetremotehost_Ljava_lang_String_Handler")]
		public virtual unsafe string Setremotehost (string p0)
		{
			// Descriptor "(Ljava/lang/String;)Ljava/lang/String;": string in, string out.
			if (id_setremotehost_Ljava_lang_String_ == IntPtr.Zero)
				id_setremotehost_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setremotehost", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument's local reference is deleted in finally even though the return
			// statements sit inside the try.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// GetString converts the returned Java string and takes over its local reference,
				// so only the argument's reference needs manual release.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_setremotehost_Ljava_lang_String_, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setremotehost", "(Ljava/lang/String;)Ljava/lang/String;"), __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
