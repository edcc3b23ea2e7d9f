/*
 * Exposes the Java class com/torvodor/whisplib/talledor and its inner class MyLocationListener to
 * .NET by forwarding every member through JNI. Each Java field becomes a property. Its getter and
 * setter look up a field ID on first use, cache it in a static IntPtr, and then read or write
 * either the class itself (static fields) or the Java object behind Handle (instance fields).
 * Methods work the same way with cached method IDs. Those with a connector name also get a static
 * delegate and an n_ entry point, so calls made from Java land on a .NET override, while the base
 * wrapper calls Java non-virtually for subclasses so the call does not loop back. All lookups
 * start from class_ref, which resolves the Java class once and keeps it in java_class_handle, and
 * instance members need an object constructed with a live Java peer.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/talledor", DoNotGenerateAcw=true)]
	public class Talledor : global::Java.Lang.Object, global::Android.Locations.ILocationListener, global::Android.Speech.Tts.TextToSpeech.IOnInitListener {

		/// <summary>
		/// Cached JNI ID of the static String field ApplicationName, shared by the getter and the
		/// setter below. It stays IntPtr.Zero until one of them runs and then holds the ID for the
		/// rest of the process, so the search by name and descriptor happens once rather than on
		/// every access.
		/// </summary>
		static IntPtr ApplicationName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='ApplicationName']"
		[Register ("ApplicationName")]
		public static string ApplicationName {
			// Each read goes to the Java class. Only the ID is cached, never the value, so a
			// change made on the Java side is seen on the very next read.
			get {
				// The zero test makes the lookup lazy. The Java class is resolved through
				// class_ref and searched for the field only when a caller first touches this
				// property. A name or descriptor that does not match the Java field therefore
				// fails at first access, not when the .NET type loads.
				if (ApplicationName_jfieldId == IntPtr.Zero)
					ApplicationName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ApplicationName", "Ljava/lang/String;");
				// GetStaticObjectField returns a local reference to the Java string.
				// TransferLocalRef hands that reference to GetString, which copies the characters
				// into a .NET string and releases the reference, so the getter leaves nothing in
				// the thread's local reference table.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, ApplicationName_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			// The write goes to the static field of the Java class, so the new value is seen by
			// every Talledor object and by any Java code that reads ApplicationName.
			set {
				// The setter repeats the lazy lookup because it may be the first accessor ever
				// used. Whichever accessor runs first fills the shared ID, and the other reuses
				// it.
				if (ApplicationName_jfieldId == IntPtr.Zero)
					ApplicationName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ApplicationName", "Ljava/lang/String;");
				// NewString copies value into a new Java string and returns a local reference that
				// this setter owns and must release.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try block makes sure the reference is released below even when
				// SetStaticField throws.
				try {
					// Once stored, the Java field holds its own reference to the string, so
					// deleting the local reference afterwards neither clears nor invalidates the
					// field.
					JNIEnv.SetStaticField (class_ref, ApplicationName_jfieldId, native_value);
				} finally {
					// Local references accumulate until the native frame that created them
					// returns. On a thread that sets properties in a loop, skipping this delete
					// would keep filling the local reference table, so the release comes right
					// after the store and each call leaves no reference behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static String field AuthMode. A field ID identifies one field of one
		/// class, so each property keeps its own slot, and reusing another property's ID would read
		/// or write the wrong field.
		/// </summary>
		static IntPtr AuthMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='AuthMode']"
		[Register ("AuthMode")]
		public static string AuthMode {
			// A read here and a later write through the setter are two separate JNI calls with no
			// lock between them, so Java code can change AuthMode in between.
			get {
				if (AuthMode_jfieldId == IntPtr.Zero)
					AuthMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AuthMode", "Ljava/lang/String;");
				// The same ownership rule as in ApplicationName applies: the local reference from
				// the field read passes to GetString, which releases it.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, AuthMode_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AuthMode_jfieldId == IntPtr.Zero)
					AuthMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AuthMode", "Ljava/lang/String;");
				// The field receives a Java copy of value, so assigning the .NET variable again
				// later does not change what Java sees.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, AuthMode_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean field BearerConnected. "Z" is the JNI descriptor for a
		/// Java boolean. A primitive field needs no reference handling, which is why these
		/// accessors have no try/finally.
		/// </summary>
		static IntPtr BearerConnected_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='BearerConnected']"
		[Register ("BearerConnected")]
		public static bool BearerConnected {
			get {
				if (BearerConnected_jfieldId == IntPtr.Zero)
					BearerConnected_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BearerConnected", "Z");
				// GetStaticBooleanField turns the Java boolean directly into a .NET bool, with no
				// wrapper or reference involved.
				return JNIEnv.GetStaticBooleanField (class_ref, BearerConnected_jfieldId);
			}
			set {
				if (BearerConnected_jfieldId == IntPtr.Zero)
					BearerConnected_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BearerConnected", "Z");
				// The bool overload of SetStaticField is chosen from the type of value, and it has
				// to agree with the "Z" descriptor used for the lookup.
				JNIEnv.SetStaticField (class_ref, BearerConnected_jfieldId, value);
			}
		}

		/// <summary>
		/// This is an instance field. The ID is resolved against the class, but reads and writes go
		/// through Handle, so each Talledor object has its own value and needs a live Java object.
		/// </summary>
		static IntPtr CacheVersion_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='CacheVersion']"
		[Register ("CacheVersion")]
		public string CacheVersion {
			// Unlike the static properties, each access here uses this wrapper's Handle, so it
			// only works on a Talledor that is bound to a Java object.
			get {
				// GetFieldID is used instead of GetStaticFieldID. The ID is still looked up once
				// on class_ref and then serves CacheVersion in any Talledor object.
				if (CacheVersion_jfieldId == IntPtr.Zero)
					CacheVersion_jfieldId = JNIEnv.GetFieldID (class_ref, "CacheVersion", "Ljava/lang/String;");
				// GetObjectField reads from the Java object behind Handle. The local reference it
				// returns is transferred to GetString, as in the static getters.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, CacheVersion_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CacheVersion_jfieldId == IntPtr.Zero)
					CacheVersion_jfieldId = JNIEnv.GetFieldID (class_ref, "CacheVersion", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// SetField writes into this object's Java peer only, and other Talledor
					// objects keep their own CacheVersion.
					JNIEnv.SetField (Handle, CacheVersion_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static String field DescriptionApplicationName. The property works
		/// exactly like ApplicationName, and its .NET name matches the Java name.
		/// </summary>
		static IntPtr DescriptionApplicationName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='DescriptionApplicationName']"
		[Register ("DescriptionApplicationName")]
		public static string DescriptionApplicationName {
			get {
				if (DescriptionApplicationName_jfieldId == IntPtr.Zero)
					DescriptionApplicationName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DescriptionApplicationName", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, DescriptionApplicationName_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DescriptionApplicationName_jfieldId == IntPtr.Zero)
					DescriptionApplicationName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DescriptionApplicationName", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, DescriptionApplicationName_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static String field Directory. Inside this class the simple name
		/// Directory resolves to this property, so code here that means a type of that name has to
		/// write it out in full.
		/// </summary>
		static IntPtr Directory_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='Directory']"
		[Register ("Directory")]
		public static string Directory {
			get {
				if (Directory_jfieldId == IntPtr.Zero)
					Directory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Directory", "Ljava/lang/String;");
				// Returns whatever Java last stored. The getter neither trims nor validates the
				// value.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, Directory_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Directory_jfieldId == IntPtr.Zero)
					Directory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Directory", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, Directory_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static int field Fond_ecran. The .NET property is named FondEcran, but
		/// the Register attribute and this lookup both use the Java spelling Fond_ecran. Renaming
		/// the .NET property does no harm, but changing either string breaks the binding. "I" is
		/// the JNI descriptor for a Java int.
		/// </summary>
		static IntPtr Fond_ecran_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='Fond_ecran']"
		[Register ("Fond_ecran")]
		public static int FondEcran {
			get {
				if (Fond_ecran_jfieldId == IntPtr.Zero)
					Fond_ecran_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Fond_ecran", "I");
				// A Java int and a .NET int are both 32-bit signed, so the value passes through
				// unchanged; for example, -1 stays -1 and 2147483647 stays 2147483647.
				return JNIEnv.GetStaticIntField (class_ref, Fond_ecran_jfieldId);
			}
			set {
				if (Fond_ecran_jfieldId == IntPtr.Zero)
					Fond_ecran_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Fond_ecran", "I");
				// The int overload of SetStaticField matches the "I" descriptor used in the
				// lookup.
				JNIEnv.SetStaticField (class_ref, Fond_ecran_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean field IncomingCall. It is read and written on the class,
		/// so one value serves the whole process.
		/// </summary>
		static IntPtr IncomingCall_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='IncomingCall']"
		[Register ("IncomingCall")]
		public static bool IncomingCall {
			get {
				if (IncomingCall_jfieldId == IntPtr.Zero)
					IncomingCall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IncomingCall", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, IncomingCall_jfieldId);
			}
			set {
				if (IncomingCall_jfieldId == IntPtr.Zero)
					IncomingCall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IncomingCall", "Z");
				JNIEnv.SetStaticField (class_ref, IncomingCall_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static field InvalidateHandler, whose descriptor names the Java type
		/// android.os.Handler. Unlike the boolean and int fields, object fields need reference
		/// handling in both directions.
		/// </summary>
		static IntPtr InvalidateHandler_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='InvalidateHandler']"
		[Register ("InvalidateHandler")]
		public static global::Android.OS.Handler InvalidateHandler {
			get {
				if (InvalidateHandler_jfieldId == IntPtr.Zero)
					InvalidateHandler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InvalidateHandler", "Landroid/os/Handler;");
				// GetObject wraps the returned Java object as an Android.OS.Handler. Through
				// TransferLocalRef it takes over the local reference from the field read instead
				// of leaving it to the caller.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.GetStaticObjectField (class_ref, InvalidateHandler_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (InvalidateHandler_jfieldId == IntPtr.Zero)
					InvalidateHandler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InvalidateHandler", "Landroid/os/Handler;");
				// ToLocalJniHandle makes a new local reference to value's Java object, separate
				// from the reference the wrapper keeps, so deleting it in finally leaves value
				// usable.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, InvalidateHandler_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the instance String field LastAddrConnection. Reads and writes go through
		/// Handle, so each Talledor carries its own string.
		/// </summary>
		static IntPtr LastAddrConnection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='LastAddrConnection']"
		[Register ("LastAddrConnection")]
		public string LastAddrConnection {
			get {
				if (LastAddrConnection_jfieldId == IntPtr.Zero)
					LastAddrConnection_jfieldId = JNIEnv.GetFieldID (class_ref, "LastAddrConnection", "Ljava/lang/String;");
				// Reads this object's field only, so two Talledor objects can return different
				// values.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, LastAddrConnection_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LastAddrConnection_jfieldId == IntPtr.Zero)
					LastAddrConnection_jfieldId = JNIEnv.GetFieldID (class_ref, "LastAddrConnection", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The write reaches this Java object alone.
					JNIEnv.SetField (Handle, LastAddrConnection_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is an instance boolean, one per Talledor object.
		/// </summary>
		static IntPtr LastConnectionMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='LastConnectionMode']"
		[Register ("LastConnectionMode")]
		public bool LastConnectionMode {
			// Needs a bound Java object, because the value lives in that object and not in the
			// class.
			get {
				if (LastConnectionMode_jfieldId == IntPtr.Zero)
					LastConnectionMode_jfieldId = JNIEnv.GetFieldID (class_ref, "LastConnectionMode", "Z");
				// GetBooleanField takes Handle as its target, which is what makes this field per
				// object.
				return JNIEnv.GetBooleanField (Handle, LastConnectionMode_jfieldId);
			}
			set {
				if (LastConnectionMode_jfieldId == IntPtr.Zero)
					LastConnectionMode_jfieldId = JNIEnv.GetFieldID (class_ref, "LastConnectionMode", "Z");
				// SetField with a bool writes the boolean slot described by "Z" in this object.
				JNIEnv.SetField (Handle, LastConnectionMode_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the instance String field LastOpenedOfflineService. It works like
		/// CacheVersion: the lookup uses class_ref and each access uses Handle.
		/// </summary>
		static IntPtr LastOpenedOfflineService_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='LastOpenedOfflineService']"
		[Register ("LastOpenedOfflineService")]
		public string LastOpenedOfflineService {
			get {
				if (LastOpenedOfflineService_jfieldId == IntPtr.Zero)
					LastOpenedOfflineService_jfieldId = JNIEnv.GetFieldID (class_ref, "LastOpenedOfflineService", "Ljava/lang/String;");
				// The string is copied out of the Java object on every call. A .NET string kept
				// from an earlier read does not follow later changes on the Java side.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, LastOpenedOfflineService_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LastOpenedOfflineService_jfieldId == IntPtr.Zero)
					LastOpenedOfflineService_jfieldId = JNIEnv.GetFieldID (class_ref, "LastOpenedOfflineService", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, LastOpenedOfflineService_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is an instance int, one per Talledor object.
		/// </summary>
		static IntPtr LastPortConnection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='LastPortConnection']"
		[Register ("LastPortConnection")]
		public int LastPortConnection {
			// LastPortConnection and the other instance ints use GetIntField and SetField on
			// Handle, while static ints such as Smartphone use GetStaticIntField on class_ref.
			// Static and instance field IDs come from different lookups and cannot be used in
			// place of each other.
			get {
				if (LastPortConnection_jfieldId == IntPtr.Zero)
					LastPortConnection_jfieldId = JNIEnv.GetFieldID (class_ref, "LastPortConnection", "I");
				// Returns this object's 32-bit value unchanged.
				return JNIEnv.GetIntField (Handle, LastPortConnection_jfieldId);
			}
			set {
				if (LastPortConnection_jfieldId == IntPtr.Zero)
					LastPortConnection_jfieldId = JNIEnv.GetFieldID (class_ref, "LastPortConnection", "I");
				// The int overload of SetField writes into this object's "I" slot only.
				JNIEnv.SetField (Handle, LastPortConnection_jfieldId, value);
			}
		}

		/// <summary>
		/// This is an instance int, one per Talledor object.
		/// </summary>
		static IntPtr LastTypeServiceConnection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='LastTypeServiceConnection']"
		[Register ("LastTypeServiceConnection")]
		public int LastTypeServiceConnection {
			// Looked up with GetFieldID because LastTypeServiceConnection is an instance field. A
			// lookup with GetStaticFieldID would not find it.
			get {
				if (LastTypeServiceConnection_jfieldId == IntPtr.Zero)
					LastTypeServiceConnection_jfieldId = JNIEnv.GetFieldID (class_ref, "LastTypeServiceConnection", "I");
				// Reads the value of this Talledor, which can differ from the value of any other
				// instance.
				return JNIEnv.GetIntField (Handle, LastTypeServiceConnection_jfieldId);
			}
			set {
				if (LastTypeServiceConnection_jfieldId == IntPtr.Zero)
					LastTypeServiceConnection_jfieldId = JNIEnv.GetFieldID (class_ref, "LastTypeServiceConnection", "I");
				JNIEnv.SetField (Handle, LastTypeServiceConnection_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static int field MY_DATA_CHECK_CODE, exposed as MyDataCheckCode. Its
		/// value comes from the Java class at read time, and the setter changes it for every user
		/// of the class.
		/// </summary>
		static IntPtr MY_DATA_CHECK_CODE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='MY_DATA_CHECK_CODE']"
		[Register ("MY_DATA_CHECK_CODE")]
		public static int MyDataCheckCode {
			get {
				if (MY_DATA_CHECK_CODE_jfieldId == IntPtr.Zero)
					MY_DATA_CHECK_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MY_DATA_CHECK_CODE", "I");
				// Each read is a fresh JNI call, so a value changed by the setter or by Java shows
				// up immediately.
				return JNIEnv.GetStaticIntField (class_ref, MY_DATA_CHECK_CODE_jfieldId);
			}
			set {
				if (MY_DATA_CHECK_CODE_jfieldId == IntPtr.Zero)
					MY_DATA_CHECK_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MY_DATA_CHECK_CODE", "I");
				JNIEnv.SetStaticField (class_ref, MY_DATA_CHECK_CODE_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean Network2G. It has the same shape as BearerConnected and
		/// the other static booleans in this class.
		/// </summary>
		static IntPtr Network2G_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='Network2G']"
		[Register ("Network2G")]
		public static bool Network2G {
			get {
				if (Network2G_jfieldId == IntPtr.Zero)
					Network2G_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Network2G", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, Network2G_jfieldId);
			}
			set {
				if (Network2G_jfieldId == IntPtr.Zero)
					Network2G_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Network2G", "Z");
				JNIEnv.SetStaticField (class_ref, Network2G_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static String field NotificationDirectoryName, read and written on the
		/// class like Directory and URIDirectory, each through its own ID.
		/// </summary>
		static IntPtr NotificationDirectoryName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='NotificationDirectoryName']"
		[Register ("NotificationDirectoryName")]
		public static string NotificationDirectoryName {
			get {
				if (NotificationDirectoryName_jfieldId == IntPtr.Zero)
					NotificationDirectoryName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotificationDirectoryName", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, NotificationDirectoryName_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NotificationDirectoryName_jfieldId == IntPtr.Zero)
					NotificationDirectoryName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotificationDirectoryName", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, NotificationDirectoryName_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean OutgoingCall. IncomingCall above is a separate static
		/// field with its own ID, and setting one leaves the other as it was.
		/// </summary>
		static IntPtr OutgoingCall_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='OutgoingCall']"
		[Register ("OutgoingCall")]
		public static bool OutgoingCall {
			get {
				if (OutgoingCall_jfieldId == IntPtr.Zero)
					OutgoingCall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OutgoingCall", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, OutgoingCall_jfieldId);
			}
			set {
				if (OutgoingCall_jfieldId == IntPtr.Zero)
					OutgoingCall_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OutgoingCall", "Z");
				JNIEnv.SetStaticField (class_ref, OutgoingCall_jfieldId, value);
			}
		}

		/// <summary>
		/// This one is per instance, while RequestScanner below is static. Code must read it from
		/// the Talledor object it applies to.
		/// </summary>
		static IntPtr REQUEST_CODE_ASR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='REQUEST_CODE_ASR']"
		[Register ("REQUEST_CODE_ASR")]
		public int RequestCodeAsr {
			// Reads this object's REQUEST_CODE_ASR, so the same property can give different
			// numbers on different Talledor objects.
			get {
				if (REQUEST_CODE_ASR_jfieldId == IntPtr.Zero)
					REQUEST_CODE_ASR_jfieldId = JNIEnv.GetFieldID (class_ref, "REQUEST_CODE_ASR", "I");
				return JNIEnv.GetIntField (Handle, REQUEST_CODE_ASR_jfieldId);
			}
			set {
				if (REQUEST_CODE_ASR_jfieldId == IntPtr.Zero)
					REQUEST_CODE_ASR_jfieldId = JNIEnv.GetFieldID (class_ref, "REQUEST_CODE_ASR", "I");
				// The write reaches this Java object alone and leaves the value held by other
				// instances untouched.
				JNIEnv.SetField (Handle, REQUEST_CODE_ASR_jfieldId, value);
			}
		}

		/// <summary>
		/// This is a static int, shared by every Talledor object.
		/// </summary>
		static IntPtr REQUEST_SCANNER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='REQUEST_SCANNER']"
		[Register ("REQUEST_SCANNER")]
		public static int RequestScanner {
			// Read from class_ref, so every object gets the same answer and no Talledor has to
			// exist. Under JNI rules, looking up a static field also initialises the Java class if
			// it has not been initialised yet.
			get {
				if (REQUEST_SCANNER_jfieldId == IntPtr.Zero)
					REQUEST_SCANNER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REQUEST_SCANNER", "I");
				return JNIEnv.GetStaticIntField (class_ref, REQUEST_SCANNER_jfieldId);
			}
			set {
				if (REQUEST_SCANNER_jfieldId == IntPtr.Zero)
					REQUEST_SCANNER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REQUEST_SCANNER", "I");
				// A write here changes the value for every Talledor and for any Java code that
				// reads REQUEST_SCANNER.
				JNIEnv.SetStaticField (class_ref, REQUEST_SCANNER_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the instance int field REQUEST_SENDEMAIL. It is per object like
		/// REQUEST_CODE_ASR, so RequestSendemail needs a constructed Talledor while RequestScanner
		/// does not.
		/// </summary>
		static IntPtr REQUEST_SENDEMAIL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='REQUEST_SENDEMAIL']"
		[Register ("REQUEST_SENDEMAIL")]
		public int RequestSendemail {
			get {
				if (REQUEST_SENDEMAIL_jfieldId == IntPtr.Zero)
					REQUEST_SENDEMAIL_jfieldId = JNIEnv.GetFieldID (class_ref, "REQUEST_SENDEMAIL", "I");
				return JNIEnv.GetIntField (Handle, REQUEST_SENDEMAIL_jfieldId);
			}
			set {
				if (REQUEST_SENDEMAIL_jfieldId == IntPtr.Zero)
					REQUEST_SENDEMAIL_jfieldId = JNIEnv.GetFieldID (class_ref, "REQUEST_SENDEMAIL", "I");
				JNIEnv.SetField (Handle, REQUEST_SENDEMAIL_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static int field SMARTPHONE, exposed as Smartphone.
		/// </summary>
		static IntPtr SMARTPHONE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='SMARTPHONE']"
		[Register ("SMARTPHONE")]
		public static int Smartphone {
			get {
				if (SMARTPHONE_jfieldId == IntPtr.Zero)
					SMARTPHONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SMARTPHONE", "I");
				return JNIEnv.GetStaticIntField (class_ref, SMARTPHONE_jfieldId);
			}
			set {
				if (SMARTPHONE_jfieldId == IntPtr.Zero)
					SMARTPHONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SMARTPHONE", "I");
				JNIEnv.SetStaticField (class_ref, SMARTPHONE_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static int field TABLETTE, exposed as Tablette. This code does not tie
		/// it to Smartphone or Device: each is a separate field with its own ID.
		/// </summary>
		static IntPtr TABLETTE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='TABLETTE']"
		[Register ("TABLETTE")]
		public static int Tablette {
			get {
				if (TABLETTE_jfieldId == IntPtr.Zero)
					TABLETTE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TABLETTE", "I");
				return JNIEnv.GetStaticIntField (class_ref, TABLETTE_jfieldId);
			}
			set {
				if (TABLETTE_jfieldId == IntPtr.Zero)
					TABLETTE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TABLETTE", "I");
				JNIEnv.SetStaticField (class_ref, TABLETTE_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static String field URIDirectory, a separate field from Directory.
		/// </summary>
		static IntPtr URIDirectory_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='URIDirectory']"
		[Register ("URIDirectory")]
		public static string URIDirectory {
			get {
				if (URIDirectory_jfieldId == IntPtr.Zero)
					URIDirectory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URIDirectory", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, URIDirectory_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (URIDirectory_jfieldId == IntPtr.Zero)
					URIDirectory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URIDirectory", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, URIDirectory_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static String field Version, read from the Java class on every access.
		/// </summary>
		static IntPtr Version_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='Version']"
		[Register ("Version")]
		public static string Version {
			get {
				if (Version_jfieldId == IntPtr.Zero)
					Version_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Version", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, Version_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Version_jfieldId == IntPtr.Zero)
					Version_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Version", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, Version_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean WifiConnected.
		/// </summary>
		static IntPtr WifiConnected_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='WifiConnected']"
		[Register ("WifiConnected")]
		public static bool WifiConnected {
			get {
				if (WifiConnected_jfieldId == IntPtr.Zero)
					WifiConnected_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WifiConnected", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, WifiConnected_jfieldId);
			}
			set {
				if (WifiConnected_jfieldId == IntPtr.Zero)
					WifiConnected_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WifiConnected", "Z");
				JNIEnv.SetStaticField (class_ref, WifiConnected_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean WifiMode, a separate field from WifiConnected and
		/// WifiScanned.
		/// </summary>
		static IntPtr WifiMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='WifiMode']"
		[Register ("WifiMode")]
		public static bool WifiMode {
			get {
				if (WifiMode_jfieldId == IntPtr.Zero)
					WifiMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WifiMode", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, WifiMode_jfieldId);
			}
			set {
				if (WifiMode_jfieldId == IntPtr.Zero)
					WifiMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WifiMode", "Z");
				JNIEnv.SetStaticField (class_ref, WifiMode_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean WifiScanned, which works the same way as the other Wifi
		/// flags.
		/// </summary>
		static IntPtr WifiScanned_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='WifiScanned']"
		[Register ("WifiScanned")]
		public static bool WifiScanned {
			get {
				if (WifiScanned_jfieldId == IntPtr.Zero)
					WifiScanned_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WifiScanned", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, WifiScanned_jfieldId);
			}
			set {
				if (WifiScanned_jfieldId == IntPtr.Zero)
					WifiScanned_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WifiScanned", "Z");
				JNIEnv.SetStaticField (class_ref, WifiScanned_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static field alertbox. In the descriptor, AlertDialog$Builder is the
		/// JNI name of the nested Java class AlertDialog.Builder. The '$' has to stay, because the
		/// dotted form would not match.
		/// </summary>
		static IntPtr alertbox_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='alertbox']"
		[Register ("alertbox")]
		public static global::Android.App.AlertDialog.Builder Alertbox {
			get {
				if (alertbox_jfieldId == IntPtr.Zero)
					alertbox_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "alertbox", "Landroid/app/AlertDialog$Builder;");
				// The returned wrapper is an Android.App.AlertDialog.Builder over the same Java
				// object the field holds, so calls on it act on that shared builder.
				return global::Java.Lang.Object.GetObject<global::Android.App.AlertDialog.Builder> (JNIEnv.GetStaticObjectField (class_ref, alertbox_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (alertbox_jfieldId == IntPtr.Zero)
					alertbox_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "alertbox", "Landroid/app/AlertDialog$Builder;");
				// The new builder's Java object is stored by reference, and the temporary local
				// reference is released in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, alertbox_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean asrActived, exposed as AsrActived.
		/// </summary>
		static IntPtr asrActived_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='asrActived']"
		[Register ("asrActived")]
		public static bool AsrActived {
			get {
				if (asrActived_jfieldId == IntPtr.Zero)
					asrActived_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "asrActived", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, asrActived_jfieldId);
			}
			set {
				if (asrActived_jfieldId == IntPtr.Zero)
					asrActived_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "asrActived", "Z");
				JNIEnv.SetStaticField (class_ref, asrActived_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static field ch. Its descriptor names the Java class
		/// com/torvodor/whisplib/CHandler, and the property returns it as
		/// Com.Torvodor.Whisplib.CHandler.
		/// </summary>
		static IntPtr ch_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='ch']"
		[Register ("ch")]
		public static global::Com.Torvodor.Whisplib.CHandler Ch {
			get {
				if (ch_jfieldId == IntPtr.Zero)
					ch_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ch", "Lcom/torvodor/whisplib/CHandler;");
				// The local reference from the field read is handed to GetObject, which owns it
				// from then on.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.GetStaticObjectField (class_ref, ch_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ch_jfieldId == IntPtr.Zero)
					ch_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ch", "Lcom/torvodor/whisplib/CHandler;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, ch_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static String field cmdLine, exposed as CmdLine.
		/// </summary>
		static IntPtr cmdLine_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='cmdLine']"
		[Register ("cmdLine")]
		public static string CmdLine {
			get {
				if (cmdLine_jfieldId == IntPtr.Zero)
					cmdLine_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cmdLine", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, cmdLine_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cmdLine_jfieldId == IntPtr.Zero)
					cmdLine_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cmdLine", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, cmdLine_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is an instance boolean, per Talledor object.
		/// </summary>
		static IntPtr compteur_passage_application_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='compteur_passage_application']"
		[Register ("compteur_passage_application")]
		public bool CompteurPassageApplication {
			// The descriptor "Z" makes this a boolean both in Java and in .NET, and it is read per
			// object through Handle.
			get {
				if (compteur_passage_application_jfieldId == IntPtr.Zero)
					compteur_passage_application_jfieldId = JNIEnv.GetFieldID (class_ref, "compteur_passage_application", "Z");
				return JNIEnv.GetBooleanField (Handle, compteur_passage_application_jfieldId);
			}
			set {
				if (compteur_passage_application_jfieldId == IntPtr.Zero)
					compteur_passage_application_jfieldId = JNIEnv.GetFieldID (class_ref, "compteur_passage_application", "Z");
				JNIEnv.SetField (Handle, compteur_passage_application_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean connecte, exposed as Connecte.
		/// </summary>
		static IntPtr connecte_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='connecte']"
		[Register ("connecte")]
		public static bool Connecte {
			get {
				if (connecte_jfieldId == IntPtr.Zero)
					connecte_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "connecte", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, connecte_jfieldId);
			}
			set {
				if (connecte_jfieldId == IntPtr.Zero)
					connecte_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "connecte", "Z");
				JNIEnv.SetStaticField (class_ref, connecte_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static String field connectedMode. It is separate from the boolean
		/// connecte, even though the two names are alike.
		/// </summary>
		static IntPtr connectedMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='connectedMode']"
		[Register ("connectedMode")]
		public static string ConnectedMode {
			get {
				if (connectedMode_jfieldId == IntPtr.Zero)
					connectedMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "connectedMode", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, connectedMode_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (connectedMode_jfieldId == IntPtr.Zero)
					connectedMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "connectedMode", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, connectedMode_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static field ctx, typed android.content.Context. Storing a Context in a
		/// static Java field keeps that object reachable for as long as the field refers to it.
		/// </summary>
		static IntPtr ctx_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='ctx']"
		[Register ("ctx")]
		public static global::Android.Content.Context Ctx {
			get {
				if (ctx_jfieldId == IntPtr.Zero)
					ctx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ctx", "Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.GetStaticObjectField (class_ref, ctx_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ctx_jfieldId == IntPtr.Zero)
					ctx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ctx", "Landroid/content/Context;");
				// The setter stores a reference to the same Java Context the wrapper points at,
				// not a copy of it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, ctx_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static field dBuilder, typed javax.xml.parsers.DocumentBuilder.
		/// </summary>
		static IntPtr dBuilder_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='dBuilder']"
		[Register ("dBuilder")]
		public static global::Javax.Xml.Parsers.DocumentBuilder DBuilder {
			get {
				if (dBuilder_jfieldId == IntPtr.Zero)
					dBuilder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dBuilder", "Ljavax/xml/parsers/DocumentBuilder;");
				return global::Java.Lang.Object.GetObject<global::Javax.Xml.Parsers.DocumentBuilder> (JNIEnv.GetStaticObjectField (class_ref, dBuilder_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (dBuilder_jfieldId == IntPtr.Zero)
					dBuilder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dBuilder", "Ljavax/xml/parsers/DocumentBuilder;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, dBuilder_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static field dbFactory, typed DocumentBuilderFactory. The getter
		/// returns a wrapper over whatever factory the Java side has stored.
		/// </summary>
		static IntPtr dbFactory_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='dbFactory']"
		[Register ("dbFactory")]
		public static global::Javax.Xml.Parsers.DocumentBuilderFactory DbFactory {
			get {
				if (dbFactory_jfieldId == IntPtr.Zero)
					dbFactory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dbFactory", "Ljavax/xml/parsers/DocumentBuilderFactory;");
				return global::Java.Lang.Object.GetObject<global::Javax.Xml.Parsers.DocumentBuilderFactory> (JNIEnv.GetStaticObjectField (class_ref, dbFactory_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (dbFactory_jfieldId == IntPtr.Zero)
					dbFactory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "dbFactory", "Ljavax/xml/parsers/DocumentBuilderFactory;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, dbFactory_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean debugMode, shared by the whole process.
		/// </summary>
		static IntPtr debugMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='debugMode']"
		[Register ("debugMode")]
		public static bool DebugMode {
			get {
				if (debugMode_jfieldId == IntPtr.Zero)
					debugMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "debugMode", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, debugMode_jfieldId);
			}
			set {
				if (debugMode_jfieldId == IntPtr.Zero)
					debugMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "debugMode", "Z");
				JNIEnv.SetStaticField (class_ref, debugMode_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static int field device, exposed as Device.
		/// </summary>
		static IntPtr device_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='device']"
		[Register ("device")]
		public static int Device {
			get {
				if (device_jfieldId == IntPtr.Zero)
					device_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "device", "I");
				return JNIEnv.GetStaticIntField (class_ref, device_jfieldId);
			}
			set {
				if (device_jfieldId == IntPtr.Zero)
					device_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "device", "I");
				JNIEnv.SetStaticField (class_ref, device_jfieldId, value);
			}
		}

		/// <summary>
		/// This is an instance string, per Talledor object.
		/// </summary>
		static IntPtr fichier_PC_ou_mobile_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='fichier_PC_ou_mobile']"
		[Register ("fichier_PC_ou_mobile")]
		public string FichierPCOuMobile {
			// The .NET name FichierPCOuMobile drops the underscores, but the lookup uses the Java
			// name fichier_PC_ou_mobile, and the value is read per object through Handle.
			get {
				if (fichier_PC_ou_mobile_jfieldId == IntPtr.Zero)
					fichier_PC_ou_mobile_jfieldId = JNIEnv.GetFieldID (class_ref, "fichier_PC_ou_mobile", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, fichier_PC_ou_mobile_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (fichier_PC_ou_mobile_jfieldId == IntPtr.Zero)
					fichier_PC_ou_mobile_jfieldId = JNIEnv.GetFieldID (class_ref, "fichier_PC_ou_mobile", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, fichier_PC_ou_mobile_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean foreground.
		/// </summary>
		static IntPtr foreground_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='foreground']"
		[Register ("foreground")]
		public static bool Foreground {
			get {
				if (foreground_jfieldId == IntPtr.Zero)
					foreground_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "foreground", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, foreground_jfieldId);
			}
			set {
				if (foreground_jfieldId == IntPtr.Zero)
					foreground_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "foreground", "Z");
				JNIEnv.SetStaticField (class_ref, foreground_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static field handler. It has the same Java type as InvalidateHandler
		/// but is a different field with its own ID.
		/// </summary>
		static IntPtr handler_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='handler']"
		[Register ("handler")]
		public static global::Android.OS.Handler Handler {
			get {
				if (handler_jfieldId == IntPtr.Zero)
					handler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "handler", "Landroid/os/Handler;");
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.GetStaticObjectField (class_ref, handler_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (handler_jfieldId == IntPtr.Zero)
					handler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "handler", "Landroid/os/Handler;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, handler_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static int field mRuntimeOrientation, exposed as MRuntimeOrientation.
		/// </summary>
		static IntPtr mRuntimeOrientation_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='mRuntimeOrientation']"
		[Register ("mRuntimeOrientation")]
		public static int MRuntimeOrientation {
			get {
				if (mRuntimeOrientation_jfieldId == IntPtr.Zero)
					mRuntimeOrientation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mRuntimeOrientation", "I");
				return JNIEnv.GetStaticIntField (class_ref, mRuntimeOrientation_jfieldId);
			}
			set {
				if (mRuntimeOrientation_jfieldId == IntPtr.Zero)
					mRuntimeOrientation_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mRuntimeOrientation", "I");
				JNIEnv.SetStaticField (class_ref, mRuntimeOrientation_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the instance String field orientation. This field is per object and a
		/// string, while MRuntimeOrientation is static and an int, so one cannot stand in for the
		/// other.
		/// </summary>
		static IntPtr orientation_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='orientation']"
		[Register ("orientation")]
		public string Orientation {
			get {
				if (orientation_jfieldId == IntPtr.Zero)
					orientation_jfieldId = JNIEnv.GetFieldID (class_ref, "orientation", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, orientation_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (orientation_jfieldId == IntPtr.Zero)
					orientation_jfieldId = JNIEnv.GetFieldID (class_ref, "orientation", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, orientation_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static String field packagename.
		/// </summary>
		static IntPtr packagename_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='packagename']"
		[Register ("packagename")]
		public static string Packagename {
			get {
				if (packagename_jfieldId == IntPtr.Zero)
					packagename_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "packagename", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, packagename_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (packagename_jfieldId == IntPtr.Zero)
					packagename_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "packagename", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, packagename_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static field pd, whose descriptor names android.app.ProgressDialog.
		/// </summary>
		static IntPtr pd_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='pd']"
		[Register ("pd")]
		public static global::Android.App.ProgressDialog Pd {
			get {
				if (pd_jfieldId == IntPtr.Zero)
					pd_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "pd", "Landroid/app/ProgressDialog;");
				return global::Java.Lang.Object.GetObject<global::Android.App.ProgressDialog> (JNIEnv.GetStaticObjectField (class_ref, pd_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (pd_jfieldId == IntPtr.Zero)
					pd_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "pd", "Landroid/app/ProgressDialog;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, pd_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is an instance boolean, per Talledor object.
		/// </summary>
		static IntPtr resultreturned_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='resultreturned']"
		[Register ("resultreturned")]
		public bool Resultreturned {
			// Read per object through Handle, so two Talledor objects keep separate resultreturned
			// flags.
			get {
				if (resultreturned_jfieldId == IntPtr.Zero)
					resultreturned_jfieldId = JNIEnv.GetFieldID (class_ref, "resultreturned", "Z");
				return JNIEnv.GetBooleanField (Handle, resultreturned_jfieldId);
			}
			set {
				if (resultreturned_jfieldId == IntPtr.Zero)
					resultreturned_jfieldId = JNIEnv.GetFieldID (class_ref, "resultreturned", "Z");
				JNIEnv.SetField (Handle, resultreturned_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static String field startMode.
		/// </summary>
		static IntPtr startMode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='startMode']"
		[Register ("startMode")]
		public static string StartMode {
			get {
				if (startMode_jfieldId == IntPtr.Zero)
					startMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "startMode", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, startMode_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (startMode_jfieldId == IntPtr.Zero)
					startMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "startMode", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, startMode_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static boolean start_receive, exposed as StartReceive.
		/// </summary>
		static IntPtr start_receive_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='start_receive']"
		[Register ("start_receive")]
		public static bool StartReceive {
			get {
				if (start_receive_jfieldId == IntPtr.Zero)
					start_receive_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "start_receive", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, start_receive_jfieldId);
			}
			set {
				if (start_receive_jfieldId == IntPtr.Zero)
					start_receive_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "start_receive", "Z");
				JNIEnv.SetStaticField (class_ref, start_receive_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean supportASR. AsrActived is a different field, and setting
		/// one leaves the other as it was.
		/// </summary>
		static IntPtr supportASR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='supportASR']"
		[Register ("supportASR")]
		public static bool SupportASR {
			get {
				if (supportASR_jfieldId == IntPtr.Zero)
					supportASR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "supportASR", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, supportASR_jfieldId);
			}
			set {
				if (supportASR_jfieldId == IntPtr.Zero)
					supportASR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "supportASR", "Z");
				JNIEnv.SetStaticField (class_ref, supportASR_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean supportBackGround.
		/// </summary>
		static IntPtr supportBackGround_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='supportBackGround']"
		[Register ("supportBackGround")]
		public static bool SupportBackGround {
			get {
				if (supportBackGround_jfieldId == IntPtr.Zero)
					supportBackGround_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "supportBackGround", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, supportBackGround_jfieldId);
			}
			set {
				if (supportBackGround_jfieldId == IntPtr.Zero)
					supportBackGround_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "supportBackGround", "Z");
				JNIEnv.SetStaticField (class_ref, supportBackGround_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean supportTTS.
		/// </summary>
		static IntPtr supportTTS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='supportTTS']"
		[Register ("supportTTS")]
		public static bool SupportTTS {
			get {
				if (supportTTS_jfieldId == IntPtr.Zero)
					supportTTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "supportTTS", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, supportTTS_jfieldId);
			}
			set {
				if (supportTTS_jfieldId == IntPtr.Zero)
					supportTTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "supportTTS", "Z");
				JNIEnv.SetStaticField (class_ref, supportTTS_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID of the static boolean ttsActived. SupportTTS and TtsActived are separate
		/// fields with separate IDs, and a write to one does not touch the other.
		/// </summary>
		static IntPtr ttsActived_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='ttsActived']"
		[Register ("ttsActived")]
		public static bool TtsActived {
			get {
				if (ttsActived_jfieldId == IntPtr.Zero)
					ttsActived_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ttsActived", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, ttsActived_jfieldId);
			}
			set {
				if (ttsActived_jfieldId == IntPtr.Zero)
					ttsActived_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ttsActived", "Z");
				JNIEnv.SetStaticField (class_ref, ttsActived_jfieldId, value);
			}
		}

		/// <summary>
		/// The Java class name in the descriptor is lower case. It must match the Java type
		/// registered for Talledor_user, not the .NET spelling.
		/// </summary>
		static IntPtr w_user_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='w_user']"
		[Register ("w_user")]
		public static global::Com.Torvodor.Whisplib.Talledor_user WUser {
			// The getter wraps the field's object as Com.Torvodor.Whisplib.Talledor_user and takes
			// over the local reference from the read.
			get {
				if (w_user_jfieldId == IntPtr.Zero)
					w_user_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "w_user", "Lcom/torvodor/whisplib/talledor_user;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor_user> (JNIEnv.GetStaticObjectField (class_ref, w_user_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (w_user_jfieldId == IntPtr.Zero)
					w_user_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "w_user", "Lcom/torvodor/whisplib/talledor_user;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, w_user_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static field xpath, whose descriptor names the interface
		/// javax.xml.xpath.XPath. Because the property type is the interface IXPath, GetObject
		/// returns an object that implements IXPath over the Java instance.
		/// </summary>
		static IntPtr xpath_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/field[@name='xpath']"
		[Register ("xpath")]
		public static global::Javax.Xml.Xpath.IXPath Xpath {
			get {
				if (xpath_jfieldId == IntPtr.Zero)
					xpath_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "xpath", "Ljavax/xml/xpath/XPath;");
				return global::Java.Lang.Object.GetObject<global::Javax.Xml.Xpath.IXPath> (JNIEnv.GetStaticObjectField (class_ref, xpath_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (xpath_jfieldId == IntPtr.Zero)
					xpath_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "xpath", "Ljavax/xml/xpath/XPath;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, xpath_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference once class_ref has found it and is IntPtr.Zero until
		/// then. Every Talledor member goes through this one handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the slash-separated JNI name. Through the ref argument it
				// stores the class in java_class_handle, so later calls return the stored handle
				// instead of searching again.
				return JNIEnv.FindClass ("com/torvodor/whisplib/talledor", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell an exact Talledor apart from a .NET subclass. Every
		/// virtual wrapper compares GetType() with ThresholdType and uses ThresholdClass for its
		/// non-virtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with typeof(Talledor) exactly, so any .NET subclass, even one that overrides
		/// nothing, fails the GetType() == ThresholdType test and takes the non-virtual branch in
		/// the virtual wrappers.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Talledor); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object it receives, for example in
		/// GetObject&lt;Talledor&gt;. It creates no Java object, and without it such objects cannot be
		/// wrapped.
		/// </summary>
		protected Talledor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor that takes a TalledorClient. It is used only when the
		/// object being built is exactly a Talledor.
		/// </summary>
		static IntPtr id_ctor_Lcom_torvodor_whisplib_TalledorClient_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/constructor[@name='talledor' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.TalledorClient']]"
		[Register (".ctor", "(Lcom/torvodor/whisplib/TalledorClient;)V", "")]
		public unsafe Talledor (global::Com.Torvodor.Whisplib.TalledorClient p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is normally zero here, because the base constructor was given IntPtr.Zero. If
			// a Java object is already attached, returning avoids creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// One JValue slot for each parameter in the descriptor. stackalloc keeps the array on
			// the stack for this constructor call only, with no heap allocation.
			JValue* __args = stackalloc JValue [1];
			// JValue(p0) stores only p0's Java handle, not the .NET wrapper, which is why p0 is
			// kept alive until the Java call has returned.
			__args [0] = new JValue (p0);
			// For a .NET subclass, the Java object must be an instance of the Java class
			// registered for that subclass, not of talledor. Only then can Java calls to the
			// connector-backed methods reach the subclass's overrides.
			if (GetType () != typeof (Talledor)) {
				// StartCreateInstance with a Type allocates an object of that type's Java class,
				// and TransferLocalRef lets SetHandle take over the returned local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/torvodor/whisplib/TalledorClient;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the TalledorClient
				// descriptor on the object allocated above. Because allocation and construction
				// are split, the handle is set before the Java constructor runs, so a callback the
				// constructor makes into .NET finds this wrapper.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/torvodor/whisplib/TalledorClient;)V", __args);
				// Returning here skips the exact-type path below, which would otherwise build a
				// second Java object.
				return;
			}

			// "<init>" is the JNI name of a Java constructor, and the descriptor picks the
			// overload with one TalledorClient parameter.
			if (id_ctor_Lcom_torvodor_whisplib_TalledorClient_ == IntPtr.Zero)
				id_ctor_Lcom_torvodor_whisplib_TalledorClient_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/torvodor/whisplib/TalledorClient;)V");
			// Both steps use class_ref and the cached constructor ID, so the new Java object is a
			// plain talledor.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_torvodor_whisplib_TalledorClient_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_torvodor_whisplib_TalledorClient_, __args);
			// Keeps p0 reachable until after FinishCreateInstance, so the wrapper, and with it the
			// Java reference placed in __args, is not collected while the constructor still uses
			// it.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached ID of the static Java method getCurrentLanguage, exposed as the read-only
		/// property CurrentLanguage. Every read calls Java again, and the result is not stored.
		/// </summary>
		static IntPtr id_getCurrentLanguage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='getCurrentLanguage' and count(parameter)=0]"
		public static string CurrentLanguage {
			[Register ("getCurrentLanguage", "()Ljava/lang/String;", "")]
			get {
				if (id_getCurrentLanguage == IntPtr.Zero)
					id_getCurrentLanguage = JNIEnv.GetStaticMethodID (class_ref, "getCurrentLanguage", "()Ljava/lang/String;");
				// CallStaticObjectMethod returns a local reference to the result string, which
				// GetString copies and releases because of TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCurrentLanguage), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of the static method getVocalStatus, exposed as the read-only VocalStatus. The
		/// int comes straight from the Java return value on every read.
		/// </summary>
		static IntPtr id_getVocalStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='getVocalStatus' and count(parameter)=0]"
		public static int VocalStatus {
			[Register ("getVocalStatus", "()I", "")]
			get {
				if (id_getVocalStatus == IntPtr.Zero)
					id_getVocalStatus = JNIEnv.GetStaticMethodID (class_ref, "getVocalStatus", "()I");
				return JNIEnv.CallStaticIntMethod (class_ref, id_getVocalStatus);
			}
		}

		/// <summary>
		/// Delegate that Java's native DeleteList entry is bound to. It is created once and kept in
		/// this static field so it stays reachable while native code holds a pointer to it.
		/// </summary>
		static Delegate cb_DeleteList;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute of DeleteList. The runtime calls it when
		/// it registers native methods for the Java class of a .NET subclass of Talledor.
		/// </summary>
		static Delegate GetDeleteListHandler ()
		{
			if (cb_DeleteList == null)
				cb_DeleteList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeleteList);
			return cb_DeleteList;
		}

		/// <summary>
		/// Entry point from Java. native__this belongs to the calling JNI frame, so it is wrapped
		/// with DoNotTransfer and not released here.
		/// </summary>
		static void n_DeleteList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual method lets a .NET override run. If the subclass does not
			// override DeleteList, the base wrapper sees GetType() != ThresholdType and calls
			// Java's DeleteList non-virtually, which keeps the call from bouncing back here.
			__this.DeleteList ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID used only on the exact-type path. The non-virtual path looks its ID up on
		/// ThresholdClass on every call.
		/// </summary>
		static IntPtr id_DeleteList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='DeleteList' and count(parameter)=0]"
		[Register ("DeleteList", "()V", "GetDeleteListHandler")]
		public virtual void DeleteList ()
		{
			if (id_DeleteList == IntPtr.Zero)
				id_DeleteList = JNIEnv.GetMethodID (class_ref, "DeleteList", "()V");
			// On a plain Talledor the test is true, and CallVoidMethod dispatches in Java as
			// usual. On a subclass such as MyTalledor, the Java object's class routes DeleteList
			// to n_DeleteList, so a virtual call from base.DeleteList would arrive there again and
			// recurse. The else branch therefore calls talledor's own DeleteList non-virtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_DeleteList);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DeleteList", "()V"));
		}

		/// <summary>
		/// Cached ID of the static, parameterless HandleMessage. It shares its Java name with the
		/// instance HandleMessage(CRect) below, and the descriptors "()V" and
		/// "(Lcom/torvodor/whisplib/CRect;)V" keep the two apart. With an empty connector it cannot
		/// be overridden from .NET.
		/// </summary>
		static IntPtr id_HandleMessage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='HandleMessage' and count(parameter)=0]"
		[Register ("HandleMessage", "()V", "")]
		public static void HandleMessage ()
		{
			if (id_HandleMessage == IntPtr.Zero)
				id_HandleMessage = JNIEnv.GetStaticMethodID (class_ref, "HandleMessage", "()V");
			// Called on class_ref with no arguments, so it needs no Talledor object.
			JNIEnv.CallStaticVoidMethod (class_ref, id_HandleMessage);
		}

		/// <summary>
		/// Delegate for Java calls to the instance HandleMessage(CRect), kept in a static field for
		/// the same reason as cb_DeleteList.
		/// </summary>
		static Delegate cb_HandleMessage_Lcom_torvodor_whisplib_CRect_;
#pragma warning disable 0169
		static Delegate GetHandleMessage_Lcom_torvodor_whisplib_CRect_Handler ()
		{
			if (cb_HandleMessage_Lcom_torvodor_whisplib_CRect_ == null)
				cb_HandleMessage_Lcom_torvodor_whisplib_CRect_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleMessage_Lcom_torvodor_whisplib_CRect_);
			return cb_HandleMessage_Lcom_torvodor_whisplib_CRect_;
		}

		static void n_HandleMessage_Lcom_torvodor_whisplib_CRect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The CRect argument is also borrowed from the caller's frame, hence DoNotTransfer.
			global::Com.Torvodor.Whisplib.CRect p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CRect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandleMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the one-argument overload. It is separate from id_HandleMessage because
		/// the descriptors differ.
		/// </summary>
		static IntPtr id_HandleMessage_Lcom_torvodor_whisplib_CRect_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='HandleMessage' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.CRect']]"
		[Register ("HandleMessage", "(Lcom/torvodor/whisplib/CRect;)V", "GetHandleMessage_Lcom_torvodor_whisplib_CRect_Handler")]
		public virtual unsafe void HandleMessage (global::Com.Torvodor.Whisplib.CRect p0)
		{
			if (id_HandleMessage_Lcom_torvodor_whisplib_CRect_ == IntPtr.Zero)
				id_HandleMessage_Lcom_torvodor_whisplib_CRect_ = JNIEnv.GetMethodID (class_ref, "HandleMessage", "(Lcom/torvodor/whisplib/CRect;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same dispatch rule as DeleteList applies. The argument array is built before the
			// test, so both branches pass the same CRect handle.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_HandleMessage_Lcom_torvodor_whisplib_CRect_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "HandleMessage", "(Lcom/torvodor/whisplib/CRect;)V"), __args);
			// KeepAlive runs after both branches, so p0 stays reachable whichever call was made.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached ID of the static method IsAPAccessable, which takes a String and returns a Java
		/// boolean.
		/// </summary>
		static IntPtr id_IsAPAccessable_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='IsAPAccessable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("IsAPAccessable", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsAPAccessable (string p0)
		{
			if (id_IsAPAccessable_Ljava_lang_String_ == IntPtr.Zero)
				id_IsAPAccessable_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "IsAPAccessable", "(Ljava/lang/String;)Z");
			// The .NET string is copied into a Java string, and this method owns its local
			// reference until the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Returning from inside try still runs the finally block, so the reference is
				// deleted after the Java call finishes and before the bool reaches the caller.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_IsAPAccessable_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the static PopulateList, which returns a Java int. UnPopulateList below is
		/// a separate void method with its own ID.
		/// </summary>
		static IntPtr id_PopulateList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='PopulateList' and count(parameter)=0]"
		[Register ("PopulateList", "()I", "")]
		public static int PopulateList ()
		{
			if (id_PopulateList == IntPtr.Zero)
				id_PopulateList = JNIEnv.GetStaticMethodID (class_ref, "PopulateList", "()I");
			return JNIEnv.CallStaticIntMethod (class_ref, id_PopulateList);
		}

		/// <summary>
		/// Cached ID of the static UnPopulateList, which takes no arguments and returns nothing.
		/// </summary>
		static IntPtr id_UnPopulateList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='UnPopulateList' and count(parameter)=0]"
		[Register ("UnPopulateList", "()V", "")]
		public static void UnPopulateList ()
		{
			if (id_UnPopulateList == IntPtr.Zero)
				id_UnPopulateList = JNIEnv.GetStaticMethodID (class_ref, "UnPopulateList", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_UnPopulateList);
		}

		/// <summary>
		/// Cached ID of the static method Wifi, with descriptor (Ljava/lang/String;I)Z: a String
		/// and an int go in and a boolean comes out.
		/// </summary>
		static IntPtr id_Wifi_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='Wifi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("Wifi", "(Ljava/lang/String;I)Z", "")]
		public static unsafe bool Wifi (string p0, int p1)
		{
			if (id_Wifi_Ljava_lang_String_I == IntPtr.Zero)
				id_Wifi_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "Wifi", "(Ljava/lang/String;I)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots, filled in the order of the descriptor: String first, then int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The int is passed by value and needs no reference handling, so only native_p0 is
				// released below.
				__args [1] = new JValue (p1);
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_Wifi_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the static checkPreviousConfiguration, which receives an
		/// android.net.wifi.WifiConfiguration and returns an int.
		/// </summary>
		static IntPtr id_checkPreviousConfiguration_Landroid_net_wifi_WifiConfiguration_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='checkPreviousConfiguration' and count(parameter)=1 and parameter[1][@type='android.net.wifi.WifiConfiguration']]"
		[Register ("checkPreviousConfiguration", "(Landroid/net/wifi/WifiConfiguration;)I", "")]
		public static unsafe int CheckPreviousConfiguration (global::Android.Net.Wifi.WifiConfiguration p0)
		{
			if (id_checkPreviousConfiguration_Landroid_net_wifi_WifiConfiguration_ == IntPtr.Zero)
				id_checkPreviousConfiguration_Landroid_net_wifi_WifiConfiguration_ = JNIEnv.GetStaticMethodID (class_ref, "checkPreviousConfiguration", "(Landroid/net/wifi/WifiConfiguration;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result is stored first so that GC.KeepAlive can run after the call and before
			// the method returns.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_checkPreviousConfiguration_Landroid_net_wifi_WifiConfiguration_, __args);
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached ID of the static, parameterless cleanup_files. The static no-argument void
		/// methods below all have this shape: the ID is looked up once and the call is made on
		/// class_ref. A Java exception raised by the method surfaces to the .NET caller.
		/// </summary>
		static IntPtr id_cleanup_files;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='cleanup_files' and count(parameter)=0]"
		[Register ("cleanup_files", "()V", "")]
		public static void Cleanup_files ()
		{
			if (id_cleanup_files == IntPtr.Zero)
				id_cleanup_files = JNIEnv.GetStaticMethodID (class_ref, "cleanup_files", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_cleanup_files);
		}

		/// <summary>
		/// Cached ID of the static construire_Handler. Like every static method here it has no
		/// connector, so a .NET subclass cannot replace it for Java callers.
		/// </summary>
		static IntPtr id_construire_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='construire_Handler' and count(parameter)=0]"
		[Register ("construire_Handler", "()V", "")]
		public static void Construire_Handler ()
		{
			if (id_construire_Handler == IntPtr.Zero)
				id_construire_Handler = JNIEnv.GetStaticMethodID (class_ref, "construire_Handler", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_construire_Handler);
		}

		/// <summary>
		/// Cached ID of the static initVocal, whose one int argument travels by value in a single
		/// JValue.
		/// </summary>
		static IntPtr id_initVocal_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='initVocal' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("initVocal", "(I)V", "")]
		public static unsafe void InitVocal (int p0)
		{
			if (id_initVocal_I == IntPtr.Zero)
				id_initVocal_I = JNIEnv.GetStaticMethodID (class_ref, "initVocal", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_initVocal_I, __args);
		}

		/// <summary>
		/// Cached ID of the static init_TTS, called on the class with no arguments.
		/// </summary>
		static IntPtr id_init_TTS;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='init_TTS' and count(parameter)=0]"
		[Register ("init_TTS", "()V", "")]
		public static void Init_TTS ()
		{
			if (id_init_TTS == IntPtr.Zero)
				id_init_TTS = JNIEnv.GetStaticMethodID (class_ref, "init_TTS", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_TTS);
		}

		/// <summary>
		/// Cached ID of the static init_fond_ecran.
		/// </summary>
		static IntPtr id_init_fond_ecran;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='init_fond_ecran' and count(parameter)=0]"
		[Register ("init_fond_ecran", "()V", "")]
		public static void Init_fond_ecran ()
		{
			if (id_init_fond_ecran == IntPtr.Zero)
				id_init_fond_ecran = JNIEnv.GetStaticMethodID (class_ref, "init_fond_ecran", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_fond_ecran);
		}

		/// <summary>
		/// Cached ID of the static init_script.
		/// </summary>
		static IntPtr id_init_script;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='init_script' and count(parameter)=0]"
		[Register ("init_script", "()V", "")]
		public static void Init_script ()
		{
			if (id_init_script == IntPtr.Zero)
				id_init_script = JNIEnv.GetStaticMethodID (class_ref, "init_script", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_script);
		}

		/// <summary>
		/// Cached ID of the static init_storage_path, which takes an android.content.Context.
		/// </summary>
		static IntPtr id_init_storage_path_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='init_storage_path' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("init_storage_path", "(Landroid/content/Context;)V", "")]
		public static unsafe void Init_storage_path (global::Android.Content.Context p0)
		{
			if (id_init_storage_path_Landroid_content_Context_ == IntPtr.Zero)
				id_init_storage_path_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "init_storage_path", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_storage_path_Landroid_content_Context_, __args);
			// The Context wrapper is kept alive until the Java call has returned, because __args
			// holds only its handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached ID of the static init_xpath.
		/// </summary>
		static IntPtr id_init_xpath;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='init_xpath' and count(parameter)=0]"
		[Register ("init_xpath", "()V", "")]
		public static void Init_xpath ()
		{
			if (id_init_xpath == IntPtr.Zero)
				id_init_xpath = JNIEnv.GetStaticMethodID (class_ref, "init_xpath", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_init_xpath);
		}

		/// <summary>
		/// Cached ID of the static initialiser. It is a separate method from init_script,
		/// init_xpath and the other init_ methods, and this code does not call any of them in a set
		/// order.
		/// </summary>
		static IntPtr id_initialiser;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='initialiser' and count(parameter)=0]"
		[Register ("initialiser", "()V", "")]
		public static void Initialiser ()
		{
			if (id_initialiser == IntPtr.Zero)
				id_initialiser = JNIEnv.GetStaticMethodID (class_ref, "initialiser", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_initialiser);
		}

		/// <summary>
		/// Cached ID of the static install_TTS, which is distinct from init_TTS.
		/// </summary>
		static IntPtr id_install_TTS;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='install_TTS' and count(parameter)=0]"
		[Register ("install_TTS", "()V", "")]
		public static void Install_TTS ()
		{
			if (id_install_TTS == IntPtr.Zero)
				id_install_TTS = JNIEnv.GetStaticMethodID (class_ref, "install_TTS", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_install_TTS);
		}

		/// <summary>
		/// Cached ID of the static mergeObject: two Strings go in and one String comes out.
		/// </summary>
		static IntPtr id_mergeObject_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='mergeObject' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("mergeObject", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string MergeObject (string p0, string p1)
		{
			if (id_mergeObject_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_mergeObject_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "mergeObject", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Both arguments become Java strings with local references, and the finally block
			// deletes both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The returned local reference goes to GetString with TransferLocalRef, so all
				// three references are released by the time the method returns.
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_mergeObject_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for Java calls to onActivityResult. The .NET wrapper is protected virtual, so
		/// only subclasses and the Java side reach it.
		/// </summary>
		static Delegate cb_onActivityResult_IILandroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnActivityResult_IILandroid_content_Intent_Handler ()
		{
			if (cb_onActivityResult_IILandroid_content_Intent_ == null)
				cb_onActivityResult_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_OnActivityResult_IILandroid_content_Intent_);
			return cb_onActivityResult_IILandroid_content_Intent_;
		}

		/// <summary>
		/// The two ints arrive by value. Only the Intent is a reference, and it is wrapped with
		/// DoNotTransfer because the caller's frame owns it.
		/// </summary>
		static void n_OnActivityResult_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnActivityResult (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the exact-type path of OnActivityResult.
		/// </summary>
		static IntPtr id_onActivityResult_IILandroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[Register ("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler")]
		protected virtual unsafe void OnActivityResult (int p0, int p1, global::Android.Content.Intent p2)
		{
			if (id_onActivityResult_IILandroid_content_Intent_ == IntPtr.Zero)
				id_onActivityResult_IILandroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onActivityResult", "(IILandroid/content/Intent;)V");
			// Three slots matching (IILandroid/content/Intent;)V: int, int, Intent.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The same virtual/non-virtual split as the other connector-backed methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onActivityResult_IILandroid_content_Intent_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onActivityResult", "(IILandroid/content/Intent;)V"), __args);
			// Only the Intent wrapper needs to be kept alive, because the ints were copied into
			// __args.
			GC.KeepAlive (p2);
		}

		/// <summary>
		/// Cached ID of the static onCreate, which takes a Bundle, an Activity and a
		/// RelativeLayout. Despite its name it is a static method with no connector, so it runs
		/// only when some code calls it explicitly.
		/// </summary>
		static IntPtr id_onCreate_Landroid_os_Bundle_Landroid_app_Activity_Landroid_widget_RelativeLayout_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onCreate' and count(parameter)=3 and parameter[1][@type='android.os.Bundle'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='android.widget.RelativeLayout']]"
		[Register ("onCreate", "(Landroid/os/Bundle;Landroid/app/Activity;Landroid/widget/RelativeLayout;)V", "")]
		public static unsafe void OnCreate (global::Android.OS.Bundle p0, global::Android.App.Activity p1, global::Android.Widget.RelativeLayout p2)
		{
			if (id_onCreate_Landroid_os_Bundle_Landroid_app_Activity_Landroid_widget_RelativeLayout_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_Landroid_app_Activity_Landroid_widget_RelativeLayout_ = JNIEnv.GetStaticMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;Landroid/app/Activity;Landroid/widget/RelativeLayout;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The call is static, so no Talledor object is needed. Each of the three wrappers is
			// kept alive past the call, because __args holds only their handles.
			JNIEnv.CallStaticVoidMethod (class_ref, id_onCreate_Landroid_os_Bundle_Landroid_app_Activity_Landroid_widget_RelativeLayout_, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
		}

		/// <summary>
		/// Cached ID of the static, parameterless onDestroy, a separate Java method from onCreate
		/// with its own ID.
		/// </summary>
		static IntPtr id_onDestroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "")]
		public static void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = JNIEnv.GetStaticMethodID (class_ref, "onDestroy", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_onDestroy);
		}

		/// <summary>
		/// Delegate through which Java's onInit(int) reaches .NET. Talledor implements
		/// TextToSpeech.IOnInitListener, and this is that interface's callback.
		/// </summary>
		static Delegate cb_onInit_I;
#pragma warning disable 0169
		static Delegate GetOnInit_IHandler ()
		{
			if (cb_onInit_I == null)
				cb_onInit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnInit_I);
			return cb_onInit_I;
		}

		static void n_OnInit_I (IntPtr jnienv, IntPtr native__this, int native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java int status is cast to OperationResult without a check, so a status code
			// with no named member still arrives as an enum value carrying that number.
			global::Android.Speech.Tts.OperationResult p0 = (global::Android.Speech.Tts.OperationResult) native_p0;
			__this.OnInit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the exact-type path of OnInit.
		/// </summary>
		static IntPtr id_onInit_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onInit' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onInit", "(I)V", "GetOnInit_IHandler")]
		public virtual unsafe void OnInit ([global::Android.Runtime.GeneratedEnum] global::Android.Speech.Tts.OperationResult p0)
		{
			if (id_onInit_I == IntPtr.Zero)
				id_onInit_I = JNIEnv.GetMethodID (class_ref, "onInit", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The enum is cast back to int for the "(I)V" descriptor, so the Java side receives
			// the original number.
			__args [0] = new JValue ((int) p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onInit_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInit", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for Java calls to onLocationChanged, one of the ILocationListener callbacks
		/// this class implements itself. The nested MyLocationListener keeps its own separate set.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Location argument is borrowed from the Java caller and wrapped with
			// DoNotTransfer.
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Talledor's own onLocationChanged, looked up on Talledor's class_ref.
		/// </summary>
		static IntPtr id_onLocationChanged_Landroid_location_Location_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnLocationChanged (global::Android.Locations.Location p0)
		{
			if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onLocationChanged_Landroid_location_Location_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLocationChanged", "(Landroid/location/Location;)V"), __args);
			// The Location wrapper is kept alive after whichever branch ran.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate for Java calls to onLowMemory, created once on first request.
		/// </summary>
		static Delegate cb_onLowMemory;
#pragma warning disable 0169
		static Delegate GetOnLowMemoryHandler ()
		{
			if (cb_onLowMemory == null)
				cb_onLowMemory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLowMemory);
			return cb_onLowMemory;
		}

		static void n_OnLowMemory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLowMemory ();
		}
#pragma warning restore 0169

		static IntPtr id_onLowMemory;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onLowMemory' and count(parameter)=0]"
		[Register ("onLowMemory", "()V", "GetOnLowMemoryHandler")]
		public virtual void OnLowMemory ()
		{
			if (id_onLowMemory == IntPtr.Zero)
				id_onLowMemory = JNIEnv.GetMethodID (class_ref, "onLowMemory", "()V");
			// The same virtual/non-virtual split as DeleteList, with no arguments to marshal.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onLowMemory);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLowMemory", "()V"));
		}

		/// <summary>
		/// Delegate for Java calls to onProviderDisabled, one of the ILocationListener callbacks.
		/// </summary>
		static Delegate cb_onProviderDisabled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderDisabled_Ljava_lang_String_);
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider name is copied into a .NET string with DoNotTransfer, and the Java
			// string stays owned by the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onProviderDisabled_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onProviderDisabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderDisabled (string p0)
		{
			if (id_onProviderDisabled_Ljava_lang_String_ == IntPtr.Zero)
				id_onProviderDisabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderDisabled", "(Ljava/lang/String;)V");
			// In the other direction, the wrapper makes its own Java copy of the name and deletes
			// it in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProviderDisabled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderDisabled", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to onProviderEnabled, built like the onProviderDisabled one.
		/// </summary>
		static Delegate cb_onProviderEnabled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderEnabled_Ljava_lang_String_);
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onProviderEnabled_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onProviderEnabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
		public virtual unsafe void OnProviderEnabled (string p0)
		{
			if (id_onProviderEnabled_Ljava_lang_String_ == IntPtr.Zero)
				id_onProviderEnabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderEnabled", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onProviderEnabled_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderEnabled", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for onStatusChanged, whose native signature carries a String, an int and a
		/// Bundle in that order, which _JniMarshal_PPLIL_V spells out.
		/// </summary>
		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The status int is cast to Availability without a range check, the same way
			// OperationResult is cast in n_OnInit_I.
			global::Android.Locations.Availability p1 = (global::Android.Locations.Availability) native_p1;
			// The extras Bundle is borrowed from the caller and wrapped with DoNotTransfer.
			global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onStatusChanged' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='android.os.Bundle']]"
		[Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
		public virtual unsafe void OnStatusChanged (string p0, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability p1, global::Android.OS.Bundle p2)
		{
			if (id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == IntPtr.Zero)
				id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue ((int) p1);
				__args [2] = new JValue (p2);
				// The status goes back as an int, and the Bundle goes as a handle in the third
				// slot.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// p2 is kept alive from inside finally, so it stays reachable even when the Java
				// call throws.
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Delegate for onUtteranceCompleted. This method is virtual with a connector, so Java
		/// callers reach a .NET override of it.
		/// </summary>
		static Delegate cb_onUtteranceCompleted_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnUtteranceCompleted_Ljava_lang_String_Handler ()
		{
			if (cb_onUtteranceCompleted_Ljava_lang_String_ == null)
				cb_onUtteranceCompleted_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUtteranceCompleted_Ljava_lang_String_);
			return cb_onUtteranceCompleted_Ljava_lang_String_;
		}

		static void n_OnUtteranceCompleted_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The utterance ID string is copied with DoNotTransfer before the virtual call.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUtteranceCompleted (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onUtteranceCompleted_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='onUtteranceCompleted' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUtteranceCompleted", "(Ljava/lang/String;)V", "GetOnUtteranceCompleted_Ljava_lang_String_Handler")]
		public virtual unsafe void OnUtteranceCompleted (string p0)
		{
			if (id_onUtteranceCompleted_Ljava_lang_String_ == IntPtr.Zero)
				id_onUtteranceCompleted_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onUtteranceCompleted", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onUtteranceCompleted_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUtteranceCompleted", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the static putpackagename, which takes one String and returns nothing.
		/// </summary>
		static IntPtr id_putpackagename_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='putpackagename' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("putpackagename", "(Ljava/lang/String;)V", "")]
		public static unsafe void Putpackagename (string p0)
		{
			if (id_putpackagename_Ljava_lang_String_ == IntPtr.Zero)
				id_putpackagename_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "putpackagename", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_putpackagename_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the static, parameterless saveList.
		/// </summary>
		static IntPtr id_saveList;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='saveList' and count(parameter)=0]"
		[Register ("saveList", "()V", "")]
		public static void SaveList ()
		{
			if (id_saveList == IntPtr.Zero)
				id_saveList = JNIEnv.GetStaticMethodID (class_ref, "saveList", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_saveList);
		}

		/// <summary>
		/// Cached ID of the static speakWords: one String argument and no result.
		/// </summary>
		static IntPtr id_speakWords_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='speakWords' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("speakWords", "(Ljava/lang/String;)V", "")]
		public static unsafe void SpeakWords (string p0)
		{
			if (id_speakWords_Ljava_lang_String_ == IntPtr.Zero)
				id_speakWords_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "speakWords", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_speakWords_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to stringToHexa. It is the only connector-backed method here
		/// that returns an object, hence the _JniMarshal_PPL_L shape ending in L.
		/// </summary>
		static Delegate cb_stringToHexa_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStringToHexa_Ljava_lang_String_Handler ()
		{
			if (cb_stringToHexa_Ljava_lang_String_ == null)
				cb_stringToHexa_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_StringToHexa_Ljava_lang_String_);
			return cb_stringToHexa_Ljava_lang_String_;
		}

		static IntPtr n_StringToHexa_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The .NET result becomes a new Java string. Its local reference is returned to Java
			// as the method's result and is not deleted here, since the caller receives it.
			IntPtr __ret = JNIEnv.NewString (__this.StringToHexa (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the exact-type path of StringToHexa.
		/// </summary>
		static IntPtr id_stringToHexa_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='stringToHexa' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("stringToHexa", "(Ljava/lang/String;)Ljava/lang/String;", "GetStringToHexa_Ljava_lang_String_Handler")]
		public virtual unsafe string StringToHexa (string p0)
		{
			if (id_stringToHexa_Ljava_lang_String_ == IntPtr.Zero)
				id_stringToHexa_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "stringToHexa", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// __ret is assigned in either branch and returned from inside try, so the finally
				// block still deletes native_p0 afterwards.
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_stringToHexa_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stringToHexa", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The connector lets Java's call to thread_talledor reach a .NET override.
		/// </summary>
		static Delegate cb_thread_talledor;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute of Thread_talledor. It builds the delegate
		/// on the first request and returns the same one afterwards.
		/// </summary>
		static Delegate GetThread_talledorHandler ()
		{
			if (cb_thread_talledor == null)
				cb_thread_talledor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Thread_talledor);
			return cb_thread_talledor;
		}

		static void n_Thread_talledor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Talledor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual method, so an override takes over. Without an override, the base
			// wrapper calls Java's thread_talledor non-virtually.
			__this.Thread_talledor ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID used when the object is exactly a Talledor.
		/// </summary>
		static IntPtr id_thread_talledor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor']/method[@name='thread_talledor' and count(parameter)=0]"
		[Register ("thread_talledor", "()V", "GetThread_talledorHandler")]
		public virtual void Thread_talledor ()
		{
			if (id_thread_talledor == IntPtr.Zero)
				id_thread_talledor = JNIEnv.GetMethodID (class_ref, "thread_talledor", "()V");
			// On a subclass, the method is looked up on ThresholdClass and called non-virtually,
			// so the Java base implementation runs instead of coming back through
			// n_Thread_talledor.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_thread_talledor);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "thread_talledor", "()V"));
		}

		/// <summary>
		/// Wrapper for the Java inner class talledor$MyLocationListener, where '$' separates the
		/// outer and inner class in the JNI name. With DoNotGenerateAcw=true the existing Java
		/// class is bound, and no new Java class is produced for this type.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/talledor$MyLocationListener", DoNotGenerateAcw=true)]
		public class MyLocationListener : global::Java.Lang.Object, global::Android.Locations.ILocationListener {

			/// <summary>
			/// Class handle for the inner class. It is separate from Talledor's java_class_handle
			/// because the nested type declares its own static field.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Looked up by its own JNI name, so IDs taken from this class_ref belong to
					// the inner class.
					return JNIEnv.FindClass ("com/torvodor/whisplib/talledor$MyLocationListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// The non-virtual calls in this listener use the inner class, not Talledor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with typeof(MyLocationListener), so a .NET subclass of the listener takes
			/// the non-virtual path against the inner class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (MyLocationListener); }
			}

			/// <summary>
			/// Lets the runtime wrap an existing Java listener without constructing one.
			/// </summary>
			protected MyLocationListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The Java constructor takes the outer object as its only argument, so a listener
			/// cannot be made without a Talledor.
			/// </summary>
			static IntPtr id_ctor_Lcom_torvodor_whisplib_talledor_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor.MyLocationListener']/constructor[@name='talledor.MyLocationListener' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.talledor']]"
			[Register (".ctor", "(Lcom/torvodor/whisplib/talledor;)V", "")]
			public unsafe MyLocationListener (global::Com.Torvodor.Whisplib.Talledor __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in Talledor's constructor, an attached Java object means no second one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				JValue* __args = stackalloc JValue [1];
				// The outer Talledor's handle is the only constructor argument, so __self has to
				// be bound to a Java object.
				__args [0] = new JValue (__self);
				if (GetType () != typeof (MyLocationListener)) {
					// For a .NET subclass, the constructor descriptor is built at run time from
					// the JNI name of GetType().DeclaringType, the type that encloses the
					// subclass, not fixed to talledor. For example, a subclass nested in a type
					// whose JNI name is a/B gets "(La/B;)V".
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The descriptor is rebuilt in the same way, so both halves of the
					// construction name the same constructor.
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
					return;
				}

				// The exact-type path uses the fixed descriptor, which names talledor as the outer
				// class.
				if (id_ctor_Lcom_torvodor_whisplib_talledor_ == IntPtr.Zero)
					id_ctor_Lcom_torvodor_whisplib_talledor_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/torvodor/whisplib/talledor;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_torvodor_whisplib_talledor_, __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java inner object is constructed with the outer Talledor passed in __args.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_torvodor_whisplib_talledor_, __args);
				// Keeps the outer Talledor wrapper reachable until the Java constructor has
				// returned.
				GC.KeepAlive (__self);
			}

			/// <summary>
			/// The listener's own callback delegate. It has the same name as Talledor's field but
			/// is a separate static in the nested class.
			/// </summary>
			static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
			static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
			{
				if (cb_onLocationChanged_Landroid_location_Location_ == null)
					cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationChanged_Landroid_location_Location_);
				return cb_onLocationChanged_Landroid_location_Location_;
			}

			static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Wraps the Java this as MyLocationListener, not Talledor, because the inner
				// object is the one receiving the callback.
				global::Com.Torvodor.Whisplib.Talledor.MyLocationListener __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor.MyLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnLocationChanged (p0);
			}
#pragma warning restore 0169

			static IntPtr id_onLocationChanged_Landroid_location_Location_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor.MyLocationListener']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
			[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
			public virtual unsafe void OnLocationChanged (global::Android.Locations.Location p0)
			{
				// Looked up on the inner class_ref, so it names the listener's onLocationChanged
				// and not Talledor's.
				if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
					id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The same dispatch rule, using the listener's own ThresholdType and
				// ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onLocationChanged_Landroid_location_Location_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLocationChanged", "(Landroid/location/Location;)V"), __args);
				// The Location wrapper is kept alive past either branch.
				GC.KeepAlive (p0);
			}

			static Delegate cb_onProviderDisabled_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
			{
				if (cb_onProviderDisabled_Ljava_lang_String_ == null)
					cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderDisabled_Ljava_lang_String_);
				return cb_onProviderDisabled_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's onProviderDisabled on the inner object lands here and is forwarded to the
			/// listener's virtual method.
			/// </summary>
			static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Torvodor.Whisplib.Talledor.MyLocationListener __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor.MyLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnProviderDisabled (p0);
			}
#pragma warning restore 0169

			static IntPtr id_onProviderDisabled_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor.MyLocationListener']/method[@name='onProviderDisabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onProviderDisabled", "(Ljava/lang/String;)V", "GetOnProviderDisabled_Ljava_lang_String_Handler")]
			public virtual unsafe void OnProviderDisabled (string p0)
			{
				// Cached ID of the inner class's onProviderDisabled, which is separate from
				// Talledor's ID of the same name.
				if (id_onProviderDisabled_Ljava_lang_String_ == IntPtr.Zero)
					id_onProviderDisabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderDisabled", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_onProviderDisabled_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderDisabled", "(Ljava/lang/String;)V"), __args);
				} finally {
					// The Java copy of the provider name is released whether or not the call
					// throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_onProviderEnabled_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
			{
				if (cb_onProviderEnabled_Ljava_lang_String_ == null)
					cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProviderEnabled_Ljava_lang_String_);
				return cb_onProviderEnabled_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's onProviderEnabled on the inner object lands here and is forwarded to the
			/// listener's virtual method.
			/// </summary>
			static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Torvodor.Whisplib.Talledor.MyLocationListener __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor.MyLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnProviderEnabled (p0);
			}
#pragma warning restore 0169

			static IntPtr id_onProviderEnabled_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor.MyLocationListener']/method[@name='onProviderEnabled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onProviderEnabled", "(Ljava/lang/String;)V", "GetOnProviderEnabled_Ljava_lang_String_Handler")]
			public virtual unsafe void OnProviderEnabled (string p0)
			{
				// Cached ID of the inner class's onProviderEnabled, looked up on the listener's
				// class_ref.
				if (id_onProviderEnabled_Ljava_lang_String_ == IntPtr.Zero)
					id_onProviderEnabled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProviderEnabled", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_onProviderEnabled_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProviderEnabled", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
#pragma warning disable 0169
			static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
			{
				if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
					cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
				return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
			}

			/// <summary>
			/// Entry point for the listener's onStatusChanged. It converts all three native
			/// arguments before calling the virtual method.
			/// </summary>
			static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
			{
				global::Com.Torvodor.Whisplib.Talledor.MyLocationListener __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor.MyLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The int is cast to Availability unchecked, as in Talledor.
				global::Android.Locations.Availability p1 = (global::Android.Locations.Availability) native_p1;
				// The extras Bundle is borrowed from the caller, like the other object arguments.
				global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnStatusChanged (p0, p1, p2);
			}
#pragma warning restore 0169

			static IntPtr id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor.MyLocationListener']/method[@name='onStatusChanged' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='android.os.Bundle']]"
			[Register ("onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V", "GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler")]
			public virtual unsafe void OnStatusChanged (string p0, [global::Android.Runtime.GeneratedEnum] global::Android.Locations.Availability p1, global::Android.OS.Bundle p2)
			{
				// Cached ID of the inner class's onStatusChanged.
				if (id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == IntPtr.Zero)
					id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue ((int) p1);
					__args [2] = new JValue (p2);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStatusChanged", "(Ljava/lang/String;ILandroid/os/Bundle;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					// As in Talledor's OnStatusChanged, p2 is kept alive from finally, which also
					// covers the case where the call throws.
					GC.KeepAlive (p2);
				}
			}

		}
	}
}
