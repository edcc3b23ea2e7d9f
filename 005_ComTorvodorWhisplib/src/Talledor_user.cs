/*
 * Wraps the Java class com/torvodor/whisplib/talledor_user for C#. Its static fields become static
 * properties that are read and written through JNI, and its two constructors and its set_Handler
 * method are reached through cached method IDs. Each accessor resolves class_ref and its own field
 * or method ID on first use, then reuses them. Calls run in both directions: Set_Handler calls
 * into Java, and n_Set_Handler, reached through the delegate that
 * GetSet_Handler_Lcom_torvodor_whisplib_CHandler_Handler returns, lets Java call a managed
 * override. ThresholdType and ThresholdClass decide whether a Java call may dispatch virtually or
 * must target the bound class's own code.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	/// <summary>
	/// Binds the Java class talledor_user; DoNotGenerateAcw means no Java callable wrapper is
	/// generated, so the Java class must already exist in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/talledor_user", DoNotGenerateAcw=true)]
	public class Talledor_user : global::Java.Lang.Object {
		/// <summary>
		/// Each bound static field has one cached JNI field ID. It stays IntPtr.Zero until the
		/// property is first read or written, then holds the ID for as long as the class is loaded.
		/// </summary>
		static IntPtr Handler_jfieldId;
		static IntPtr MY_UUID_jfieldId;
		static IntPtr MY_UUIDSession_jfieldId;
		static IntPtr T_data_containt_ABORT_jfieldId;
		static IntPtr TerminalType_jfieldId;

		/// <summary>
		/// A C# const is copied into calling code at build time, so this value is read without JNI,
		/// and a different value on the Java side is not seen here.
		/// </summary>
		[Register ("TALLEDOR_UUID_SIZE")]
		public const int TalledorUuidSize = (int) 40;
		static IntPtr code_jfieldId;
		static IntPtr domain_jfieldId;
		static IntPtr email_jfieldId;
		static IntPtr first_name_jfieldId;
		static IntPtr last_name_jfieldId;
		static IntPtr taille_max_fichiers_jfieldId;

		[Register ("Handler")]
		public static global::Com.Torvodor.Whisplib.CHandler Handler {
			get {
				if (Handler_jfieldId == IntPtr.Zero)
					Handler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Handler", "Lcom/torvodor/whisplib/CHandler;");
				// GetObject takes over the local reference from GetStaticObjectField and returns a
				// CHandler wrapper for the Java object stored in the field.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.GetStaticObjectField (class_ref, Handler_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Handler_jfieldId == IntPtr.Zero)
					Handler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Handler", "Lcom/torvodor/whisplib/CHandler;");
				// ToLocalJniHandle gives a new local reference to the Java object behind value,
				// and the finally block frees it once the field is set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, Handler_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("MY_UUID")]
		public static string? MyUuid {
			get {
				if (MY_UUID_jfieldId == IntPtr.Zero)
					MY_UUID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MY_UUID", "Ljava/lang/String;");
				// Because of TransferLocalRef, GetString copies the string out of Java and
				// releases the local reference itself.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, MY_UUID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MY_UUID_jfieldId == IntPtr.Zero)
					MY_UUID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MY_UUID", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, MY_UUID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("MY_UUIDSession")]
		public static string? MYUUIDSession {
			get {
				if (MY_UUIDSession_jfieldId == IntPtr.Zero)
					MY_UUIDSession_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MY_UUIDSession", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, MY_UUIDSession_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MY_UUIDSession_jfieldId == IntPtr.Zero)
					MY_UUIDSession_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MY_UUIDSession", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, MY_UUIDSession_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("T_data_containt_ABORT")]
		public static global::System.Collections.Generic.IList<byte>? TDataContaintABORT {
			get {
				if (T_data_containt_ABORT_jfieldId == IntPtr.Zero)
					T_data_containt_ABORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "T_data_containt_ABORT", "[B");
				// FromJniHandle builds the IList<byte> from the Java array and takes ownership of
				// the local reference.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, T_data_containt_ABORT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (T_data_containt_ABORT_jfieldId == IntPtr.Zero)
					T_data_containt_ABORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "T_data_containt_ABORT", "[B");
				// Before it is stored, the list is turned into a local reference to a Java byte
				// array, which the finally block frees.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, T_data_containt_ABORT_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("TerminalType")]
		public static string? TerminalType {
			get {
				if (TerminalType_jfieldId == IntPtr.Zero)
					TerminalType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalType", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, TerminalType_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TerminalType_jfieldId == IntPtr.Zero)
					TerminalType_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TerminalType", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, TerminalType_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("code")]
		public static string? Code {
			get {
				if (code_jfieldId == IntPtr.Zero)
					code_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "code", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, code_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (code_jfieldId == IntPtr.Zero)
					code_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "code", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, code_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("domain")]
		public static string? Domain {
			get {
				if (domain_jfieldId == IntPtr.Zero)
					domain_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "domain", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, domain_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (domain_jfieldId == IntPtr.Zero)
					domain_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "domain", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, domain_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("email")]
		public static string? Email {
			get {
				if (email_jfieldId == IntPtr.Zero)
					email_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "email", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, email_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (email_jfieldId == IntPtr.Zero)
					email_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "email", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, email_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("first_name")]
		public static string? FirstName {
			get {
				if (first_name_jfieldId == IntPtr.Zero)
					first_name_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "first_name", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, first_name_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (first_name_jfieldId == IntPtr.Zero)
					first_name_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "first_name", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, first_name_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("last_name")]
		public static string? LastName {
			get {
				if (last_name_jfieldId == IntPtr.Zero)
					last_name_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "last_name", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, last_name_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (last_name_jfieldId == IntPtr.Zero)
					last_name_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "last_name", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, last_name_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("taille_max_fichiers")]
		public static int TailleMaxFichiers {
			get {
				if (taille_max_fichiers_jfieldId == IntPtr.Zero)
					taille_max_fichiers_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "taille_max_fichiers", "I");
				// An int field involves no object reference: the value is returned directly and
				// nothing has to be freed.
				return JNIEnv.GetStaticIntField (class_ref, taille_max_fichiers_jfieldId);
			}
			set {
				if (taille_max_fichiers_jfieldId == IntPtr.Zero)
					taille_max_fichiers_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "taille_max_fichiers", "I");
				// The int is passed by value here too, so this setter needs no try/finally.
				JNIEnv.SetStaticField (class_ref, taille_max_fichiers_jfieldId, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				// The class is looked up once. After that, java_class_handle holds a global
				// reference that every accessor and constructor reuses.
				return JNIEnv.FindClass ("com/torvodor/whisplib/talledor_user", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// Set_Handler compares the runtime type with ThresholdType to choose between a virtual and
		/// a nonvirtual Java call on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Talledor_user); }
		}

		/// <summary>
		/// Wraps a Java instance that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected Talledor_user (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_torvodor_whisplib_CThreadTimer_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor_user']/constructor[@name='talledor_user' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.CThreadTimer']]"
		[Register (".ctor", "(Lcom/torvodor/whisplib/CThreadTimer;)V", "")]
		public unsafe Talledor_user (global::Com.Torvodor.Whisplib.CThreadTimer p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this peer, so the
			// constructor returns without creating another one.
			if (Handle != IntPtr.Zero)
				return;

			// The single argument goes into a stack-allocated JValue array, which holds only p0's
			// JNI handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the instance must belong to the subclass's own Java class,
			// so it is created from GetType() and not from class_ref and the cached constructor
			// ID.
			if (GetType () != typeof (Talledor_user)) {
				// Creation is split into steps. StartCreateInstance allocates the Java object,
				// SetHandle binds it to this peer, and only then does FinishCreateInstance run the
				// Java constructor, so callbacks made during that constructor can find the managed
				// peer.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/torvodor/whisplib/CThreadTimer;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/torvodor/whisplib/CThreadTimer;)V", __args);
				// The JValue holds only p0's handle, not the managed object, so KeepAlive keeps p0
				// reachable until the JNI calls are done.
				GC.KeepAlive (p0);
				return;
			}

			// On the exact-type path, the constructor is found under the name <init> with the
			// one-argument signature, and its ID is cached.
			if (id_ctor_Lcom_torvodor_whisplib_CThreadTimer_ == IntPtr.Zero)
				id_ctor_Lcom_torvodor_whisplib_CThreadTimer_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/torvodor/whisplib/CThreadTimer;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_torvodor_whisplib_CThreadTimer_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_torvodor_whisplib_CThreadTimer_, __args);
			GC.KeepAlive (p0);
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor_user']/constructor[@name='talledor_user' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Talledor_user () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (Talledor_user)) {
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
		}

		/// <summary>
		/// Caches the delegate given to the runtime, so it is created once and stays referenced for
		/// as long as Java may call it.
		/// </summary>
		static Delegate cb_set_Handler_Lcom_torvodor_whisplib_CHandler_;
		/// <summary>
		/// This method is named as the connector in the Register attribute on Set_Handler. The
		/// runtime calls it when it registers a managed override, so that Java calls to set_Handler
		/// reach n_Set_Handler.
		/// </summary>
		static Delegate GetSet_Handler_Lcom_torvodor_whisplib_CHandler_Handler ()
		{
			if (cb_set_Handler_Lcom_torvodor_whisplib_CHandler_ == null)
				cb_set_Handler_Lcom_torvodor_whisplib_CHandler_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Set_Handler_Lcom_torvodor_whisplib_CHandler_));
			return cb_set_Handler_Lcom_torvodor_whisplib_CHandler_;
		}

		static IntPtr id_set_Handler_Lcom_torvodor_whisplib_CHandler_;
		/// <summary>
		/// Entry point from Java. native__this and native_p0 are handles owned by the JNI caller,
		/// hence DoNotTransfer. The call is passed on to the virtual Set_Handler, so a managed
		/// override runs.
		/// </summary>
		static void n_Set_Handler_Lcom_torvodor_whisplib_CHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Talledor_user __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor_user> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Torvodor.Whisplib.CHandler p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_Handler (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='talledor_user']/method[@name='set_Handler' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.CHandler']]"
		[Register ("set_Handler", "(Lcom/torvodor/whisplib/CHandler;)V", "GetSet_Handler_Lcom_torvodor_whisplib_CHandler_Handler")]
		public virtual unsafe void Set_Handler (global::Com.Torvodor.Whisplib.CHandler p0)
		{
			// The cached method ID is used only on the exact-type path below.
			if (id_set_Handler_Lcom_torvodor_whisplib_CHandler_ == IntPtr.Zero)
				id_set_Handler_Lcom_torvodor_whisplib_CHandler_ = JNIEnv.GetMethodID (class_ref, "set_Handler", "(Lcom/torvodor/whisplib/CHandler;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// When this object is exactly Talledor_user, an ordinary virtual Java call reaches the
			// right code.
			if (((object) this).GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_set_Handler_Lcom_torvodor_whisplib_CHandler_, __args);
				GC.KeepAlive (p0);
				return;
			}
			// For a subclass, the Java object belongs to the subclass's own class, whose
			// set_Handler may route back into managed code. Calling the bound class's
			// implementation nonvirtually stops a managed override that calls base from looping
			// back into itself. The method ID for this path is looked up on every call.
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_Handler", "(Lcom/torvodor/whisplib/CHandler;)V"), __args);
			GC.KeepAlive (p0);
		}

	}
}
