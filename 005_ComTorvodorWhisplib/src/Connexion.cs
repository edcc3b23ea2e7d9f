/*
 * Managed wrapper for com/torvodor/whisplib/Connexion; no Java methods or fields are bound here.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/Connexion", DoNotGenerateAcw=true)]
	public class Connexion : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/Connexion", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Connexion); }
		}

		protected Connexion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
