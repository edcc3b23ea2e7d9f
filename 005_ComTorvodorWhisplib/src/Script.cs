/*
 * Wraps the Java class com/torvodor/whisplib/script for C# through JNI: constants that mirror its
 * static final fields, properties that read and write its instance fields, and two methods that C#
 * can call and C# subclasses can override. Each property and method looks up its JNI field or
 * method ID against class_ref on first use and keeps it in a static field, so later calls skip
 * that lookup. Calls from C# go to Java through JNIEnv. Calls from Java reach C# overrides through
 * the n_ callbacks, which the Register attributes locate via the Get...Handler methods. Instance
 * state lives only in the Java object behind Handle, so every property access crosses into Java.
 */
using System;
using Android.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable CA1416

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/script", DoNotGenerateAcw=true)]
	public class Script : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='BUILD_MODE_DIFFSERVICE']"
		[Register ("BUILD_MODE_DIFFSERVICE")]
		public const string BuildModeDiffservice = (string) "2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='BUILD_MODE_DIFFSERVICE_INT']"
		[Register ("BUILD_MODE_DIFFSERVICE_INT")]
		public const int BuildModeDiffserviceInt = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='BUILD_MODE_NULLSERVICE']"
		[Register ("BUILD_MODE_NULLSERVICE")]
		public const string BuildModeNullservice = (string) "0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='BUILD_MODE_NULLSERVICE_INT']"
		[Register ("BUILD_MODE_NULLSERVICE_INT")]
		public const int BuildModeNullserviceInt = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='BUILD_MODE_SERVICE']"
		[Register ("BUILD_MODE_SERVICE")]
		public const string BuildModeService = (string) "1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='BUILD_MODE_SERVICE_INT']"
		[Register ("BUILD_MODE_SERVICE_INT")]
		public const int BuildModeServiceInt = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_MODE_HIDE']"
		[Register ("DISPLAY_MODE_HIDE")]
		public const string DisplayModeHide = (string) "0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_MODE_HIDE_INT']"
		[Register ("DISPLAY_MODE_HIDE_INT")]
		public const int DisplayModeHideInt = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_MODE_NORMAL']"
		[Register ("DISPLAY_MODE_NORMAL")]
		public const string DisplayModeNormal = (string) "2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_MODE_NORMAL_INT']"
		[Register ("DISPLAY_MODE_NORMAL_INT")]
		public const int DisplayModeNormalInt = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_MODE_SHOW']"
		[Register ("DISPLAY_MODE_SHOW")]
		public const string DisplayModeShow = (string) "1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_MODE_SHOW_INT']"
		[Register ("DISPLAY_MODE_SHOW_INT")]
		public const int DisplayModeShowInt = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_STATUS_BACKGROUND']"
		[Register ("DISPLAY_STATUS_BACKGROUND")]
		public const string DisplayStatusBackground = (string) "1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='DISPLAY_STATUS_FOREGROUND']"
		[Register ("DISPLAY_STATUS_FOREGROUND")]
		public const string DisplayStatusForeground = (string) "0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='EXT']"
		[Register ("EXT")]
		public const string Ext = (string) ".wsx";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='SERVICE_MODE_CONNECTED']"
		[Register ("SERVICE_MODE_CONNECTED")]
		public const string ServiceModeConnected = (string) "0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='SERVICE_MODE_OFFLINE']"
		[Register ("SERVICE_MODE_OFFLINE")]
		public const string ServiceModeOffline = (string) "1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='START_MODE_IHM']"
		[Register ("START_MODE_IHM")]
		public const string StartModeIhm = (string) "0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='START_MODE_SERVICE']"
		[Register ("START_MODE_SERVICE")]
		public const string StartModeService = (string) "1";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='S_EMPTYNAME']"
		[Register ("S_EMPTYNAME")]
		public const int SEmptyname = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='S_IOERROR']"
		[Register ("S_IOERROR")]
		public const int SIoerror = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='S_OK']"
		[Register ("S_OK")]
		public const int SOk = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='S_XMLFORMAT']"
		[Register ("S_XMLFORMAT")]
		public const int SXmlformat = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='S_XPATHNODES']"
		[Register ("S_XPATHNODES")]
		public const int SXpathnodes = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='S_XPATHSTRING']"
		[Register ("S_XPATHSTRING")]
		public const int SXpathstring = (int) 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='document']"
		[Register ("document")]
		public const string Document = (string) "document('";
		/// <summary>
		/// Cached JNI field IDs, one per wrapped instance field, shared by all Script instances.
		/// IntPtr.Zero means the ID has not been looked up yet, and the first getter or setter call
		/// on that property fills it in.
		/// </summary>
		static IntPtr iBuildMode_jfieldId;
		static IntPtr iCurPage_jfieldId;
		static IntPtr iDisplayMode_jfieldId;
		static IntPtr iGotoPage_jfieldId;
		static IntPtr iPageInit_jfieldId;
		static IntPtr iPageMax_jfieldId;
		static IntPtr iRootNbPages_jfieldId;
		static IntPtr iSenderPage_jfieldId;
		static IntPtr iTransacID_jfieldId;
		/// <summary>
		/// The last two IDs belong to object-typed fields, so their lookups below use object
		/// signatures instead of the "I" int signature.
		/// </summary>
		static IntPtr sSerName_jfieldId;
		static IntPtr templates_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iBuildMode']"
		[Register ("iBuildMode")]
		public int IBuildMode {
			// Reads the int directly from the Java object on each call; the C# side caches no
			// value, so a change made by Java code shows up at once.
			get {
				// "I" is the JNI signature for a Java int and must match the Java field's declared
				// type, or the lookup fails. Two threads arriving here together may both do the
				// lookup, which only repeats work.
				if (iBuildMode_jfieldId == IntPtr.Zero)
					iBuildMode_jfieldId = JNIEnv.GetFieldID (class_ref, "iBuildMode", "I");
				try {
					return JNIEnv.GetIntField (Handle, iBuildMode_jfieldId);
				} finally {
				}
			}
			// Writes through to the Java field at once. No range check is applied, so any int,
			// negative or not, reaches Java unchanged.
			set {
				if (iBuildMode_jfieldId == IntPtr.Zero)
					iBuildMode_jfieldId = JNIEnv.GetFieldID (class_ref, "iBuildMode", "I");
				try {
					JNIEnv.SetField (Handle, iBuildMode_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iCurPage']"
		[Register ("iCurPage")]
		public int ICurPage {
			// Same pattern as IBuildMode: a lazy ID lookup, then a direct read of the Java int
			// field.
			get {
				if (iCurPage_jfieldId == IntPtr.Zero)
					iCurPage_jfieldId = JNIEnv.GetFieldID (class_ref, "iCurPage", "I");
				try {
					return JNIEnv.GetIntField (Handle, iCurPage_jfieldId);
				} finally {
				}
			}
			// The new value is visible to Java code as soon as SetField returns.
			set {
				if (iCurPage_jfieldId == IntPtr.Zero)
					iCurPage_jfieldId = JNIEnv.GetFieldID (class_ref, "iCurPage", "I");
				try {
					JNIEnv.SetField (Handle, iCurPage_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iDisplayMode']"
		[Register ("iDisplayMode")]
		public int IDisplayMode {
			get {
				if (iDisplayMode_jfieldId == IntPtr.Zero)
					iDisplayMode_jfieldId = JNIEnv.GetFieldID (class_ref, "iDisplayMode", "I");
				try {
					return JNIEnv.GetIntField (Handle, iDisplayMode_jfieldId);
				} finally {
				}
			}
			set {
				if (iDisplayMode_jfieldId == IntPtr.Zero)
					iDisplayMode_jfieldId = JNIEnv.GetFieldID (class_ref, "iDisplayMode", "I");
				try {
					JNIEnv.SetField (Handle, iDisplayMode_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iGotoPage']"
		[Register ("iGotoPage")]
		public int IGotoPage {
			// Getter and setter share iGotoPage_jfieldId, so whichever runs first performs the
			// lookup for both.
			get {
				if (iGotoPage_jfieldId == IntPtr.Zero)
					iGotoPage_jfieldId = JNIEnv.GetFieldID (class_ref, "iGotoPage", "I");
				try {
					return JNIEnv.GetIntField (Handle, iGotoPage_jfieldId);
				} finally {
				}
			}
			set {
				if (iGotoPage_jfieldId == IntPtr.Zero)
					iGotoPage_jfieldId = JNIEnv.GetFieldID (class_ref, "iGotoPage", "I");
				try {
					JNIEnv.SetField (Handle, iGotoPage_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iPageInit']"
		[Register ("iPageInit")]
		public int IPageInit {
			get {
				if (iPageInit_jfieldId == IntPtr.Zero)
					iPageInit_jfieldId = JNIEnv.GetFieldID (class_ref, "iPageInit", "I");
				try {
					return JNIEnv.GetIntField (Handle, iPageInit_jfieldId);
				} finally {
				}
			}
			set {
				if (iPageInit_jfieldId == IntPtr.Zero)
					iPageInit_jfieldId = JNIEnv.GetFieldID (class_ref, "iPageInit", "I");
				try {
					JNIEnv.SetField (Handle, iPageInit_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iPageMax']"
		[Register ("iPageMax")]
		public int IPageMax {
			// Like the other int properties, this one is a plain field accessor with no validation
			// or clamping on either side.
			get {
				if (iPageMax_jfieldId == IntPtr.Zero)
					iPageMax_jfieldId = JNIEnv.GetFieldID (class_ref, "iPageMax", "I");
				try {
					return JNIEnv.GetIntField (Handle, iPageMax_jfieldId);
				} finally {
				}
			}
			set {
				if (iPageMax_jfieldId == IntPtr.Zero)
					iPageMax_jfieldId = JNIEnv.GetFieldID (class_ref, "iPageMax", "I");
				try {
					JNIEnv.SetField (Handle, iPageMax_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iRootNbPages']"
		[Register ("iRootNbPages")]
		public int IRootNbPages {
			get {
				if (iRootNbPages_jfieldId == IntPtr.Zero)
					iRootNbPages_jfieldId = JNIEnv.GetFieldID (class_ref, "iRootNbPages", "I");
				try {
					return JNIEnv.GetIntField (Handle, iRootNbPages_jfieldId);
				} finally {
				}
			}
			set {
				if (iRootNbPages_jfieldId == IntPtr.Zero)
					iRootNbPages_jfieldId = JNIEnv.GetFieldID (class_ref, "iRootNbPages", "I");
				try {
					JNIEnv.SetField (Handle, iRootNbPages_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iSenderPage']"
		[Register ("iSenderPage")]
		public int ISenderPage {
			get {
				if (iSenderPage_jfieldId == IntPtr.Zero)
					iSenderPage_jfieldId = JNIEnv.GetFieldID (class_ref, "iSenderPage", "I");
				try {
					return JNIEnv.GetIntField (Handle, iSenderPage_jfieldId);
				} finally {
				}
			}
			set {
				if (iSenderPage_jfieldId == IntPtr.Zero)
					iSenderPage_jfieldId = JNIEnv.GetFieldID (class_ref, "iSenderPage", "I");
				try {
					JNIEnv.SetField (Handle, iSenderPage_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='iTransacID']"
		[Register ("iTransacID")]
		public int ITransacID {
			// Reads and writes the raw int stored in the Java object; any meaning of the value is
			// decided in Java.
			get {
				if (iTransacID_jfieldId == IntPtr.Zero)
					iTransacID_jfieldId = JNIEnv.GetFieldID (class_ref, "iTransacID", "I");
				try {
					return JNIEnv.GetIntField (Handle, iTransacID_jfieldId);
				} finally {
				}
			}
			set {
				if (iTransacID_jfieldId == IntPtr.Zero)
					iTransacID_jfieldId = JNIEnv.GetFieldID (class_ref, "iTransacID", "I");
				try {
					JNIEnv.SetField (Handle, iTransacID_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='sSerName']"
		[Register ("sSerName")]
		public string? SSerName {
			// Returns null when the Java field holds null, and otherwise a new C# string copied
			// from the Java string.
			get {
				if (sSerName_jfieldId == IntPtr.Zero)
					sSerName_jfieldId = JNIEnv.GetFieldID (class_ref, "sSerName", "Ljava/lang/String;");
				try {
					// GetObjectField yields a fresh local reference. TransferLocalRef lets
					// GetString release it after copying, so repeated reads do not build up local
					// references.
					return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, sSerName_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Passing null stores a Java null in the field.
			set {
				if (sSerName_jfieldId == IntPtr.Zero)
					sSerName_jfieldId = JNIEnv.GetFieldID (class_ref, "sSerName", "Ljava/lang/String;");
				// Makes a new Java string as a local reference that this setter owns until the
				// finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, sSerName_jfieldId, native_value);
				} finally {
					// Deleting the local reference in finally frees it even if SetField throws.
					// The Java field keeps its own reference, so the stored string stays
					// reachable.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/field[@name='templates']"
		[Register ("templates")]
		public global::Java.Util.Vector? Templates {
			// Returns null when the Java field is null; otherwise returns a C# peer for the Java
			// Vector.
			get {
				if (templates_jfieldId == IntPtr.Zero)
					templates_jfieldId = JNIEnv.GetFieldID (class_ref, "templates", "Ljava/util/Vector;");
				try {
					// TransferLocalRef passes ownership of the local reference from GetObjectField
					// to the wrapper, so it is not deleted here.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (JNIEnv.GetObjectField (Handle, templates_jfieldId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The C# Vector must wrap a live Java object; the field receives a reference to that
			// same Java object.
			set {
				if (templates_jfieldId == IntPtr.Zero)
					templates_jfieldId = JNIEnv.GetFieldID (class_ref, "templates", "Ljava/util/Vector;");
				// Produces a new local reference to value's Java object, or IntPtr.Zero for null,
				// which stores a Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, templates_jfieldId, native_value);
				} finally {
					// Only the temporary local reference is released; the Java field still refers
					// to the object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the class handle once class_ref has found it. Zero until the first lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each field ID, method ID and constructor lookup in this class resolves against this Java
		/// class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The ref argument lets FindClass store the handle in java_class_handle, so later
				// calls reuse it rather than searching again.
				return JNIEnv.FindClass ("com/torvodor/whisplib/script", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own method bodies run when a C# subclass calls the base
		/// implementation; see the branch in DocumentToString.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() before each method call to tell whether this instance is exactly
		/// Script or a C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Script); }
		}

		/// <summary>
		/// Builds a C# peer around an existing Java object, for example when
		/// GetObject&lt;Script&gt; meets a Java script object. transfer says whether this peer
		/// takes over the given reference.
		/// </summary>
		protected Script (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once and shared.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/constructor[@name='script' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Script () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, so creating
			// another one would give two Java objects for one C# instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass has its own Java type, so that type is instantiated by name and
				// signature instead of the cached script constructor.
				if (GetType () != typeof (Script)) {
					// StartCreateInstance allocates the Java object and SetHandle binds it to this
					// peer before the Java constructor runs. This order lets Java callbacks made
					// during construction find the C# instance.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java "()V" constructor on the object that was just bound.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Same two-step create for exactly Script, using the cached constructor ID on
				// class_ref.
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
		/// Delegate built once and kept here so the marshaling wrapper is not recreated on each
		/// registration.
		/// </summary>
		static Delegate? cb_DocumentToString_Lorg_w3c_dom_Document_;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on DocumentToString. It supplies the native entry point
		/// that Java calls when a C# subclass overrides that method.
		/// </summary>
		static Delegate GetDocumentToString_Lorg_w3c_dom_Document_Handler ()
		{
			// CreateDelegate wraps n_DocumentToString so that exceptions thrown in C# are passed
			// back to Java rather than escaping through native code.
			if (cb_DocumentToString_Lorg_w3c_dom_Document_ == null)
				cb_DocumentToString_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DocumentToString_Lorg_w3c_dom_Document_);
			return cb_DocumentToString_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// Java-to-C# entry: it converts the JNI arguments, calls the virtual DocumentToString so a
		/// C# override runs, and returns the result as a new Java string.
		/// </summary>
		static IntPtr n_DocumentToString_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because these references belong to the calling JNI frame, and Java
			// frees them when the call returns.
			Script __this = global::Java.Lang.Object.GetObject<Script> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.W3c.Dom.IDocument? p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// NewString returns a local reference that Java receives as the method's result.
			return JNIEnv.NewString (__this.DocumentToString (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual call path; the non-virtual path below looks up its ID
		/// on each call.
		/// </summary>
		static IntPtr id_DocumentToString_Lorg_w3c_dom_Document_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/method[@name='DocumentToString' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;", "GetDocumentToString_Lorg_w3c_dom_Document_Handler")]
		public virtual unsafe string DocumentToString (global::Org.W3c.Dom.IDocument? p0)
		{
			// The JNI signature takes an org.w3c.dom.Document and returns java.lang.String; both
			// must match the Java declaration.
			if (id_DocumentToString_Lorg_w3c_dom_Document_ == IntPtr.Zero)
				id_DocumentToString_Lorg_w3c_dom_Document_ = JNIEnv.GetMethodID (class_ref, "DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;");
			try {
				// A single JValue on the stack holds the only argument; new JValue(p0) passes p0's
				// Java handle, which is null when p0 is null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				string __rsval;
				// For exactly Script, a normal virtual call is made. For a C# subclass, Java's
				// script implementation is called non-virtually; a virtual call would dispatch
				// back into the C# override and recurse when that override calls base.
				if (GetType () == ThresholdType)
					__rsval = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_DocumentToString_Lorg_w3c_dom_Document_, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					__rsval = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef)!;
				// GetString with TransferLocalRef has already copied the Java result and released
				// its local reference.
				return __rsval;
			} finally {
				// Keeps p0's C# wrapper alive until the Java call has finished, so its handle
				// cannot be collected while the argument is in use.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-C# calls of replace, built once like the DocumentToString
		/// one.
		/// </summary>
		static Delegate? cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Replace, which lets C# subclasses override the Java
		/// method.
		/// </summary>
		static Delegate GetReplace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives three Java string references, copies them into C# strings, and calls the
		/// virtual Replace.
		/// </summary>
		static IntPtr n_Replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Script __this = global::Java.Lang.Object.GetObject<Script> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null argument becomes a C# null here.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The C# result goes back to Java as a new string local reference; a null result
			// yields a Java null.
			return JNIEnv.NewString (__this.Replace (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path of replace, keyed by the three-String signature.
		/// </summary>
		static IntPtr id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='script']/method[@name='replace' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("replace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetReplace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? Replace (string? p0, string? p1, string? p2)
		{
			if (id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "replace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Each argument becomes its own Java string local reference; a null argument becomes
			// IntPtr.Zero.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three JValues, in the same order as the Java parameters.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				string __rsval;
				// Same virtual versus non-virtual choice as DocumentToString, for the same reason.
				if (GetType () == ThresholdType)
					__rsval = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					__rsval = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "replace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef)!;
				return __rsval;
			} finally {
				// All three local references are freed in finally, including when the Java call
				// throws, so repeated calls do not exhaust the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}
