/*
 * Wraps the Java class com/torvodor/whisplib/Function, whose eight fields are read and written
 * through JNI on each property access: four strings, two java.util.Vector lists and two ints. No
 * value is held on the managed side, so two reads can differ if Java code changes the field
 * between them. Each property keeps a static field ID, looked up on the first get or set and
 * shared by all instances, and the class reference is cached the same way. Strings and vectors
 * cross JNI as local references that each accessor releases, while ints pass by value.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/Function", DoNotGenerateAcw=true)]
	public partial class Function : global::Java.Lang.Object
	{

		/// <summary>
		/// Class reference cache that class_ref fills through FindClass on first use; the new
		/// modifier keeps it apart from the base field of the same name.
		/// </summary>
		internal new static nint java_class_handle;
		internal static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/Function", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base class the Java class and managed type of this wrapper, the same for every
		/// instance.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Function); }
		}

		/// <summary>
		/// Wraps an existing Java Function object; transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		protected Function (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static nint id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/constructor[@name='Function' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Function () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound after the base constructor, it is kept and no new
			// one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Managed subclasses are created from their own type and the "()V" signature and
				// return early; only the exact class caches and uses id_ctor.
				if (GetType () != typeof (Function)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once. The object is then allocated, its local
				// reference is handed to SetHandle, and FinishCreateInstance runs the Java
				// constructor.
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
		/// Field ID for the String field Comment ("Ljava/lang/String;"), filled by whichever
		/// accessor runs first.
		/// </summary>
		private static nint Comment_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='Comment']"
		[Register ("Comment")]
		public unsafe string Comment {
			get {
				if (Comment_jfieldId == IntPtr.Zero)
					Comment_jfieldId = JNIEnv.GetFieldID (class_ref, "Comment", "Ljava/lang/String;");
				// GetString turns the returned local reference into a managed string and, through
				// TransferLocalRef, releases it.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, Comment_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Comment_jfieldId == IntPtr.Zero)
					Comment_jfieldId = JNIEnv.GetFieldID (class_ref, "Comment", "Ljava/lang/String;");
				// NewString makes a Java string as a local reference, and SetField stores it in
				// the field. The finally block deletes the local reference even if SetField
				// throws, so repeated sets do not fill the local reference table.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Comment_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The three name properties below follow the same get and set steps as Comment, each with
		/// its own cached field ID.
		/// </summary>
		private static nint nameFile_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='nameFile']"
		[Register ("nameFile")]
		public unsafe string NameFile {
			get {
				if (nameFile_jfieldId == IntPtr.Zero)
					nameFile_jfieldId = JNIEnv.GetFieldID (class_ref, "nameFile", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, nameFile_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (nameFile_jfieldId == IntPtr.Zero)
					nameFile_jfieldId = JNIEnv.GetFieldID (class_ref, "nameFile", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, nameFile_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static nint nameFunction_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='nameFunction']"
		[Register ("nameFunction")]
		public unsafe string NameFunction {
			get {
				if (nameFunction_jfieldId == IntPtr.Zero)
					nameFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "nameFunction", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, nameFunction_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (nameFunction_jfieldId == IntPtr.Zero)
					nameFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "nameFunction", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, nameFunction_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static nint namePackage_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='namePackage']"
		[Register ("namePackage")]
		public unsafe string NamePackage {
			get {
				if (namePackage_jfieldId == IntPtr.Zero)
					namePackage_jfieldId = JNIEnv.GetFieldID (class_ref, "namePackage", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, namePackage_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (namePackage_jfieldId == IntPtr.Zero)
					namePackage_jfieldId = JNIEnv.GetFieldID (class_ref, "namePackage", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, namePackage_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static nint paramsCall_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='paramsCall']"
		[Register ("paramsCall")]
		public unsafe global::Java.Util.Vector ParamsCall {
			get {
				if (paramsCall_jfieldId == IntPtr.Zero)
					paramsCall_jfieldId = JNIEnv.GetFieldID (class_ref, "paramsCall", "Ljava/util/Vector;");
				// GetObject wraps the field's local reference as a Java.Util.Vector and takes
				// ownership of it through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (JNIEnv.GetObjectField (Handle, paramsCall_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (paramsCall_jfieldId == IntPtr.Zero)
					paramsCall_jfieldId = JNIEnv.GetFieldID (class_ref, "paramsCall", "Ljava/util/Vector;");
				// ToLocalJniHandle gives a local reference to the Vector's Java object; it is
				// stored in the field and then deleted, leaving the field's own reference in
				// place.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, paramsCall_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same access pattern as ParamsCall, for the paramsDeclaration vector.
		/// </summary>
		private static nint paramsDeclaration_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='paramsDeclaration']"
		[Register ("paramsDeclaration")]
		public unsafe global::Java.Util.Vector ParamsDeclaration {
			get {
				if (paramsDeclaration_jfieldId == IntPtr.Zero)
					paramsDeclaration_jfieldId = JNIEnv.GetFieldID (class_ref, "paramsDeclaration", "Ljava/util/Vector;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (JNIEnv.GetObjectField (Handle, paramsDeclaration_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (paramsDeclaration_jfieldId == IntPtr.Zero)
					paramsDeclaration_jfieldId = JNIEnv.GetFieldID (class_ref, "paramsDeclaration", "Ljava/util/Vector;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, paramsDeclaration_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the int field typePackage ("I"); GetIntField and SetField pass the value
		/// directly, with no references to free.
		/// </summary>
		private static nint typePackage_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='typePackage']"
		[Register ("typePackage")]
		public unsafe int TypePackage {
			get {
				if (typePackage_jfieldId == IntPtr.Zero)
					typePackage_jfieldId = JNIEnv.GetFieldID (class_ref, "typePackage", "I");
				return JNIEnv.GetIntField (Handle, typePackage_jfieldId);
			}
			set {
				if (typePackage_jfieldId == IntPtr.Zero)
					typePackage_jfieldId = JNIEnv.GetFieldID (class_ref, "typePackage", "I");
				JNIEnv.SetField (Handle, typePackage_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for typeRet, another int field handled like TypePackage.
		/// </summary>
		private static nint typeRet_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Function']/field[@name='typeRet']"
		[Register ("typeRet")]
		public unsafe int TypeRet {
			get {
				if (typeRet_jfieldId == IntPtr.Zero)
					typeRet_jfieldId = JNIEnv.GetFieldID (class_ref, "typeRet", "I");
				return JNIEnv.GetIntField (Handle, typeRet_jfieldId);
			}
			set {
				if (typeRet_jfieldId == IntPtr.Zero)
					typeRet_jfieldId = JNIEnv.GetFieldID (class_ref, "typeRet", "I");
				JNIEnv.SetField (Handle, typeRet_jfieldId, value);
			}
		}
	}
}
