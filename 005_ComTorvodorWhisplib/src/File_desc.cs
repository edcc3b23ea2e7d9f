/*
 * Exposes the Java class com/torvodor/whisplib/file_desc to managed code as a wrapper whose
 * properties read and write the Java object's fields through JNI on every access, and no value is
 * kept on the managed side. The class reference and each field ID are looked up on first use and
 * then kept in static fields shared by all instances. Objects come either from the parameterless
 * constructor, which makes a new Java object, or from the protected constructor, which wraps one
 * that already exists. Four properties carry Java byte arrays and one carries an int.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/file_desc", DoNotGenerateAcw=true)]
	public partial class File_desc : global::Java.Lang.Object
	{

		/// <summary>
		/// Cache for the Java class reference, which class_ref fills through FindClass on first use
		/// and reuses after that; the new modifier hides the base field of the same name, so this
		/// class keeps its own cache.
		/// </summary>
		internal new static nint java_class_handle;
		internal static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/file_desc", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper stands
		/// for; both values are the same for every instance.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (File_desc); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected File_desc (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static nint id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']/constructor[@name='file_desc' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe File_desc () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already bound a Java object, that object is kept and no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own type, built from GetType and
				// the "()V" signature, and returns before the cached id_ctor is used.
				if (GetType () != typeof (File_desc)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// For this exact class the constructor ID is looked up only once;
				// StartCreateInstance then allocates the object and FinishCreateInstance runs its
				// constructor, with SetHandle taking over the returned local reference.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Field ID for Archive_offset_char, a Java byte array ("[B"); whichever accessor runs
		/// first fills it.
		/// </summary>
		private static nint Archive_offset_char_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']/field[@name='Archive_offset_char']"
		[Register ("Archive_offset_char")]
		public unsafe global::System.Collections.Generic.IList<byte> ArchiveOffsetChar {
			get {
				if (Archive_offset_char_jfieldId == IntPtr.Zero)
					Archive_offset_char_jfieldId = JNIEnv.GetFieldID (class_ref, "Archive_offset_char", "[B");
				// GetObjectField returns a local reference, which TransferLocalRef hands to
				// FromJniHandle to wrap as IList<byte> and release.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, Archive_offset_char_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Archive_offset_char_jfieldId == IntPtr.Zero)
					Archive_offset_char_jfieldId = JNIEnv.GetFieldID (class_ref, "Archive_offset_char", "[B");
				// A local reference is made for the new array and deleted in the finally block
				// even when SetField throws, so repeated sets do not fill the JNI local reference
				// table.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, Archive_offset_char_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the int field archive_offset ("I"); ints pass by value, so these accessors
		/// create and free no references.
		/// </summary>
		private static nint archive_offset_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']/field[@name='archive_offset']"
		[Register ("archive_offset")]
		public unsafe int ArchiveOffset {
			get {
				if (archive_offset_jfieldId == IntPtr.Zero)
					archive_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "archive_offset", "I");
				return JNIEnv.GetIntField (Handle, archive_offset_jfieldId);
			}
			set {
				if (archive_offset_jfieldId == IntPtr.Zero)
					archive_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "archive_offset", "I");
				JNIEnv.SetField (Handle, archive_offset_jfieldId, value);
			}
		}

		private static nint file_description_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']/field[@name='file_description']"
		[Register ("file_description")]
		public unsafe global::System.Collections.Generic.IList<byte> FileDescription {
			get {
				if (file_description_jfieldId == IntPtr.Zero)
					file_description_jfieldId = JNIEnv.GetFieldID (class_ref, "file_description", "[B");
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, file_description_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (file_description_jfieldId == IntPtr.Zero)
					file_description_jfieldId = JNIEnv.GetFieldID (class_ref, "file_description", "[B");
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, file_description_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static nint file_length_char_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']/field[@name='file_length_char']"
		[Register ("file_length_char")]
		public unsafe global::System.Collections.Generic.IList<byte> FileLengthChar {
			get {
				if (file_length_char_jfieldId == IntPtr.Zero)
					file_length_char_jfieldId = JNIEnv.GetFieldID (class_ref, "file_length_char", "[B");
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, file_length_char_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (file_length_char_jfieldId == IntPtr.Zero)
					file_length_char_jfieldId = JNIEnv.GetFieldID (class_ref, "file_length_char", "[B");
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, file_length_char_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static nint filename_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='file_desc']/field[@name='filename']"
		[Register ("filename")]
		public unsafe global::System.Collections.Generic.IList<byte> Filename {
			get {
				if (filename_jfieldId == IntPtr.Zero)
					filename_jfieldId = JNIEnv.GetFieldID (class_ref, "filename", "[B");
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, filename_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (filename_jfieldId == IntPtr.Zero)
					filename_jfieldId = JNIEnv.GetFieldID (class_ref, "filename", "[B");
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, filename_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
