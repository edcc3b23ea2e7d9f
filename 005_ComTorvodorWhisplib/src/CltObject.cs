/*
 * Wraps com/torvodor/whisplib/CltObject as a subclass of the CGObject binding, following the Java
 * inheritance.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CltObject", DoNotGenerateAcw=true)]
	public class CltObject : global::Com.Torvodor.Whisplib.CGObject {
		/// <summary>
		/// The new modifier hides the CGObject members of the same name, so this class caches and
		/// returns its own Java class handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CltObject", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CltObject); }
		}

		protected CltObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
