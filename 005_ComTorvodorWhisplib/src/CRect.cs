/*
 * Wraps the Java class com/torvodor/whisplib/CRect; only its class handle, threshold overrides and
 * wrapping constructor are bound.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	/// <summary>
	/// DoNotGenerateAcw stops the build from generating a Java callable wrapper, since the Java
	/// class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CRect", DoNotGenerateAcw=true)]
	public class CRect : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CRect", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CRect); }
		}

		protected CRect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
