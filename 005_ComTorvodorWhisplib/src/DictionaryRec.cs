/*
 * Wraps the Java class com/torvodor/whisplib/DictionaryRec through JNI. Managed code can create an
 * instance with its no-argument constructor, or call its static recreateDictionary method, which
 * returns a Java string converted to a managed one. The constant mirrors the Java field of the
 * same name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib
{
	/// <java-name>
	/// com/torvodor/whisplib/DictionaryRec
	/// </java-name>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/DictionaryRec", DoNotGenerateAcw=true)]
	public class DictionaryRec : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("DictionaryConfigFileName")]
		public const string DictionaryConfigFileName = "dictionary_config_file.txt";

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/DictionaryRec", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DictionaryRec); }
		}

		protected DictionaryRec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DictionaryRec']/constructor[@name='DictionaryRec' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DictionaryRec () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created for that subclass's own
				// Java type. Otherwise the cached DictionaryRec constructor ID is used.
				if (GetType () != typeof (DictionaryRec)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// With TransferLocalRef the wrapper takes ownership of the new local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_recreateDictionary;
		[global::Android.Runtime.Register ("recreateDictionary", "()Ljava/lang/String;", "")]
		public static unsafe string? RecreateDictionary ()
		{
			if (id_recreateDictionary == IntPtr.Zero)
				id_recreateDictionary = JNIEnv.GetStaticMethodID (class_ref, "recreateDictionary", "()Ljava/lang/String;");
			// This is a static call on the class reference, so no instance is needed. GetString
			// converts the returned Java string and releases its local reference; the result can
			// be null.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_recreateDictionary), JniHandleOwnership.TransferLocalRef);
		}

	}
}
