/*
 * Wraps a Java archive_header object with two static string fields and three instance fields, each
 * read and written through JNI on every access. Only class and field IDs are cached on the managed
 * side. The static fields go through GetStaticFieldID and class_ref, while the instance fields go
 * through Handle, so the instance properties need a wrapped Java object and the static ones do
 * not. The public no-argument constructor creates the Java object, or the Java peer of a managed
 * subclass.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/archive_header", DoNotGenerateAcw=true)]
	public class Archive_header : global::Java.Lang.Object {
		/// <summary>
		/// Static field ID for AR_MARKUP, resolved once against the class rather than against an
		/// instance.
		/// </summary>
		static IntPtr AR_MARKUP_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']/field[@name='AR_MARKUP']"
		[Register ("AR_MARKUP")]
		public static string ArMarkup {
			get {
				if (AR_MARKUP_jfieldId == IntPtr.Zero)
					AR_MARKUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AR_MARKUP", "Ljava/lang/String;");
				// Each read fetches the current Java value, so a change made by Java code or by
				// the setter shows up immediately.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, AR_MARKUP_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AR_MARKUP_jfieldId == IntPtr.Zero)
					AR_MARKUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AR_MARKUP", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Sets a class-wide value that every instance, and any Java code reading
					// AR_MARKUP, will see.
					JNIEnv.SetStaticField (class_ref, AR_MARKUP_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr AR_VERSION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']/field[@name='AR_VERSION']"
		[Register ("AR_VERSION")]
		public static string ArVersion {
			get {
				if (AR_VERSION_jfieldId == IntPtr.Zero)
					AR_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AR_VERSION", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, AR_VERSION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AR_VERSION_jfieldId == IntPtr.Zero)
					AR_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AR_VERSION", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, AR_VERSION_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr markup_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']/field[@name='markup']"
		[Register ("markup")]
		public System.Collections.Generic.IList<char> Markup {
			get {
				if (markup_jfieldId == IntPtr.Zero)
					markup_jfieldId = JNIEnv.GetFieldID (class_ref, "markup", "[C");
				// Each read wraps the Java char[] held in the field as an IList<char>.
				// TransferLocalRef gives the wrapper ownership of the local reference that
				// GetObjectField returned.
				return global::Android.Runtime.JavaArray<char>.FromJniHandle (JNIEnv.GetObjectField (Handle, markup_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (markup_jfieldId == IntPtr.Zero)
					markup_jfieldId = JNIEnv.GetFieldID (class_ref, "markup", "[C");
				// ToLocalJniHandle turns the list into a Java char array reachable through a local
				// reference. The finally block deletes that reference once the field holds the
				// array.
				IntPtr native_value = global::Android.Runtime.JavaArray<char>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, markup_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr number_entries_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']/field[@name='number_entries']"
		[Register ("number_entries")]
		public int NumberEntries {
			get {
				if (number_entries_jfieldId == IntPtr.Zero)
					number_entries_jfieldId = JNIEnv.GetFieldID (class_ref, "number_entries", "I");
				// A plain Java int, read and written directly through its cached field ID.
				return JNIEnv.GetIntField (Handle, number_entries_jfieldId);
			}
			set {
				if (number_entries_jfieldId == IntPtr.Zero)
					number_entries_jfieldId = JNIEnv.GetFieldID (class_ref, "number_entries", "I");
				JNIEnv.SetField (Handle, number_entries_jfieldId, value);
			}
		}

		static IntPtr version_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']/field[@name='version']"
		[Register ("version")]
		public System.Collections.Generic.IList<char> Version {
			get {
				if (version_jfieldId == IntPtr.Zero)
					version_jfieldId = JNIEnv.GetFieldID (class_ref, "version", "[C");
				return global::Android.Runtime.JavaArray<char>.FromJniHandle (JNIEnv.GetObjectField (Handle, version_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (version_jfieldId == IntPtr.Zero)
					version_jfieldId = JNIEnv.GetFieldID (class_ref, "version", "[C");
				IntPtr native_value = global::Android.Runtime.JavaArray<char>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, version_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Global class reference, filled by FindClass on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/archive_header", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Archive_header); }
		}

		protected Archive_header (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Cached ID of the Java no-argument constructor, used only when the exact type is
		/// Archive_header.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='archive_header']/constructor[@name='archive_header' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Archive_header () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this wrapper is already bound to a Java object, so no new
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the subclass's own type,
				// so Java sees the subclass peer. SetHandle takes over the new local reference.
				if (GetType () != typeof (Archive_header)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// When the type is exactly Archive_header, the Java constructor is called through
				// the cached ID in two steps: StartCreateInstance allocates the object, and
				// FinishCreateInstance runs the constructor on it.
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
