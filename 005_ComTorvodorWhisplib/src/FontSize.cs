/*
 * Wraps the Java class com/torvodor/whisplib/FontSize, which has no fields or methods beyond a
 * no-argument constructor that creates the Java object through JNI.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontSize']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/FontSize", DoNotGenerateAcw=true)]
	public partial class FontSize : global::Java.Lang.Object
	{

		/// <summary>
		/// Filled by FindClass on the first use of class_ref and reused after that.
		/// </summary>
		internal new static nint java_class_handle;
		internal static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/FontSize", ref java_class_handle);
			}
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FontSize); }
		}

		protected FontSize (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static nint id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontSize']/constructor[@name='FontSize' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FontSize () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already bound handle means the Java object exists, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses get a Java object of their own type; only this exact class uses the
				// cached constructor ID.
				if (GetType () != typeof (FontSize)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle takes over the new local reference before FinishCreateInstance runs
				// the constructor on it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
