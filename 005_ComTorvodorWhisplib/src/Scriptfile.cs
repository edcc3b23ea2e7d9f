/*
 * Exposes a Java scriptfile object and its static and instance fields to C#, reading and writing
 * each one through JNI. Every property looks up its Java field ID on first use and keeps it in a
 * static IntPtr, so later accesses skip the lookup. Static members work through class_ref alone,
 * while instance members also need Handle, the Java object this wrapper is bound to. The class
 * reference is found through JNIEnv.FindClass and kept in java_class_handle. Object-typed values
 * cross JNI as local references: each getter hands its reference to a converter that takes
 * ownership, and each setter deletes its reference in a finally block after storing it.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is generated, so the Java class
	/// com/torvodor/whisplib/scriptfile must already be present in the library at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/scriptfile", DoNotGenerateAcw=true)]
	public class Scriptfile : global::Java.Lang.Object {
		/// <summary>
		/// One field ID per Java field, starting as IntPtr.Zero and filled on the first get or set
		/// of that property; zero is the only marker for "not yet looked up", which is why every
		/// accessor tests it first.
		/// </summary>
		static IntPtr EXT_ARC_jfieldId;
		static IntPtr EXT_BBX_jfieldId;
		static IntPtr EXT_BBX_MODE_jfieldId;
		static IntPtr EXT_PRINT_jfieldId;
		static IntPtr EXT_SCRIPT_jfieldId;
		static IntPtr EXT_SCRIPT_MODE_jfieldId;
		static IntPtr EXT_SRX_jfieldId;
		static IntPtr EXT_SRX_MODE_jfieldId;
		static IntPtr EXT_XML_jfieldId;
		static IntPtr EXT_XML_MODE_jfieldId;
		static IntPtr EXT_XML_OTHER_jfieldId;
		static IntPtr INTERNAL_jfieldId;
		static IntPtr RESSOURCES_jfieldId;
		static IntPtr SDCARD_jfieldId;
		/// <summary>
		/// Instance field IDs are still resolved against class_ref rather than an object, because a
		/// JNI field ID belongs to the class and serves every instance, so one static slot covers
		/// all Scriptfile wrappers.
		/// </summary>
		static IntPtr doc_jfieldId;
		static IntPtr filename_jfieldId;
		static IntPtr modified_jfieldId;
		static IntPtr ptr_bytes_jfieldId;
		static IntPtr ptr_string_jfieldId;
		static IntPtr type_jfieldId;

		// AndroidJavaPeerObject.java_class_handle
		internal static IntPtr java_class_handle;

		// AndroidJavaPeerObject.class_ref
		internal static IntPtr class_ref {
			get {
				// java_class_handle is passed by ref so FindClass can store the resolved class
				// there and reuse it on later calls instead of searching again.
				return JNIEnv.FindClass ("com/torvodor/whisplib/scriptfile", ref java_class_handle);
			}
		}
		/// <summary>
		/// Gives the Java.Lang.Object base the Java class this binding stands for; paired with
		/// ThresholdType below, which names the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The constructor compares GetType() against this same typeof (Scriptfile) to tell a
		/// direct instance from a managed subclass.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (Scriptfile); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected Scriptfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only on the first direct
		/// construction of a plain Scriptfile and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/constructor[@name='scriptfile' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Scriptfile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java object is already bound to this wrapper, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own type so that its Java counterpart,
				// rather than the plain scriptfile class, is instantiated with the ()V
				// constructor.
				if (GetType () != typeof (Scriptfile)) {
					// StartCreateInstance allocates the Java object and returns a local reference,
					// which TransferLocalRef hands over to SetHandle before FinishCreateInstance
					// runs the constructor on that Handle.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the plain-class path below from allocating a second
					// Java object for the same wrapper.
					return;
				}

				// Direct Scriptfile path: resolve the constructor ID once, allocate and bind the
				// object, then invoke the constructor, so Handle is already set when
				// FinishCreateInstance uses it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_ARC']"
		[Register ("EXT_ARC")]
		public static string ExtArc {
			get {
				if (EXT_ARC_jfieldId == IntPtr.Zero)
					EXT_ARC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_ARC", "Ljava/lang/String;");
				// The local reference from GetStaticObjectField goes to GetString with
				// TransferLocalRef, so the converter frees it once the managed string is built.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EXT_ARC_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXT_ARC_jfieldId == IntPtr.Zero)
					EXT_ARC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_ARC", "Ljava/lang/String;");
				// NewString creates a Java string held by a local reference; the finally block
				// deletes that reference even if SetStaticField throws, so local references do not
				// pile up, while the static field keeps the string reachable.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EXT_ARC_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_BBX']"
		[Register ("EXT_BBX")]
		public static string ExtBbx {
			get {
				if (EXT_BBX_jfieldId == IntPtr.Zero)
					EXT_BBX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_BBX", "Ljava/lang/String;");
				// Same lookup-then-convert sequence as ExtArc, bound to the Java String field
				// EXT_BBX.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EXT_BBX_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXT_BBX_jfieldId == IntPtr.Zero)
					EXT_BBX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_BBX", "Ljava/lang/String;");
				// The local reference for the new Java string is released in finally after the
				// static field has taken the value.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EXT_BBX_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_BBX_MODE']"
		[Register ("EXT_BBX_MODE")]
		public static int ExtBbxMode {
			// The signature "I" must match the Java field's int type or the ID lookup fails; an
			// int crosses JNI by value, so no reference needs releasing here or in the setter.
			get {
				if (EXT_BBX_MODE_jfieldId == IntPtr.Zero)
					EXT_BBX_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_BBX_MODE", "I");
				return JNIEnv.GetStaticIntField (class_ref, EXT_BBX_MODE_jfieldId);
			}
			set {
				if (EXT_BBX_MODE_jfieldId == IntPtr.Zero)
					EXT_BBX_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_BBX_MODE", "I");
				JNIEnv.SetStaticField (class_ref, EXT_BBX_MODE_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_PRINT']"
		[Register ("EXT_PRINT")]
		public static string ExtPrint {
			get {
				if (EXT_PRINT_jfieldId == IntPtr.Zero)
					EXT_PRINT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_PRINT", "Ljava/lang/String;");
				// Reads the static String EXT_PRINT and frees the returned local reference through
				// TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EXT_PRINT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXT_PRINT_jfieldId == IntPtr.Zero)
					EXT_PRINT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_PRINT", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EXT_PRINT_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_SCRIPT']"
		[Register ("EXT_SCRIPT")]
		public static string ExtScript {
			get {
				if (EXT_SCRIPT_jfieldId == IntPtr.Zero)
					EXT_SCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SCRIPT", "Ljava/lang/String;");
				// Reads the static String EXT_SCRIPT; the value lives on the Java class, so every
				// Scriptfile sees the same one.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EXT_SCRIPT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXT_SCRIPT_jfieldId == IntPtr.Zero)
					EXT_SCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SCRIPT", "Ljava/lang/String;");
				// A write here changes EXT_SCRIPT for the whole Java class, not for one instance,
				// because SetStaticField targets class_ref.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EXT_SCRIPT_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_SCRIPT_MODE']"
		[Register ("EXT_SCRIPT_MODE")]
		public static int ExtScriptMode {
			get {
				if (EXT_SCRIPT_MODE_jfieldId == IntPtr.Zero)
					EXT_SCRIPT_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SCRIPT_MODE", "I");
				// Static int read; like the other "I" fields it needs no Handle and works before
				// any Scriptfile is constructed.
				return JNIEnv.GetStaticIntField (class_ref, EXT_SCRIPT_MODE_jfieldId);
			}
			set {
				if (EXT_SCRIPT_MODE_jfieldId == IntPtr.Zero)
					EXT_SCRIPT_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SCRIPT_MODE", "I");
				JNIEnv.SetStaticField (class_ref, EXT_SCRIPT_MODE_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_SRX']"
		[Register ("EXT_SRX")]
		public static string ExtSrx {
			get {
				if (EXT_SRX_jfieldId == IntPtr.Zero)
					EXT_SRX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SRX", "Ljava/lang/String;");
				// Reads the static String EXT_SRX with the same ownership transfer as the other
				// String getters.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EXT_SRX_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXT_SRX_jfieldId == IntPtr.Zero)
					EXT_SRX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SRX", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EXT_SRX_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_SRX_MODE']"
		[Register ("EXT_SRX_MODE")]
		public static int ExtSrxMode {
			get {
				if (EXT_SRX_MODE_jfieldId == IntPtr.Zero)
					EXT_SRX_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SRX_MODE", "I");
				// Static int read of EXT_SRX_MODE from the class, independent of any instance.
				return JNIEnv.GetStaticIntField (class_ref, EXT_SRX_MODE_jfieldId);
			}
			set {
				if (EXT_SRX_MODE_jfieldId == IntPtr.Zero)
					EXT_SRX_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_SRX_MODE", "I");
				JNIEnv.SetStaticField (class_ref, EXT_SRX_MODE_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_XML']"
		[Register ("EXT_XML")]
		public static string ExtXml {
			get {
				if (EXT_XML_jfieldId == IntPtr.Zero)
					EXT_XML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_XML", "Ljava/lang/String;");
				// Reads the static String EXT_XML; GetString takes over the local reference it is
				// given.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, EXT_XML_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EXT_XML_jfieldId == IntPtr.Zero)
					EXT_XML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_XML", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, EXT_XML_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_XML_MODE']"
		[Register ("EXT_XML_MODE")]
		public static int ExtXmlMode {
			get {
				if (EXT_XML_MODE_jfieldId == IntPtr.Zero)
					EXT_XML_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_XML_MODE", "I");
				// Static int read of EXT_XML_MODE; the value is returned as stored on the Java
				// class.
				return JNIEnv.GetStaticIntField (class_ref, EXT_XML_MODE_jfieldId);
			}
			set {
				if (EXT_XML_MODE_jfieldId == IntPtr.Zero)
					EXT_XML_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_XML_MODE", "I");
				JNIEnv.SetStaticField (class_ref, EXT_XML_MODE_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='EXT_XML_OTHER']"
		[Register ("EXT_XML_OTHER")]
		public static int ExtXmlOther {
			get {
				if (EXT_XML_OTHER_jfieldId == IntPtr.Zero)
					EXT_XML_OTHER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_XML_OTHER", "I");
				// Static int read of EXT_XML_OTHER through the same cached-ID pattern.
				return JNIEnv.GetStaticIntField (class_ref, EXT_XML_OTHER_jfieldId);
			}
			set {
				if (EXT_XML_OTHER_jfieldId == IntPtr.Zero)
					EXT_XML_OTHER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXT_XML_OTHER", "I");
				JNIEnv.SetStaticField (class_ref, EXT_XML_OTHER_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='INTERNAL']"
		[Register ("INTERNAL")]
		public static int Internal {
			get {
				if (INTERNAL_jfieldId == IntPtr.Zero)
					INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "I");
				// Static int read of INTERNAL; a set writes straight into the Java class field.
				return JNIEnv.GetStaticIntField (class_ref, INTERNAL_jfieldId);
			}
			set {
				if (INTERNAL_jfieldId == IntPtr.Zero)
					INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "I");
				JNIEnv.SetStaticField (class_ref, INTERNAL_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='RESSOURCES']"
		[Register ("RESSOURCES")]
		public static int Ressources {
			get {
				if (RESSOURCES_jfieldId == IntPtr.Zero)
					RESSOURCES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESSOURCES", "I");
				// Static int read of RESSOURCES, using the field name spelled exactly as the Java
				// field.
				return JNIEnv.GetStaticIntField (class_ref, RESSOURCES_jfieldId);
			}
			set {
				if (RESSOURCES_jfieldId == IntPtr.Zero)
					RESSOURCES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESSOURCES", "I");
				JNIEnv.SetStaticField (class_ref, RESSOURCES_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='SDCARD']"
		[Register ("SDCARD")]
		public static int Sdcard {
			get {
				if (SDCARD_jfieldId == IntPtr.Zero)
					SDCARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDCARD", "I");
				// Static int read of SDCARD through the cached static field ID.
				return JNIEnv.GetStaticIntField (class_ref, SDCARD_jfieldId);
			}
			set {
				if (SDCARD_jfieldId == IntPtr.Zero)
					SDCARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDCARD", "I");
				JNIEnv.SetStaticField (class_ref, SDCARD_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='doc']"
		[Register ("doc")]
		public global::Org.W3c.Dom.IDocument Doc {
			get {
				if (doc_jfieldId == IntPtr.Zero)
					doc_jfieldId = JNIEnv.GetFieldID (class_ref, "doc", "Lorg/w3c/dom/Document;");
				// GetObject wraps the returned local reference in a managed IDocument and takes
				// ownership of it through TransferLocalRef; like every instance accessor, this
				// needs Handle to refer to a live Java object.
				return global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (JNIEnv.GetObjectField (Handle, doc_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (doc_jfieldId == IntPtr.Zero)
					doc_jfieldId = JNIEnv.GetFieldID (class_ref, "doc", "Lorg/w3c/dom/Document;");
				// ToLocalJniHandle yields a local reference for the managed document; it is
				// deleted after SetField, since the Java field then holds the object on its own.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, doc_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='filename']"
		[Register ("filename")]
		public string Filename {
			get {
				if (filename_jfieldId == IntPtr.Zero)
					filename_jfieldId = JNIEnv.GetFieldID (class_ref, "filename", "Ljava/lang/String;");
				// Instance String read from the object behind Handle, with the local reference
				// freed by GetString.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, filename_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (filename_jfieldId == IntPtr.Zero)
					filename_jfieldId = JNIEnv.GetFieldID (class_ref, "filename", "Ljava/lang/String;");
				// The new Java string's local reference is released once SetField has stored it in
				// this object's filename field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, filename_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='modified']"
		[Register ("modified")]
		public bool Modified {
			get {
				if (modified_jfieldId == IntPtr.Zero)
					modified_jfieldId = JNIEnv.GetFieldID (class_ref, "modified", "Z");
				// "Z" is the JNI signature for a Java boolean, which maps directly to a C# bool
				// without any reference handling.
				return JNIEnv.GetBooleanField (Handle, modified_jfieldId);
			}
			set {
				if (modified_jfieldId == IntPtr.Zero)
					modified_jfieldId = JNIEnv.GetFieldID (class_ref, "modified", "Z");
				JNIEnv.SetField (Handle, modified_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='ptr_bytes']"
		[Register ("ptr_bytes")]
		public IList<byte> PtrBytes {
			get {
				if (ptr_bytes_jfieldId == IntPtr.Zero)
					ptr_bytes_jfieldId = JNIEnv.GetFieldID (class_ref, "ptr_bytes", "[B");
				// "[B" names a Java byte array; FromJniHandle turns the field's array reference
				// into an IList<byte> and takes over the local reference.
				return JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, ptr_bytes_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ptr_bytes_jfieldId == IntPtr.Zero)
					ptr_bytes_jfieldId = JNIEnv.GetFieldID (class_ref, "ptr_bytes", "[B");
				// The managed list is converted to a Java byte array reference for the field, and
				// that local reference is released in finally once stored.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, ptr_bytes_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='ptr_string']"
		[Register ("ptr_string")]
		public string PtrString {
			get {
				if (ptr_string_jfieldId == IntPtr.Zero)
					ptr_string_jfieldId = JNIEnv.GetFieldID (class_ref, "ptr_string", "Ljava/lang/String;");
				// Instance String read of ptr_string, converted and freed the same way as
				// Filename.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, ptr_string_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ptr_string_jfieldId == IntPtr.Zero)
					ptr_string_jfieldId = JNIEnv.GetFieldID (class_ref, "ptr_string", "Ljava/lang/String;");
				// The local reference for the new Java string is deleted after SetField, whether
				// or not the store throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, ptr_string_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='scriptfile']/field[@name='type']"
		[Register ("type")]
		public int Type {
			get {
				if (type_jfieldId == IntPtr.Zero)
					type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
				// "I" ties this property to the Java int field named type on the object behind
				// Handle, so the wrapper must still be bound when it is read or written.
				return JNIEnv.GetIntField (Handle, type_jfieldId);
			}
			set {
				if (type_jfieldId == IntPtr.Zero)
					type_jfieldId = JNIEnv.GetFieldID (class_ref, "type", "I");
				JNIEnv.SetField (Handle, type_jfieldId, value);
			}
		}

	}
}
