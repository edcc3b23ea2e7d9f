/*
 * Managed type Msg bound to the Java class com/torvodor/whisplib/msg, carrying only the JNI class
 * plumbing.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/msg", DoNotGenerateAcw=true)]
	public class Msg : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			// Returns the cached class handle, looking it up by name only while java_class_handle
			// is still unset.
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/msg", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Msg); }
		}

		protected Msg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
