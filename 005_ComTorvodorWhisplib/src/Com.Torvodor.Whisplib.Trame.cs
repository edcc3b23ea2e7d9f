/*
 * Wraps a Java class so C# code can create it, call two of its instance methods through JNI, and
 * override those methods in C# subclasses. Each outgoing call takes the class reference from
 * class_ref and caches the method ID in a static field on first use. It then packs the arguments
 * into a stack buffer of JValue and makes the call, virtually or nonvirtually. Calls arriving from
 * Java land in the n_ methods, whose delegates come from the Get...Handler methods named in the
 * Register attributes. Byte arrays cross as copies that are written back after each call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Torvodor.Whisplib {

	[global::Android.Runtime.Register ("com/torvodor/whisplib/trame", DoNotGenerateAcw=true)]
	public class Trame : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='trame']/field[@name='FORM']"
		[Register ("FORM")]
		public const sbyte Form = (sbyte) 74L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='trame']/field[@name='MAX_LENGTH_TRAME']"
		[Register ("MAX_LENGTH_TRAME")]
		public const int MaxLengthTrame = (int) 4096;
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class reference in java_class_handle on the first call and
				// returns that cached handle afterwards.
				return JNIEnv.FindClass ("com/torvodor/whisplib/trame", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Trame); }
		}

		protected Trame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='trame']/constructor[@name='trame' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Trame () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, as when Java created it and
			// only the managed peer is being built, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (Trame)) {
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

		static Delegate? cb_convert_type_entier_B;
#pragma warning disable 0169
		static Delegate GetConvert_type_entier_BHandler ()
		{
			if (cb_convert_type_entier_B == null)
				cb_convert_type_entier_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_I) n_Convert_type_entier_B);
			return cb_convert_type_entier_B;
		}

		static int n_Convert_type_entier_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			// Java still owns native__this, hence DoNotTransfer; the virtual call below lets a C#
			// override run.
			Trame __this = global::Java.Lang.Object.GetObject<Trame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Convert_type_entier (p0);
		}
#pragma warning restore 0169

		static IntPtr id_convert_type_entier_B;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='trame']/method[@name='convert_type_entier' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("convert_type_entier", "(B)I", "GetConvert_type_entier_BHandler")]
		public virtual unsafe int Convert_type_entier (sbyte p0)
		{
			if (id_convert_type_entier_B == IntPtr.Zero)
				id_convert_type_entier_B = JNIEnv.GetMethodID (class_ref, "convert_type_entier", "(B)I");
			try {
				JValue* __args = stackalloc JValue[1];
				__args [0] = new JValue (p0);

				// For exactly Trame a virtual JNI call is enough; for a subclass the Java body is
				// called nonvirtually, so an override that calls base does not loop back into
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_convert_type_entier_B, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "convert_type_entier", "(B)I"), __args);
			} finally {
			}
		}

		static Delegate? cb_put_trame_arrayBI;
#pragma warning disable 0169
		static Delegate GetPut_trame_arrayBIHandler ()
		{
			if (cb_put_trame_arrayBI == null)
				cb_put_trame_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Put_trame_arrayBI);
			return cb_put_trame_arrayBI;
		}

		static void n_Put_trame_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			Trame __this = global::Java.Lang.Object.GetObject<Trame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Changes the override makes to the managed array are copied back below so the Java
			// caller sees them.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Put_trame (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_put_trame_arrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='trame']/method[@name='put_trame' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("put_trame", "([BI)V", "GetPut_trame_arrayBIHandler")]
		public virtual unsafe void Put_trame (byte[] p0, int p1)
		{
			if (id_put_trame_arrayBI == IntPtr.Zero)
				id_put_trame_arrayBI = JNIEnv.GetMethodID (class_ref, "put_trame", "([BI)V");
			// The finally block copies Java's writes back into p0, frees the local reference and
			// keeps p0 alive until that copy ends; with p0 null none of it runs.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue[2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_put_trame_arrayBI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_trame", "([BI)V"), __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p0);
				}
			}
		}
	}
}
