/*
 * Wraps the Java class com/torvodor/whisplib/StateChangeSync and exposes its boolean instance
 * field AlreadyReceiveNotify as a read-write property. The property reads and writes the Java
 * object directly, so no copy of the value is held on the managed side. Construction works as in
 * the other wrappers: either a new Java object is made through JNI, or an existing reference is
 * wrapped. The field ID, class handle and constructor ID are each resolved once and cached in
 * statics.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/StateChangeSync", DoNotGenerateAcw=true)]
	public class StateChangeSync : global::Java.Lang.Object {
		static IntPtr AlreadyReceiveNotify_jfieldId;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/StateChangeSync", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StateChangeSync); }
		}

		static IntPtr id_ctor;

		// AlreadyReceiveNotify
		[Register ("AlreadyReceiveNotify")]
		public bool AlreadyReceiveNotify {
			get {
				// Whichever accessor runs first resolves the field ID; "Z" is the JNI signature
				// for boolean.
				if (AlreadyReceiveNotify_jfieldId == IntPtr.Zero)
					AlreadyReceiveNotify_jfieldId = JNIEnv.GetFieldID (class_ref, "AlreadyReceiveNotify", "Z");
				return JNIEnv.GetBooleanField (Handle, AlreadyReceiveNotify_jfieldId);
			}
			set {
				if (AlreadyReceiveNotify_jfieldId == IntPtr.Zero)
					AlreadyReceiveNotify_jfieldId = JNIEnv.GetFieldID (class_ref, "AlreadyReceiveNotify", "Z");
				JNIEnv.SetField (Handle, AlreadyReceiveNotify_jfieldId, value);
			}
		}

		protected StateChangeSync (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public StateChangeSync () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets its Java object from the type mapped to GetType(), not
				// from this class's constructor ID.
				if (GetType () != typeof (StateChangeSync)) {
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
	}
}
