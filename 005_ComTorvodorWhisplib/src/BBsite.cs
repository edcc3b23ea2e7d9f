/*
 * Managed wrapper over the Java class com/torvodor/whisplib/BBsite, exposing no members of its own
 * beyond the JNI plumbing.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/BBsite", DoNotGenerateAcw=true)]
	public class BBsite : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass looks the class up once and keeps the handle in java_class_handle for
				// later calls.
				return JNIEnv.FindClass ("com/torvodor/whisplib/BBsite", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BBsite); }
		}

		protected BBsite (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
