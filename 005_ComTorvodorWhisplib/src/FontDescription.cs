/*
 * Wraps the Java class com/torvodor/whisplib/FontDescription and carries its constants: string
 * names for font styles, int indexes for them, and two NB entries. Nine styles have both a name
 * and an index, while FONTFAMILLY and LINEAR have only a name. The nine INDEX constants each take
 * one value from 1 to 9 with no duplicate, and NbFontStyles is 9, matching their count. NbFonts,
 * despite the similar name, is the string "NBFONTS" and not a number. As C# const values, these
 * are copied into calling assemblies at build time, so a change here reaches only callers rebuilt
 * against it and never changes the Java class.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/FontDescription", DoNotGenerateAcw=true)]
	public partial class FontDescription : global::Java.Lang.Object
	{

		/// <summary>
		/// Static cache for the Java class reference. class_ref passes it by ref to FindClass,
		/// which looks the class up on the first call and stores it here for later calls. The new
		/// modifier hides the Java.Lang.Object field of the same name, so each wrapper class has
		/// its own cache.
		/// </summary>
		internal new static nint java_class_handle;
		internal static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/FontDescription", ref java_class_handle);
			}
		}

		/// <summary>
		/// Returns the Java class this wrapper stands for; together with ThresholdType it gives the
		/// Java.Lang.Object base a fixed reference point, the same for every instance, including
		/// subclass instances.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FontDescription); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// whether to take over the given reference or make its own.
		/// </summary>
		protected FontDescription (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up on the first direct
		/// construction and shared by all later ones.
		/// </summary>
		static nint id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/constructor[@name='FontDescription' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FontDescription () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Base construction with IntPtr.Zero leaves no Java object, so a handle set here means
			// one was bound while the base ran; it is kept and the construction below is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own registered type rather than
				// FontDescription, so it is created from GetType and the "()V" signature, and the
				// method returns without touching id_ctor.
				if (GetType () != typeof (FontDescription)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// For direct construction, the constructor ID is fetched only once,
				// StartCreateInstance allocates the Java object, and SetHandle takes over the
				// returned local reference (TransferLocalRef). FinishCreateInstance then runs the
				// constructor on that object, so the handle must be set before the finish call,
				// which uses it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='BOLDITALICUNDERLINE_NAME']"
		[Register ("BOLDITALICUNDERLINE_NAME")]
		public const string BolditalicunderlineName = "BOLDITALICUNDERLINE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='BOLDITALIC_NAME']"
		[Register ("BOLDITALIC_NAME")]
		public const string BolditalicName = "BOLDITALIC";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='BOLDUNDERLINE_NAME']"
		[Register ("BOLDUNDERLINE_NAME")]
		public const string BoldunderlineName = "BOLDUNDERLINE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='BOLD_NAME']"
		[Register ("BOLD_NAME")]
		public const string BoldName = "BOLD";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='FONTFAMILLY_NAME']"
		[Register ("FONTFAMILLY_NAME")]
		public const string FontfamillyName = "FONTFAMILLY";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_BOLD']"
		[Register ("INDEX_BOLD")]
		public const int IndexBold = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_BOLDITALIC']"
		[Register ("INDEX_BOLDITALIC")]
		public const int IndexBolditalic = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_BOLDITALICUNDERLINE']"
		[Register ("INDEX_BOLDITALICUNDERLINE")]
		public const int IndexBolditalicunderline = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_BOLDUNDERLINE']"
		[Register ("INDEX_BOLDUNDERLINE")]
		public const int IndexBoldunderline = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_ITALIC']"
		[Register ("INDEX_ITALIC")]
		public const int IndexItalic = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_ITALICUNDERLINE']"
		[Register ("INDEX_ITALICUNDERLINE")]
		public const int IndexItalicunderline = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_NORMAL']"
		[Register ("INDEX_NORMAL")]
		public const int IndexNormal = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_STRIKE']"
		[Register ("INDEX_STRIKE")]
		public const int IndexStrike = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='INDEX_UNDERLINE']"
		[Register ("INDEX_UNDERLINE")]
		public const int IndexUnderline = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='ITALICUNDERLINE_NAME']"
		[Register ("ITALICUNDERLINE_NAME")]
		public const string ItalicunderlineName = "ITALICUNDERLINE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='ITALIC_NAME']"
		[Register ("ITALIC_NAME")]
		public const string ItalicName = "ITALIC";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='LINEAR_NAME']"
		[Register ("LINEAR_NAME")]
		public const string LinearName = "LINEAR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='NB_FONTS']"
		[Register ("NB_FONTS")]
		public const string NbFonts = "NBFONTS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='NB_FONT_STYLES']"
		[Register ("NB_FONT_STYLES")]
		public const int NbFontStyles = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='NORMAL_NAME']"
		[Register ("NORMAL_NAME")]
		public const string NormalName = "NORMAL";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='STRIKE_NAME']"
		[Register ("STRIKE_NAME")]
		public const string StrikeName = "STRIKE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='FontDescription']/field[@name='UNDERLINE_NAME']"
		[Register ("UNDERLINE_NAME")]
		public const string UnderlineName = "UNDERLINE";
	}
}
