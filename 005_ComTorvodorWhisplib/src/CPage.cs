/*
 * Lets managed code read and write the fields of the Java class com/torvodor/whisplib/CPage and
 * call its methods through JNI. Java constants appear as C# const values; mutable fields become
 * properties that look up a JNI field ID once, cache it in a static IntPtr, then read or write
 * through Handle (instance fields) or class_ref (static fields). Virtual members call Java
 * virtually when the object is exactly CPage, and non-virtually on CPage's Java class when it is a
 * managed subclass. For subclasses, Get...Handler methods build a delegate once that routes Java
 * calls into an n_ method, which finds the managed instance and runs its override.
 */
using Android.Runtime;
using System;
using System.Text;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']"
	[global::Android.Runtime.Register("com/torvodor/whisplib/CPage", DoNotGenerateAcw = true)]
	public class CPage : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='BCR_LABEL']"
		[Register("BCR_LABEL")]
		public const string BcrLabel = "BCR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='BLACK']"
		[Register("BLACK")]
		public const int Black = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='BNT_ICN']"
		[Register("BNT_ICN")]
		public const int BntIcn = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='BNT_TXT']"
		[Register("BNT_TXT")]
		public const int BntTxt = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='BOXOFFSETX']"
		[Register("BOXOFFSETX")]
		public const int Boxoffsetx = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='BOXOFFSETY']"
		[Register("BOXOFFSETY")]
		public const int Boxoffsety = 3;

		/// <summary>
		/// Cached JNI field ID for the Java int field "CDR", shared by the getter and setter below.
		/// It stays IntPtr.Zero until first use. Because the ID is the same every time, two threads
		/// that both fill it store the same value.
		/// </summary>
		static IntPtr CDR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR']"
		[Register("CDR")]
		public int Cdr {
			// The lookup name comes from CdrLabel rather than a literal, so editing that constant
			// changes which Java field this property resolves. The "I" signature means the Java
			// field must be a plain int, or the lookup fails.
			get {
				if (CDR_jfieldId == IntPtr.Zero)
					CDR_jfieldId = JNIEnv.GetFieldID (class_ref, CdrLabel, "I");
				// The read goes through Handle, so it needs a live Java peer; the value is read
				// from Java on every access and never stored on the managed side.
				return JNIEnv.GetIntField (Handle, CDR_jfieldId);
			}
			// The setter checks and fills the same cached ID as the getter, so whichever accessor
			// runs first pays for the lookup.
			set {
				if (CDR_jfieldId == IntPtr.Zero)
					CDR_jfieldId = JNIEnv.GetFieldID (class_ref, CdrLabel, "I");
				JNIEnv.SetField (Handle, CDR_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR_3D']"
		[Register("CDR_3D")]
		public const int Cdr3d = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR_3D_LABEL']"
		[Register("CDR_3D_LABEL")]
		public const string Cdr3dLabel = "3d";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR_DEFAULT']"
		[Register("CDR_DEFAULT")]
		public const int CdrDefault = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR_LABEL']"
		[Register("CDR_LABEL")]
		public const string CdrLabel = "CDR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR_ROUNDED']"
		[Register("CDR_ROUNDED")]
		public const int CdrRounded = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CDR_ROUNDED_LABEL']"
		[Register("CDR_ROUNDED_LABEL")]
		public const string CdrRoundedLabel = "Rounded";

		/// <summary>
		/// Cached field ID for the per-instance Java int "CptObj"; it follows the same lazy lookup,
		/// then read or write through Handle, as Cdr.
		/// </summary>
		static IntPtr CptObj_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='CptObj']"
		[Register("CptObj")]
		public int CptObj {
			// The name "CptObj" is passed as a literal, and JNI field lookup is case-sensitive, so
			// it must match the Java declaration exactly.
			get {
				if (CptObj_jfieldId == IntPtr.Zero)
					CptObj_jfieldId = JNIEnv.GetFieldID (class_ref, "CptObj", "I");
				return JNIEnv.GetIntField (Handle, CptObj_jfieldId);
			}
			set {
				if (CptObj_jfieldId == IntPtr.Zero)
					CptObj_jfieldId = JNIEnv.GetFieldID (class_ref, "CptObj", "I");
				JNIEnv.SetField (Handle, CptObj_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='DOC_OPEN']"
		[Register("DOC_OPEN")]
		public const int DocOpen = 256;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='EXTRA_FOCUS_SIZE']"
		[Register("EXTRA_FOCUS_SIZE")]
		public const string ExtraFocusSize = "FocusSize";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='EXTRA_SIZE_FOCUS']"
		[Register("EXTRA_SIZE_FOCUS")]
		public const int ExtraSizeFocus = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='FCR_LABEL']"
		[Register("FCR_LABEL")]
		public const string FcrLabel = "FCR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='FFILE']"
		[Register("FFILE")]
		public const int Ffile = 8;

		/// <summary>
		/// Cached field ID for the instance int "HEIGHT". The value lives only in the Java object,
		/// so a write through Height is visible at once to Java code using the same instance.
		/// </summary>
		static IntPtr HEIGHT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='HEIGHT']"
		[Register("HEIGHT")]
		public int Height {
			get {
				if (HEIGHT_jfieldId == IntPtr.Zero)
					HEIGHT_jfieldId = JNIEnv.GetFieldID (class_ref, "HEIGHT", "I");
				return JNIEnv.GetIntField (Handle, HEIGHT_jfieldId);
			}
			set {
				if (HEIGHT_jfieldId == IntPtr.Zero)
					HEIGHT_jfieldId = JNIEnv.GetFieldID (class_ref, "HEIGHT", "I");
				JNIEnv.SetField (Handle, HEIGHT_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='HIGH_QUALITY_DRAW']"
		[Register("HIGH_QUALITY_DRAW")]
		public const int HighQualityDraw = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='LABEL_TXT']"
		[Register("LABEL_TXT")]
		public const int LabelTxt = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='LISTBOX']"
		[Register("LISTBOX")]
		public const int Listbox = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='LOAD']"
		[Register("LOAD")]
		public const int Load = 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='LOW_QUALITY_DRAW']"
		[Register("LOW_QUALITY_DRAW")]
		public const int LowQualityDraw = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MAXPRIORITY']"
		[Register("MAXPRIORITY")]
		public const int Maxpriority = 100;

		/// <summary>
		/// Cached static field ID for MAX_NOTIFICATIONS. This field is a boxed java.lang.Integer,
		/// so it is fetched as an object reference, not as an int.
		/// </summary>
		static IntPtr MAX_NOTIFICATIONS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MAX_NOTIFICATIONS']"
		[Register("MAX_NOTIFICATIONS")]
		public static Java.Lang.Integer MaxNotifications {
			// Read-only: no setter exists, so managed code can observe this static but cannot
			// assign it.
			get {
				if (MAX_NOTIFICATIONS_jfieldId == IntPtr.Zero)
					MAX_NOTIFICATIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAX_NOTIFICATIONS", "Ljava/lang/Integer;");
				// GetStaticObjectField returns a new JNI local reference; TransferLocalRef hands
				// it to the Java.Lang.Integer wrapper, which then owns it, so the call site must
				// not delete it again.
				return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.GetStaticObjectField (class_ref, MAX_NOTIFICATIONS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MAX_OBJECT_PAGE']"
		[Register("MAX_OBJECT_PAGE")]
		public const int MaxObjectPage = 400000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MAX_TIMER_PAGE_ENTRIES']"
		[Register("MAX_TIMER_PAGE_ENTRIES")]
		public const int MaxTimerPageEntries = 15;

		/// <summary>
		/// Cached field ID for the instance int "MDE". As with Cdr, the Java field name comes from
		/// the MdeLabel constant declared below, so both must stay in step.
		/// </summary>
		static IntPtr MDE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MDE']"
		[Register("MDE")]
		public int Mde {
			get {
				if (MDE_jfieldId == IntPtr.Zero)
					MDE_jfieldId = JNIEnv.GetFieldID (class_ref, MdeLabel, "I");
				return JNIEnv.GetIntField (Handle, MDE_jfieldId);
			}
			set {
				if (MDE_jfieldId == IntPtr.Zero)
					MDE_jfieldId = JNIEnv.GetFieldID (class_ref, MdeLabel, "I");
				JNIEnv.SetField (Handle, MDE_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MDE_LABEL']"
		[Register("MDE_LABEL")]
		public const string MdeLabel = "MDE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MDE_OPAQ']"
		[Register("MDE_OPAQ")]
		public const int MdeOpaq = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MDE_OPAQ_LABEL']"
		[Register("MDE_OPAQ_LABEL")]
		public const string MdeOpaqLabel = "Opaq";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MDE_TRSPT']"
		[Register("MDE_TRSPT")]
		public const int MdeTrspt = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='MDE_TRSPT_LABEL']"
		[Register("MDE_TRSPT_LABEL")]
		public const string MdeTrsptLabel = "Transparent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NB_KEYMAPPING_ENTRIES']"
		[Register("NB_KEYMAPPING_ENTRIES")]
		public const int NbKeymappingEntries = 16;

		/// <summary>
		/// Cached static field ID for NOTIFBODYSIZE, a boxed Integer read in the same way as
		/// MaxNotifications.
		/// </summary>
		static IntPtr NOTIFBODYSIZE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIFBODYSIZE']"
		[Register("NOTIFBODYSIZE")]
		public static Java.Lang.Integer Notifbodysize {
			// Each read makes a fresh JNI call and a new wrapper around the returned reference, so
			// an assignment made on the Java side shows up on the next read.
			get {
				if (NOTIFBODYSIZE_jfieldId == IntPtr.Zero)
					NOTIFBODYSIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOTIFBODYSIZE", "Ljava/lang/Integer;");
				return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.GetStaticObjectField (class_ref, NOTIFBODYSIZE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIFDATAEXT']"
		[Register("NOTIFDATAEXT")]
		public const string Notifdataext = ".xml";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIFDIRECTORY']"
		[Register("NOTIFDIRECTORY")]
		public const string Notifdirectory = "NOTIFICATIONS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIFEXT']"
		[Register("NOTIFEXT")]
		public const string Notifext = ".notif";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_ACTION']"
		[Register("NOTIF_ACTION")]
		public const string NotifAction = "Action";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_BKCOLOR']"
		[Register("NOTIF_BKCOLOR")]
		public const string NotifBkcolor = "BackColor";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_DATE']"
		[Register("NOTIF_DATE")]
		public const string NotifDate = "LastUpdate";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_FRCOLOR']"
		[Register("NOTIF_FRCOLOR")]
		public const string NotifFrcolor = "ForeColor";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_HEIGHT']"
		[Register("NOTIF_HEIGHT")]
		public const string NotifHeight = "Height";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_ID']"
		[Register("NOTIF_ID")]
		public const string NotifId = "Id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_PARAM1']"
		[Register("NOTIF_PARAM1")]
		public const string NotifParam1 = "SenderId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_PARAM2']"
		[Register("NOTIF_PARAM2")]
		public const string NotifParam2 = "Parameter";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_SOURCE']"
		[Register("NOTIF_SOURCE")]
		public const string NotifSource = "Creator";

		/// <summary>
		/// Cached static field ID for NOTIF_TIMEOUT, also a read-only boxed Integer fetched by
		/// object reference.
		/// </summary>
		static IntPtr NOTIF_TIMEOUT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_TIMEOUT']"
		[Register("NOTIF_TIMEOUT")]
		public static Java.Lang.Integer NotifTimeout {
			get {
				if (NOTIF_TIMEOUT_jfieldId == IntPtr.Zero)
					NOTIF_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOTIF_TIMEOUT", "Ljava/lang/Integer;");
				return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.GetStaticObjectField (class_ref, NOTIF_TIMEOUT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_TYPE']"
		[Register("NOTIF_TYPE")]
		public const string NotifType = "Type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_UPDATE']"
		[Register("NOTIF_UPDATE")]
		public const string NotifUpdate = "Notification";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_UPDATES']"
		[Register("NOTIF_UPDATES")]
		public const string NotifUpdates = "Notifications";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_VISIBLE']"
		[Register("NOTIF_VISIBLE")]
		public const string NotifVisible = "Visible";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='NOTIF_WIDTH']"
		[Register("NOTIF_WIDTH")]
		public const string NotifWidth = "Width";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='OPAQUE']"
		[Register("OPAQUE")]
		public const int Opaque = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='PAGE']"
		[Register("PAGE")]
		public const int Page = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='PDF_ARCHIVE_EXTENSION']"
		[Register("PDF_ARCHIVE_EXTENSION")]
		public const string PdfArchiveExtension = ".aprint";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='PDF_SRX_NAME']"
		[Register("PDF_SRX_NAME")]
		public const string PdfSrxName = "pdf.print";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='PICTURE']"
		[Register("PICTURE")]
		public const int Picture = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='PLAY']"
		[Register("PLAY")]
		public const int Play = 9;

		/// <summary>
		/// Although named like a constant, RGB000 is a per-instance Java int field: it is read
		/// through Handle, so each CPage object has its own value.
		/// </summary>
		static IntPtr RGB000_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='RGB000']"
		[Register("RGB000")]
		public int Rgb000 {
			// The getter and the setter share one cached ID, filled by whichever runs first.
			get {
				if (RGB000_jfieldId == IntPtr.Zero)
					RGB000_jfieldId = JNIEnv.GetFieldID (class_ref, "RGB000", "I");
				return JNIEnv.GetIntField (Handle, RGB000_jfieldId);
			}
			set {
				if (RGB000_jfieldId == IntPtr.Zero)
					RGB000_jfieldId = JNIEnv.GetFieldID (class_ref, "RGB000", "I");
				JNIEnv.SetField (Handle, RGB000_jfieldId, value);
			}
		}

		/// <summary>
		/// Same instance-field pattern as Rgb000, looked up under the exact Java name "RGB255".
		/// </summary>
		static IntPtr RGB255_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='RGB255']"
		[Register("RGB255")]
		public int Rgb255 {
			get {
				if (RGB255_jfieldId == IntPtr.Zero)
					RGB255_jfieldId = JNIEnv.GetFieldID (class_ref, "RGB255", "I");
				return JNIEnv.GetIntField (Handle, RGB255_jfieldId);
			}
			set {
				if (RGB255_jfieldId == IntPtr.Zero)
					RGB255_jfieldId = JNIEnv.GetFieldID (class_ref, "RGB255", "I");
				JNIEnv.SetField (Handle, RGB255_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='SCDR_LABEL']"
		[Register("SCDR_LABEL")]
		public const string ScdrLabel = "SCDR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='SERVICE']"
		[Register("SERVICE")]
		public const int Service = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='SFCR_LABEL']"
		[Register("SFCR_LABEL")]
		public const string SfcrLabel = "SFCR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='TEXT_PAD']"
		[Register("TEXT_PAD")]
		public const int TextPad = 4;

		/// <summary>
		/// Cached static field ID for THICKBORDERCOLOR. The property has only a getter and reads
		/// through class_ref, so it needs no CPage instance.
		/// </summary>
		static IntPtr THICKBORDERCOLOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='THICKBORDERCOLOR']"
		[Register("THICKBORDERCOLOR")]
		public static int Thickbordercolor {
			get {
				if (THICKBORDERCOLOR_jfieldId == IntPtr.Zero)
					THICKBORDERCOLOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THICKBORDERCOLOR", "I");
				// GetStaticIntField returns a primitive int, so unlike the Integer fields above
				// there is no local reference to hand over.
				return JNIEnv.GetStaticIntField (class_ref, THICKBORDERCOLOR_jfieldId);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='THICKBORDERSIZE']"
		[Register("THICKBORDERSIZE")]
		public const int Thickbordersize = 5;

		/// <summary>
		/// Cached static field ID for THINBORDERCOLOR, read through class_ref the same way as
		/// Thickbordercolor.
		/// </summary>
		static IntPtr THINBORDERCOLOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='THINBORDERCOLOR']"
		[Register("THINBORDERCOLOR")]
		public static int Thinbordercolor {
			get {
				if (THINBORDERCOLOR_jfieldId == IntPtr.Zero)
					THINBORDERCOLOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "THINBORDERCOLOR", "I");
				return JNIEnv.GetStaticIntField (class_ref, THINBORDERCOLOR_jfieldId);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='THINBORDERSIZE']"
		[Register("THINBORDERSIZE")]
		public const int Thinbordersize = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='TIMER_STEP']"
		[Register("TIMER_STEP")]
		public const int TimerStep = 150;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='TRANSPARENT']"
		[Register("TRANSPARENT")]
		public const int Transparent = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='WHITE']"
		[Register("WHITE")]
		public const int White = 16777215;

		/// <summary>
		/// Cached field ID for the instance int "WIDTH", paired with Height; both read and write
		/// the Java object directly through Handle.
		/// </summary>
		static IntPtr WIDTH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='WIDTH']"
		[Register("WIDTH")]
		public int Width {
			get {
				if (WIDTH_jfieldId == IntPtr.Zero)
					WIDTH_jfieldId = JNIEnv.GetFieldID (class_ref, "WIDTH", "I");
				return JNIEnv.GetIntField (Handle, WIDTH_jfieldId);
			}
			set {
				if (WIDTH_jfieldId == IntPtr.Zero)
					WIDTH_jfieldId = JNIEnv.GetFieldID (class_ref, "WIDTH", "I");
				JNIEnv.SetField (Handle, WIDTH_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached static field ID for "boxOffsetX". This Java field is distinct from the BOXOFFSETX
		/// constant above: field lookup is case-sensitive, so the two names resolve separately.
		/// </summary>
		static IntPtr boxOffsetX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='boxOffsetX']"
		[Register("boxOffsetX")]
		public static int BoxOffsetX {
			// Reads through class_ref, so the value is shared by every CPage and needs no
			// instance.
			get {
				if (boxOffsetX_jfieldId == IntPtr.Zero)
					boxOffsetX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "boxOffsetX", "I");
				return JNIEnv.GetStaticIntField (class_ref, boxOffsetX_jfieldId);
			}
			// Writing sets the Java static field, so every CPage instance, managed or Java-side,
			// sees the new value from then on.
			set {
				if (boxOffsetX_jfieldId == IntPtr.Zero)
					boxOffsetX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "boxOffsetX", "I");
				JNIEnv.SetStaticField (class_ref, boxOffsetX_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached static field ID for "boxOffsetY", the read-write static counterpart of
		/// BoxOffsetX, kept apart from the BOXOFFSETY constant.
		/// </summary>
		static IntPtr boxOffsetY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='boxOffsetY']"
		[Register("boxOffsetY")]
		public static int BoxOffsetY {
			get {
				if (boxOffsetY_jfieldId == IntPtr.Zero)
					boxOffsetY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "boxOffsetY", "I");
				return JNIEnv.GetStaticIntField (class_ref, boxOffsetY_jfieldId);
			}
			set {
				if (boxOffsetY_jfieldId == IntPtr.Zero)
					boxOffsetY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "boxOffsetY", "I");
				JNIEnv.SetStaticField (class_ref, boxOffsetY_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the instance int "index_init_sensible". The property is protected,
		/// so only CPage and its subclasses can reach it.
		/// </summary>
		static IntPtr index_init_sensible_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='index_init_sensible']"
		[Register("index_init_sensible")]
		protected int IndexInitSensible {
			// Reads through Handle, so each instance carries its own value.
			get {
				if (index_init_sensible_jfieldId == IntPtr.Zero)
					index_init_sensible_jfieldId = JNIEnv.GetFieldID (class_ref, "index_init_sensible", "I");
				return JNIEnv.GetIntField (Handle, index_init_sensible_jfieldId);
			}
			set {
				if (index_init_sensible_jfieldId == IntPtr.Zero)
					index_init_sensible_jfieldId = JNIEnv.GetFieldID (class_ref, "index_init_sensible", "I");
				JNIEnv.SetField (Handle, index_init_sensible_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached static field ID for "thickBorderSize". It differs from the THICKBORDERSIZE
		/// constant: this one can be changed at runtime through the setter.
		/// </summary>
		static IntPtr thickBorderSize_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='thickBorderSize']"
		[Register("thickBorderSize")]
		public static int ThickBorderSize {
			// Read through class_ref, so the value is shared by all instances.
			get {
				if (thickBorderSize_jfieldId == IntPtr.Zero)
					thickBorderSize_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thickBorderSize", "I");
				return JNIEnv.GetStaticIntField (class_ref, thickBorderSize_jfieldId);
			}
			set {
				if (thickBorderSize_jfieldId == IntPtr.Zero)
					thickBorderSize_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thickBorderSize", "I");
				JNIEnv.SetStaticField (class_ref, thickBorderSize_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached static field ID for "thickColorBorder", a read-write static, unlike the read-only
		/// THICKBORDERCOLOR.
		/// </summary>
		static IntPtr thickColorBorder_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='thickColorBorder']"
		[Register("thickColorBorder")]
		public static int ThickColorBorder {
			get {
				if (thickColorBorder_jfieldId == IntPtr.Zero)
					thickColorBorder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thickColorBorder", "I");
				return JNIEnv.GetStaticIntField (class_ref, thickColorBorder_jfieldId);
			}
			set {
				if (thickColorBorder_jfieldId == IntPtr.Zero)
					thickColorBorder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thickColorBorder", "I");
				JNIEnv.SetStaticField (class_ref, thickColorBorder_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached static field ID for "thinBorderSize", the writable runtime counterpart of the
		/// THINBORDERSIZE constant.
		/// </summary>
		static IntPtr thinBorderSize_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='thinBorderSize']"
		[Register("thinBorderSize")]
		public static int ThinBorderSize {
			get {
				if (thinBorderSize_jfieldId == IntPtr.Zero)
					thinBorderSize_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thinBorderSize", "I");
				return JNIEnv.GetStaticIntField (class_ref, thinBorderSize_jfieldId);
			}
			set {
				if (thinBorderSize_jfieldId == IntPtr.Zero)
					thinBorderSize_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thinBorderSize", "I");
				JNIEnv.SetStaticField (class_ref, thinBorderSize_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached static field ID for "thinColorBorder", a read-write static, unlike the
		/// getter-only Thinbordercolor.
		/// </summary>
		static IntPtr thinColorBorder_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CPage']/field[@name='thinColorBorder']"
		[Register("thinColorBorder")]
		public static int ThinColorBorder {
			get {
				if (thinColorBorder_jfieldId == IntPtr.Zero)
					thinColorBorder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thinColorBorder", "I");
				return JNIEnv.GetStaticIntField (class_ref, thinColorBorder_jfieldId);
			}
			set {
				if (thinColorBorder_jfieldId == IntPtr.Zero)
					thinColorBorder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "thinColorBorder", "I");
				JNIEnv.SetStaticField (class_ref, thinColorBorder_jfieldId, value);
			}
		}

		/// <summary>
		/// Holds the Java class reference once resolved; class_ref passes it by ref so FindClass
		/// can fill it on first use and reuse it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every field, method and constructor lookup in this class resolves through this property,
		/// so the class name string must match the Java class named in the Register attribute.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CPage", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class used for non-virtual calls; every virtual member below passes it
		/// when the caller is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each virtual member: equal means the object is exactly CPage
		/// and a normal virtual Java call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CPage); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// javaReference or leaves it to the caller.
		/// </summary>
		protected CPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the Java constructor taking one int, filled on the first plain CPage
		/// construction.
		/// </summary>
		static IntPtr id_ctor_I;

		/// <summary>
		/// Calls the base with IntPtr.Zero so no Java object exists yet; the body then creates one
		/// and attaches it as Handle.
		/// </summary>
		[Register(".ctor", "(I)V", "")]
		public unsafe CPage (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle can already be set when the object is being activated for a Java instance
			// that exists; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The one int argument goes into a JValue array on the stack; new CPage(5) puts 5 in
			// args[0], matching the "(I)V" signature.
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0);
			// For a managed subclass the Java peer must be of the subclass's Java type, so
			// creation goes by GetType() and the signature instead of CPage's cached constructor
			// ID, then returns early.
			if (GetType () != typeof (CPage)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(I)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(I)V", args);
				return;
			}

			// Only the exact CPage path uses the cached ID; it is looked up once against
			// class_ref.
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			// StartCreateInstance allocates the Java object and SetHandle takes ownership of its
			// local reference; FinishCreateInstance then runs the Java constructor on that object,
			// so the two calls must stay in this order.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_I, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of GetDrawDuration; it is built only once no
		/// matter how many subclasses use it.
		/// </summary>
		static Delegate cb_GetDrawDuration;
		/// <summary>
		/// Named in the Register attribute on DrawDuration, so the runtime calls it when a managed
		/// subclass overrides that property and Java must be able to reach the override.
		/// </summary>
		static Delegate GetGetDrawDurationHandler ()
		{
			if (cb_GetDrawDuration == null)
				cb_GetDrawDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDrawDuration));
			return cb_GetDrawDuration;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper for native__this without taking
		/// ownership of the reference, then reads the virtual DrawDuration, so a subclass override
		/// supplies the value.
		/// </summary>
		static int n_GetDrawDuration (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DrawDuration;
		}

		static IntPtr id_GetDrawDuration;
		/// <summary>
		/// Maps to the Java method GetDrawDuration with signature "()I", so the result is a plain
		/// int.
		/// </summary>
		public virtual int DrawDuration {
			[Register("GetDrawDuration", "()I", "GetGetDrawDurationHandler")]
			get {
				if (id_GetDrawDuration == IntPtr.Zero)
					id_GetDrawDuration = JNIEnv.GetMethodID (class_ref, "GetDrawDuration", "()I");
				// When the object is exactly CPage a virtual call is safe. For a subclass, a
				// virtual call would reach the Java peer, which forwards back into the managed
				// override and loops if that override calls base.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetDrawDuration);
				// The non-virtual call runs CPage's own Java implementation, which is what
				// base.DrawDuration means in a subclass.
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetDrawDuration", "()I"));
			}
		}

		/// <summary>
		/// Cached delegate routing Java calls of GetHandler into a managed override.
		/// </summary>
		static Delegate cb_GetHandler;
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_GetHandler == null)
				cb_GetHandler = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHandler));
			return cb_GetHandler;
		}

		/// <summary>
		/// The managed result goes back to Java as a new local reference from ToLocalJniHandle,
		/// which the Java caller then owns.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Handler);
		}

		static IntPtr id_GetHandler;
		/// <summary>
		/// Maps to the Java method GetHandler returning a com/torvodor/whisplib/CHandler object.
		/// </summary>
		public virtual CHandler Handler {
			[Register("GetHandler", "()Lcom/torvodor/whisplib/CHandler;", "GetGetHandlerHandler")]
			get {
				if (id_GetHandler == IntPtr.Zero)
					id_GetHandler = JNIEnv.GetMethodID (class_ref, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;");
				// The returned local reference is handed to the CHandler wrapper with
				// TransferLocalRef, so no extra release is needed here.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<CHandler> (JNIEnv.CallObjectMethod (Handle, id_GetHandler), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<CHandler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of IsLinkUnderlined; the marshalling delegate takes the
		/// environment and this pointer and returns a boolean.
		/// </summary>
		static Delegate cb_IsLinkUnderlined;
		static Delegate GetIsLinkUnderlinedHandler ()
		{
			if (cb_IsLinkUnderlined == null)
				cb_IsLinkUnderlined = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsLinkUnderlined));
			return cb_IsLinkUnderlined;
		}

		static bool n_IsLinkUnderlined (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsLinkUnderlined;
		}

		static IntPtr id_IsLinkUnderlined;
		public virtual bool IsLinkUnderlined {
			// Java signature "()Z" returns a boolean, so CallBooleanMethod maps it straight to a
			// C# bool.
			[Register("IsLinkUnderlined", "()Z", "GetIsLinkUnderlinedHandler")]
			get {
				if (id_IsLinkUnderlined == IntPtr.Zero)
					id_IsLinkUnderlined = JNIEnv.GetMethodID (class_ref, "IsLinkUnderlined", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_IsLinkUnderlined);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "IsLinkUnderlined", "()Z"));
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of GetLFCR, shaped like the DrawDuration one: no
		/// arguments, int result.
		/// </summary>
		static Delegate cb_GetLFCR;
		static Delegate GetGetLFCRHandler ()
		{
			if (cb_GetLFCR == null)
				cb_GetLFCR = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLFCR));
			return cb_GetLFCR;
		}

		static int n_GetLFCR (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LFCR;
		}

		static IntPtr id_GetLFCR;
		/// <summary>
		/// Reads the Java getter GetLFCR; the same virtual and non-virtual split as DrawDuration
		/// applies.
		/// </summary>
		public virtual int LFCR {
			[Register("GetLFCR", "()I", "GetGetLFCRHandler")]
			get {
				if (id_GetLFCR == IntPtr.Zero)
					id_GetLFCR = JNIEnv.GetMethodID (class_ref, "GetLFCR", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetLFCR);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetLFCR", "()I"));
			}
		}

		static Delegate cb_GetSBCR;
		static Delegate GetGetSBCRHandler ()
		{
			if (cb_GetSBCR == null)
				cb_GetSBCR = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetSBCR));
			return cb_GetSBCR;
		}

		static int n_GetSBCR (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SBCR;
		}

		static IntPtr id_GetSBCR;
		/// <summary>
		/// Reads the Java getter GetSBCR, returning an int by the same dispatch rule as the other
		/// getters.
		/// </summary>
		public virtual int SBCR {
			[Register("GetSBCR", "()I", "GetGetSBCRHandler")]
			get {
				if (id_GetSBCR == IntPtr.Zero)
					id_GetSBCR = JNIEnv.GetMethodID (class_ref, "GetSBCR", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetSBCR);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetSBCR", "()I"));
			}
		}

		static Delegate cb_GetSFCR;
		static Delegate GetGetSFCRHandler ()
		{
			if (cb_GetSFCR == null)
				cb_GetSFCR = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetSFCR));
			return cb_GetSFCR;
		}

		static int n_GetSFCR (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SFCR;
		}

		static IntPtr id_GetSFCR;
		/// <summary>
		/// Reads the Java getter GetSFCR, returning an int by the same dispatch rule as the other
		/// getters.
		/// </summary>
		public virtual int SFCR {
			[Register("GetSFCR", "()I", "GetGetSFCRHandler")]
			get {
				if (id_GetSFCR == IntPtr.Zero)
					id_GetSFCR = JNIEnv.GetMethodID (class_ref, "GetSFCR", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetSFCR);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetSFCR", "()I"));
			}
		}

		static Delegate cb_GetType;
		static Delegate GetGetTypeHandler ()
		{
			if (cb_GetType == null)
				cb_GetType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetType));
			return cb_GetType;
		}

		/// <summary>
		/// Reads the Type property of the managed instance, not object.GetType(); the names differ
		/// only because the Java method is called GetType.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type;
		}

		static IntPtr id_GetType;
		/// <summary>
		/// Inside this getter, GetType() is the CLR type check used for dispatch, while the Java
		/// method it calls is also named "GetType"; the two must not be confused when editing.
		/// </summary>
		public virtual int Type {
			[Register("GetType", "()I", "GetGetTypeHandler")]
			get {
				if (id_GetType == IntPtr.Zero)
					id_GetType = JNIEnv.GetMethodID (class_ref, "GetType", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetType);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetType", "()I"));
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of ActionASR, which take one Java string and return an
		/// object.
		/// </summary>
		static Delegate cb_ActionASR_Ljava_lang_String_;
		static Delegate GetActionASR_Ljava_lang_String_Handler ()
		{
			if (cb_ActionASR_Ljava_lang_String_ == null)
				cb_ActionASR_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ActionASR_Ljava_lang_String_));
			return cb_ActionASR_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied into a managed string without taking ownership; the
		/// managed result goes back as a new local reference.
		/// </summary>
		static IntPtr n_ActionASR_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var instance = global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.ActionASR (p0));
		}

		static IntPtr id_ActionASR_Ljava_lang_String_;
		[Register("ActionASR", "(Ljava/lang/String;)Lcom/torvodor/whisplib/Action;", "GetActionASR_Ljava_lang_String_Handler")]
		public virtual unsafe Action ActionASR (string p0)
		{
			if (id_ActionASR_Ljava_lang_String_ == IntPtr.Zero)
				id_ActionASR_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ActionASR", "(Ljava/lang/String;)Lcom/torvodor/whisplib/Action;");
			// Converts p0 into a new Java string local reference; the finally block frees it on
			// every path, including when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_p0);
				Action result;
				// The Action result's local reference goes to its wrapper with TransferLocalRef;
				// the choice of virtual or non-virtual call follows the same rule as the getters.
				if (GetType () == ThresholdType)
					result = global::Java.Lang.Object.GetObject<Action> (JNIEnv.CallObjectMethod (Handle, id_ActionASR_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
				else
					result = global::Java.Lang.Object.GetObject<Action> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ActionASR", "(Ljava/lang/String;)Lcom/torvodor/whisplib/Action;"), args), JniHandleOwnership.TransferLocalRef);
				return result;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of DeleteAllObject, a method with no arguments and no
		/// result.
		/// </summary>
		static Delegate cb_DeleteAllObject;
		static Delegate GetDeleteAllObjectHandler ()
		{
			if (cb_DeleteAllObject == null)
				cb_DeleteAllObject = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_DeleteAllObject));
			return cb_DeleteAllObject;
		}

		/// <summary>
		/// Forwards a Java call to the managed virtual DeleteAllObject so a subclass override runs.
		/// </summary>
		static void n_DeleteAllObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeleteAllObject ();
		}

		static IntPtr id_DeleteAllObject;
		[Register("DeleteAllObject", "()V", "GetDeleteAllObjectHandler")]
		public virtual void DeleteAllObject ()
		{
			if (id_DeleteAllObject == IntPtr.Zero)
				id_DeleteAllObject = JNIEnv.GetMethodID (class_ref, "DeleteAllObject", "()V");
			// A void call needs no result handling, so after the virtual path the method returns
			// at once to skip the non-virtual call.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_DeleteAllObject);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DeleteAllObject", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls of PageLoaded, another no-argument void method.
		/// </summary>
		static Delegate cb_PageLoaded;
		static Delegate GetPageLoadedHandler ()
		{
			if (cb_PageLoaded == null)
				cb_PageLoaded = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_PageLoaded));
			return cb_PageLoaded;
		}

		static void n_PageLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PageLoaded ();
		}

		static IntPtr id_PageLoaded;
		[Register("PageLoaded", "()V", "GetPageLoadedHandler")]
		public virtual void PageLoaded ()
		{
			if (id_PageLoaded == IntPtr.Zero)
				id_PageLoaded = JNIEnv.GetMethodID (class_ref, "PageLoaded", "()V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_PageLoaded);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "PageLoaded", "()V"));
		}

		/// <summary>
		/// Cached static method ID for RGB. The method is static and has no handler, so Java never
		/// calls back into managed code for it and subclasses cannot override it.
		/// </summary>
		static IntPtr id_RGB_III;
		[Register("RGB", "(III)I", "")]
		public static unsafe int RGB (int p0, int p1, int p2)
		{
			if (id_RGB_III == IntPtr.Zero)
				id_RGB_III = JNIEnv.GetStaticMethodID (class_ref, "RGB", "(III)I");
			// The three ints fill args in order: RGB(1, 2, 3) puts 1, 2 and 3 in args[0], args[1]
			// and args[2], matching "(III)I".
			JValue* args = stackalloc JValue [3];
			args [0] = new JValue (p0);
			args [1] = new JValue (p1);
			args [2] = new JValue (p2);
			// Called on class_ref with no instance, so it works before any CPage exists.
			return JNIEnv.CallStaticIntMethod (class_ref, id_RGB_III, args);
		}

		/// <summary>
		/// Cached delegate for Java calls of ReadObject, which take a string and two ints and
		/// return nothing.
		/// </summary>
		static Delegate cb_ReadObject_Ljava_lang_String_II;
		static Delegate GetReadObject_Ljava_lang_String_IIHandler ()
		{
			if (cb_ReadObject_Ljava_lang_String_II == null)
				cb_ReadObject_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLII_V (n_ReadObject_Ljava_lang_String_II));
			return cb_ReadObject_Ljava_lang_String_II;
		}

		/// <summary>
		/// The Java string is copied into managed p0 without owning it, while the two ints pass
		/// through unchanged.
		/// </summary>
		static void n_ReadObject_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var instance = global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			instance.ReadObject (p0, p1, p2);
		}

		static IntPtr id_ReadObject_Ljava_lang_String_II;
		[Register("ReadObject", "(Ljava/lang/String;II)V", "GetReadObject_Ljava_lang_String_IIHandler")]
		public virtual unsafe void ReadObject (string p0, int p1, int p2)
		{
			if (id_ReadObject_Ljava_lang_String_II == IntPtr.Zero)
				id_ReadObject_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "ReadObject", "(Ljava/lang/String;II)V");
			// The Java string made from p0 is freed in the finally block whether the call returns
			// normally, returns early or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [3];
				// Argument order must follow "(Ljava/lang/String;II)V": the string reference
				// first, then p1 and p2.
				args [0] = new JValue (native_p0);
				args [1] = new JValue (p1);
				args [2] = new JValue (p2);
				// On the exact-CPage path the early return still runs the finally block, so the
				// string is freed on both paths.
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_ReadObject_Ljava_lang_String_II, args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadObject", "(Ljava/lang/String;II)V"), args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of ReadParam, which take a string and return a string.
		/// </summary>
		static Delegate cb_ReadParam_Ljava_lang_String_;
		static Delegate GetReadParam_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_Ljava_lang_String_ == null)
				cb_ReadParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ReadParam_Ljava_lang_String_));
			return cb_ReadParam_Ljava_lang_String_;
		}

		static IntPtr n_ReadParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var instance = global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed override's result is turned into a new Java string local reference,
			// which the Java caller receives.
			return JNIEnv.NewString (instance.ReadParam (p0));
		}

		static IntPtr id_ReadParam_Ljava_lang_String_;
		[Register("ReadParam", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadParam_Ljava_lang_String_Handler")]
		public virtual unsafe string ReadParam (string p0)
		{
			if (id_ReadParam_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam", "(Ljava/lang/String;)Ljava/lang/String;");
			// Converts the key into a Java string before the call; the finally block frees it
			// after the result is read.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_p0);
				string result;
				// The returned Java string is copied to a managed string, and TransferLocalRef
				// lets GetString release its local reference.
				if (GetType () == ThresholdType)
					result = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_ReadParam_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
				else
					result = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam", "(Ljava/lang/String;)Ljava/lang/String;"), args), JniHandleOwnership.TransferLocalRef);
				return result;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of StartTotalDrawDuration, a no-argument void method.
		/// </summary>
		static Delegate cb_StartTotalDrawDuration;
		static Delegate GetStartTotalDrawDurationHandler ()
		{
			if (cb_StartTotalDrawDuration == null)
				cb_StartTotalDrawDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StartTotalDrawDuration));
			return cb_StartTotalDrawDuration;
		}

		static void n_StartTotalDrawDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartTotalDrawDuration ();
		}

		static IntPtr id_StartTotalDrawDuration;
		[Register("StartTotalDrawDuration", "()V", "GetStartTotalDrawDurationHandler")]
		public virtual void StartTotalDrawDuration ()
		{
			if (id_StartTotalDrawDuration == IntPtr.Zero)
				id_StartTotalDrawDuration = JNIEnv.GetMethodID (class_ref, "StartTotalDrawDuration", "()V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_StartTotalDrawDuration);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "StartTotalDrawDuration", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls of TotalDrawDuration, a no-argument method that returns
		/// an int.
		/// </summary>
		static Delegate cb_TotalDrawDuration;
		static Delegate GetTotalDrawDurationHandler ()
		{
			if (cb_TotalDrawDuration == null)
				cb_TotalDrawDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_TotalDrawDuration));
			return cb_TotalDrawDuration;
		}

		static int n_TotalDrawDuration (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TotalDrawDuration ();
		}

		static IntPtr id_TotalDrawDuration;
		[Register("TotalDrawDuration", "()I", "GetTotalDrawDurationHandler")]
		public virtual int TotalDrawDuration ()
		{
			if (id_TotalDrawDuration == IntPtr.Zero)
				id_TotalDrawDuration = JNIEnv.GetMethodID (class_ref, "TotalDrawDuration", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_TotalDrawDuration);
			return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "TotalDrawDuration", "()I"));
		}

		/// <summary>
		/// Cached delegate for Java calls of buildTreeView, which take three objects, five ints, a
		/// boolean and an int and return an int.
		/// </summary>
		static Delegate cb_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI;
		static Delegate GetBuildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZIHandler ()
		{
			if (cb_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI == null)
				cb_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLIIIIIZI_I (n_BuildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI));
			return cb_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI;
		}

		/// <summary>
		/// Each of the three object arguments is wrapped without taking ownership, since the Java
		/// caller still owns those references; the primitives pass through as they are.
		/// </summary>
		static int n_BuildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4, int p5, int p6, int p7, bool p8, int p9)
		{
			var instance = global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<VLoad> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual BuildTreeView so a subclass override handles the Java call; its
			// int result goes straight back to Java.
			return instance.BuildTreeView (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
		}

		static IntPtr id_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI;
		[Register("buildTreeView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Lcom/torvodor/whisplib/VLoad;IIIIIZI)I", "GetBuildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZIHandler")]
		public virtual unsafe int BuildTreeView (global::Android.Content.Context p0, global::Android.Widget.RelativeLayout p1, VLoad p2, int p3, int p4, int p5, int p6, int p7, bool p8, int p9)
		{
			if (id_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI == IntPtr.Zero)
				id_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI = JNIEnv.GetMethodID (class_ref, "buildTreeView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Lcom/torvodor/whisplib/VLoad;IIIIIZI)I");
			// Ten JValue slots, one for each parameter in signature order: Context,
			// RelativeLayout, VLoad, five ints, a boolean, then the last int.
			JValue* args = stackalloc JValue [10];
			// The object arguments go in by their Java handles; the wrappers are not copied, so
			// they must stay alive until the call ends.
			args [0] = new JValue (p0);
			args [1] = new JValue (p1);
			args [2] = new JValue (p2);
			args [3] = new JValue (p3);
			args [4] = new JValue (p4);
			args [5] = new JValue (p5);
			args [6] = new JValue (p6);
			args [7] = new JValue (p7);
			// The bool p8 fills the "Z" slot between the five ints and the last int; moving it
			// would break the signature match.
			args [8] = new JValue (p8);
			args [9] = new JValue (p9);
			int result;
			if (GetType () == ThresholdType)
				result = JNIEnv.CallIntMethod (Handle, id_buildTreeView_Landroid_content_Context_Landroid_widget_RelativeLayout_Lcom_torvodor_whisplib_VLoad_IIIIIZI, args);
			else
				result = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "buildTreeView", "(Landroid/content/Context;Landroid/widget/RelativeLayout;Lcom/torvodor/whisplib/VLoad;IIIIIZI)I"), args);
			// KeepAlive keeps p0, p1 and p2 reachable until after the Java call, so the collector
			// cannot finalize them and drop the handles stored in args while Java still uses them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return result;
		}

		/// <summary>
		/// Cached delegate for Java calls of getTabObject, which return an array of CElement.
		/// </summary>
		static Delegate cb_getTabObject;
		static Delegate GetGetTabObjectHandler ()
		{
			if (cb_getTabObject == null)
				cb_getTabObject = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTabObject));
			return cb_getTabObject;
		}

		static IntPtr n_GetTabObject (IntPtr jnienv, IntPtr native__this)
		{
			// The managed array from the override is copied into a new Java array, and that local
			// reference goes back to the Java caller.
			return JNIEnv.NewArray<CElement> (global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTabObject ());
		}

		static IntPtr id_getTabObject;
		[Register("getTabObject", "()[Lcom/torvodor/whisplib/CElement;", "GetGetTabObjectHandler")]
		public virtual CElement[] GetTabObject ()
		{
			if (id_getTabObject == IntPtr.Zero)
				id_getTabObject = JNIEnv.GetMethodID (class_ref, "getTabObject", "()[Lcom/torvodor/whisplib/CElement;");
			if (GetType () == ThresholdType)
				return (CElement[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getTabObject), JniHandleOwnership.TransferLocalRef, typeof (CElement));
			return (CElement[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTabObject", "()[Lcom/torvodor/whisplib/CElement;")), JniHandleOwnership.TransferLocalRef, typeof (CElement));
		}

		/// <summary>
		/// Cached delegate for Java calls of setTabObject, which pass a CElement array and expect
		/// nothing back.
		/// </summary>
		static Delegate cb_setTabObject_arrayLcom_torvodor_whisplib_CElement_;
		static Delegate GetSetTabObject_arrayLcom_torvodor_whisplib_CElement_Handler ()
		{
			if (cb_setTabObject_arrayLcom_torvodor_whisplib_CElement_ == null)
				cb_setTabObject_arrayLcom_torvodor_whisplib_CElement_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTabObject_arrayLcom_torvodor_whisplib_CElement_));
			return cb_setTabObject_arrayLcom_torvodor_whisplib_CElement_;
		}

		static void n_SetTabObject_arrayLcom_torvodor_whisplib_CElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var instance = global::Java.Lang.Object.GetObject<CPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed copy of the incoming Java array; without owning it, the original
			// Java array stays valid for the copy-back below.
			var p0 = (CElement[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (CElement));
			instance.SetTabObject (p0);
			// After the override runs, its changes to the managed elements are written back into
			// the caller's Java array; a null array skips this step.
			if (p0 != null)
				JNIEnv.CopyArray<CElement> (p0, native_p0);
		}

		static IntPtr id_setTabObject_arrayLcom_torvodor_whisplib_CElement_;
		[Register("setTabObject", "([Lcom/torvodor/whisplib/CElement;)V", "GetSetTabObject_arrayLcom_torvodor_whisplib_CElement_Handler")]
		public virtual unsafe void SetTabObject (CElement[] p0)
		{
			if (id_setTabObject_arrayLcom_torvodor_whisplib_CElement_ == IntPtr.Zero)
				id_setTabObject_arrayLcom_torvodor_whisplib_CElement_ = JNIEnv.GetMethodID (class_ref, "setTabObject", "([Lcom/torvodor/whisplib/CElement;)V");
			// Creates a Java array with the elements of p0 to pass as the single argument.
			IntPtr native_p0 = JNIEnv.NewArray<CElement> (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod (Handle, id_setTabObject_arrayLcom_torvodor_whisplib_CElement_, args);
					return;
				}
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTabObject", "([Lcom/torvodor/whisplib/CElement;)V"), args);
			} finally {
				// After the call, any element the Java code replaced is copied back into p0, then
				// the Java array reference is freed; when p0 is null nothing is copied back.
				if (p0 != null) {
					JNIEnv.CopyArray<CElement> (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}
	}
}
