/*
 * Wraps the Java class com/torvodor/whisplib/desc_service so that managed code can call its
 * delete, strcpy and strlen methods through JNI, and so that Java can call managed overrides of
 * them. Each wrapper method looks up its JNI method ID once and keeps it in a static field. It
 * then makes a virtual or non-virtual call depending on the runtime type. The n_ functions run
 * when Java calls in, and the Get...Handler methods build and cache the delegates that connect
 * them, as named in each Register attribute. Byte arrays are copied in both directions, so changes
 * made on either side reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib
{
	/// <java-name>
	/// com/torvodor/whisplib/desc_service
	/// </java-name>
	[global::Android.Runtime.Register("com/torvodor/whisplib/desc_service", DoNotGenerateAcw=true)]
	public class Desc_service : global::Java.Lang.Object {

		/// <summary>
		/// JNI class reference that FindClass fills in the first time class_ref is read, and reuses
		/// after that.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/desc_service", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Desc_service); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected Desc_service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			// The delegate is built on first request and then reused, so every Java call to delete
			// goes through the same n_Delete wrapper.
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference belongs to the JNI caller, so the managed wrapper is looked up
			// with DoNotTransfer and does not take ownership.
			global::Com.Torvodor.Whisplib.Desc_service __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Desc_service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Delete ();
		}
#pragma warning restore 0169

		static IntPtr id_delete;
		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");

			// When the runtime type is exactly Desc_service the call is virtual, so Java dispatch
			// applies. For a managed subclass the call is non-virtual on this class, so a subclass
			// override that calls base reaches this Java method instead of being dispatched back
			// to itself. The non-virtual branch looks up its method ID on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		static Delegate? cb_strcpy_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetStrcpy_arrayBarrayBHandler ()
		{
			if (cb_strcpy_arrayBarrayB == null)
				cb_strcpy_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Strcpy_arrayBarrayB);
			return cb_strcpy_arrayBarrayB;
		}

		static void n_Strcpy_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.Desc_service __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Desc_service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java array is copied into a new managed byte array, so that a managed override
			// of Strcpy can read and change it.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Strcpy (p0, p1);
			// The managed arrays are copied back into the Java arrays, so the Java caller sees any
			// changes the override made; a null array is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		static IntPtr id_strcpy_arrayBarrayB;
		[global::Android.Runtime.Register ("strcpy", "([B[B)V", "GetStrcpy_arrayBarrayBHandler")]
		public virtual unsafe void Strcpy (byte[] p0, byte[] p1)
		{
			if (id_strcpy_arrayBarrayB == IntPtr.Zero)
				id_strcpy_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "strcpy", "([B[B)V");
			// Each managed array is copied into a new Java array, which is passed as a local
			// reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_strcpy_arrayBarrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "strcpy", "([B[B)V"), __args);
			} finally {
				// Because this runs in finally, changes Java made are copied back into p0 and p1
				// and the local references are released even when the call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps both managed arrays reachable until the JNI call and the copy-back have
				// finished.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate? cb_strlen_arrayB;
#pragma warning disable 0169
		static Delegate GetStrlen_arrayBHandler ()
		{
			if (cb_strlen_arrayB == null)
				cb_strlen_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Strlen_arrayB);
			return cb_strlen_arrayB;
		}

		static int n_Strlen_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Desc_service __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Desc_service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's int result is returned straight to Java; only the array needs copying
			// back.
			int __ret = __this.Strlen (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_strlen_arrayB;
		[global::Android.Runtime.Register ("strlen", "([B)I", "GetStrlen_arrayBHandler")]
		public virtual unsafe int Strlen (byte[] p0)
		{
			if (id_strlen_arrayB == IntPtr.Zero)
				id_strlen_arrayB = JNIEnv.GetMethodID (class_ref, "strlen", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_strlen_arrayB, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "strlen", "([B)I"), __args);
			// Copies Java-side changes back into p0 and frees the local reference, in the same way
			// as Strcpy.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

	}
}
