/*
 * Exposes two Java string constants and a no-argument constructor for the Java archivefiles class.
 * Archive_header's AR_MARKUP and AR_VERSION are static fields read through JNI at run time, but
 * these are C# constants. Their values are therefore compiled into every caller, and a change on
 * the Java side is not seen until the calling code is compiled again.
 */
using System;
using System.Runtime;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archivefiles']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/archivefiles", DoNotGenerateAcw=true)]
	public class Archivefiles : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archivefiles']/field[@name='AR_MARKUP']"
		[Register ("AR_MARKUP")]
		public const string ArMarkup = (string) "\x23\x31\x51\x58\x53\x32\x33\x30\x49";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archivefiles']/field[@name='AR_VERSION']"
		[Register ("AR_VERSION")]
		public const string ArVersion = (string) "\x31\x2E\x30\x2E\x30";

		/// <summary>
		/// Global class reference, cached in java_class_handle after the first FindClass call.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/archivefiles", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Archivefiles); }
		}

		protected Archivefiles (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archivefiles']/constructor[@name='archivefiles' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Archivefiles () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The order matches Archive_header's constructor: keep an existing handle, build a
			// subclass peer from the runtime type, or otherwise call the cached no-argument
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (Archivefiles)) {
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
