/*
 * Wraps the Java class com/torvodor/whisplib/file_ex_entry and exposes only its no-argument
 * constructor, with no fields or methods; class-reference caching and construction follow the same
 * path as the other wrappers here.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_ex_entry']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/file_ex_entry", DoNotGenerateAcw=true)]
	public partial class File_ex_entry : global::Java.Lang.Object
	{

		/// <summary>
		/// Holds the class reference once FindClass has looked it up, so later accesses skip the
		/// lookup.
		/// </summary>
		internal new static nint java_class_handle;
		internal static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/file_ex_entry", ref java_class_handle);
			}
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (File_ex_entry); }
		}

		/// <summary>
		/// Wraps a Java object that already exists.
		/// </summary>
		protected File_ex_entry (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static nint id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_ex_entry']/constructor[@name='file_ex_entry' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe File_ex_entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Managed subclasses are built from their own type and the "()V" signature; only
				// the exact class uses the cached class reference and constructor ID.
				if (GetType () != typeof (File_ex_entry)) {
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
