/*
 * Wraps a Java Action object so managed code can read and write its protected int and string
 * fields, call its DoAction, ReadParam and ReadParam_old methods, and override those methods in
 * managed subclasses. The sbyte constants copy the Java action codes, numbered 0 through 22, with
 * Nbmaxactions equal to 23, one past the highest code. Each field or method access first resolves
 * the Java class through class_ref, then a JNI field or method ID that is cached in a static on
 * first use. When Java calls a method that a managed subclass overrides, control enters through an
 * n_ callback, which finds the managed wrapper for the Java this and forwards to the virtual
 * method.
 */
using System;
using System.Runtime;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/Action", DoNotGenerateAcw=true)]
	public class Action : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='END']"
		[Register ("END")]
		public const sbyte End = (sbyte) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='GOTO']"
		[Register ("GOTO")]
		public const sbyte Goto = (sbyte) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='HIDE']"
		[Register ("HIDE")]
		public const sbyte Hide = (sbyte) 20;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='INFO']"
		[Register ("INFO")]
		public const sbyte Info = (sbyte) 13;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='NBMAXACTIONS']"
		[Register ("NBMAXACTIONS")]
		public const sbyte Nbmaxactions = (sbyte) 23;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='NEXT']"
		[Register ("NEXT")]
		public const sbyte Next = (sbyte) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='NOACTION']"
		[Register ("NOACTION")]
		public const sbyte Noaction = (sbyte) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='OPEN']"
		[Register ("OPEN")]
		public const sbyte Open = (sbyte) 16;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='PCALL']"
		[Register ("PCALL")]
		public const sbyte Pcall = (sbyte) 9;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='PREVIOUS']"
		[Register ("PREVIOUS")]
		public const sbyte Previous = (sbyte) 3;
		/// <summary>
		/// JNI field ID for Parameter1. It is looked up on the first access and reused afterwards,
		/// and IntPtr.Zero means it has not been resolved yet.
		/// </summary>
		static IntPtr Parameter1_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='Parameter1']"
		[Register ("Parameter1")]
		protected int Parameter1 {
			// Reads the Java int field "Parameter1" of the wrapped object. The signature "I" must
			// match the Java field type, or the ID lookup fails. The property is protected, so
			// only subclasses of Action can reach it.
			get {
				if (Parameter1_jfieldId == IntPtr.Zero)
					Parameter1_jfieldId = JNIEnv.GetFieldID (class_ref, "Parameter1", "I");
				return JNIEnv.GetIntField (Handle, Parameter1_jfieldId);
			}
			set {
				if (Parameter1_jfieldId == IntPtr.Zero)
					Parameter1_jfieldId = JNIEnv.GetFieldID (class_ref, "Parameter1", "I");
				// Writes straight through to the Java object. Nothing is kept on the managed side,
				// so a later read returns whatever the Java field holds at that moment.
				JNIEnv.SetField (Handle, Parameter1_jfieldId, value);
			}
		}

		static IntPtr Parameter2_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='Parameter2']"
		[Register ("Parameter2")]
		protected string Parameter2 {
			get {
				if (Parameter2_jfieldId == IntPtr.Zero)
					Parameter2_jfieldId = JNIEnv.GetFieldID (class_ref, "Parameter2", "Ljava/lang/String;");
				// GetObjectField returns a new local reference. TransferLocalRef hands it to
				// GetString, which releases it after converting the Java string, so repeated reads
				// do not pile up local references.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, Parameter2_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Parameter2_jfieldId == IntPtr.Zero)
					Parameter2_jfieldId = JNIEnv.GetFieldID (class_ref, "Parameter2", "Ljava/lang/String;");
				// NewString creates a Java string holding value and returns a local reference to
				// it. SetField makes the field point at that string, and the finally block deletes
				// the local reference even if SetField throws, because the field now keeps the
				// string reachable on its own.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Parameter2_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='RUN']"
		[Register ("RUN")]
		public const sbyte Run = (sbyte) 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SAVE']"
		[Register ("SAVE")]
		public const sbyte Save = (sbyte) 17;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SCRIPT']"
		[Register ("SCRIPT")]
		public const sbyte Script = (sbyte) 15;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SCROLL_H']"
		[Register ("SCROLL_H")]
		public const sbyte ScrollH = (sbyte) 18;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SCROLL_V']"
		[Register ("SCROLL_V")]
		public const sbyte ScrollV = (sbyte) 19;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SEARCH']"
		[Register ("SEARCH")]
		public const sbyte Search = (sbyte) 7;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SEND']"
		[Register ("SEND")]
		public const sbyte Send = (sbyte) 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SHOW']"
		[Register ("SHOW")]
		public const sbyte Show = (sbyte) 21;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SSMS']"
		[Register ("SSMS")]
		public const sbyte Ssms = (sbyte) 10;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='SUPDATE']"
		[Register ("SUPDATE")]
		public const sbyte Supdate = (sbyte) 12;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='TRANSAC']"
		[Register ("TRANSAC")]
		public const sbyte Transac = (sbyte) 6;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='TTS']"
		[Register ("TTS")]
		public const sbyte Tts = (sbyte) 11;
		/// <summary>
		/// Cached ID for the int field TypeAction. Any sbyte code above can be assigned to this
		/// property through implicit widening; for example, TypeAction = Action.Goto stores 1.
		/// </summary>
		static IntPtr TypeAction_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='TypeAction']"
		[Register ("TypeAction")]
		protected int TypeAction {
			get {
				if (TypeAction_jfieldId == IntPtr.Zero)
					TypeAction_jfieldId = JNIEnv.GetFieldID (class_ref, "TypeAction", "I");
				return JNIEnv.GetIntField (Handle, TypeAction_jfieldId);
			}
			set {
				if (TypeAction_jfieldId == IntPtr.Zero)
					TypeAction_jfieldId = JNIEnv.GetFieldID (class_ref, "TypeAction", "I");
				JNIEnv.SetField (Handle, TypeAction_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='VOLUME']"
		[Register ("VOLUME")]
		public const sbyte Volume = (sbyte) 14;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/field[@name='WIFI']"
		[Register ("WIFI")]
		public const sbyte Wifi = (sbyte) 22;

		/// <summary>
		/// Global reference to the Java class. JNIEnv.FindClass fills it on the first read of
		/// class_ref and returns it directly after that, and every field and method ID lookup in
		/// this class goes through it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/Action", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java binding stops. When the runtime
		/// type is exactly Action, methods dispatch virtually. When it is a managed subclass, they
		/// call the Java implementation on this class non-virtually, so a managed override that
		/// calls base does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Action); }
		}

		/// <summary>
		/// This is the only constructor, and it wraps an existing Java reference; transfer says
		/// whether the wrapper takes ownership of that reference. Because there is no public
		/// constructor, instances come either from Java or from managed subclasses.
		/// </summary>
		protected Action (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for the Java-to-managed callback, created once by GetDoAction_ZHandler. Holding
		/// it in a static keeps the garbage collector from freeing a delegate that native code
		/// still points at.
		/// </summary>
		static Delegate cb_DoAction_Z;
#pragma warning disable 0169
		/// <summary>
		/// DoAction's Register attribute names this method, so the runtime calls it to get a native
		/// entry point when a managed subclass overrides DoAction.
		/// </summary>
		static Delegate GetDoAction_ZHandler ()
		{
			if (cb_DoAction_Z == null)
				cb_DoAction_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_I) n_DoAction_Z);
			return cb_DoAction_Z;
		}

		/// <summary>
		/// Runs when Java calls DoAction on an object backed by a managed subclass. It finds the
		/// managed wrapper for native__this without taking ownership of the caller's reference,
		/// then calls the virtual DoAction so the override runs and its int goes back to Java.
		/// </summary>
		static int n_DoAction_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Torvodor.Whisplib.Action __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DoAction (p0);
		}
#pragma warning restore 0169

		static IntPtr id_DoAction_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/method[@name='DoAction' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("DoAction", "(Z)I", "GetDoAction_ZHandler")]
		public virtual unsafe int DoAction (bool p0)
		{
			// The method ID is cached for the virtual path only; the non-virtual branch below
			// looks its ID up again on every call.
			if (id_DoAction_Z == IntPtr.Zero)
				id_DoAction_Z = JNIEnv.GetMethodID (class_ref, "DoAction", "(Z)I");
			try {
				// A single stack-allocated JValue carries the Java boolean argument and lives only
				// for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// If the type is exactly Action, this is an ordinary virtual Java call, so an
				// override in a Java subclass still runs. For a managed subclass, it is a
				// non-virtual call to the Java Action implementation, which is what base.DoAction
				// reaches; a virtual call at that point would re-enter the managed override and
				// recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_DoAction_Z, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DoAction", "(Z)I"), __args);
			} finally {
			}
		}

		static Delegate cb_ReadParam_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate once, in the same way as GetDoAction_ZHandler,
		/// but for ReadParam.
		/// </summary>
		static Delegate GetReadParam_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_Ljava_lang_String_ == null)
				cb_ReadParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ReadParam_Ljava_lang_String_);
			return cb_ReadParam_Ljava_lang_String_;
		}

		static bool n_ReadParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Action __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string argument without taking ownership, because the local
			// reference belongs to the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ReadParam (p0);
		}
#pragma warning restore 0169

		static IntPtr id_ReadParam_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/method[@name='ReadParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ReadParam", "(Ljava/lang/String;)Z", "GetReadParam_Ljava_lang_String_Handler")]
		public virtual unsafe bool ReadParam (string p0)
		{
			if (id_ReadParam_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam", "(Ljava/lang/String;)Z");
			// The managed string is copied into a new Java string. Its local reference is deleted
			// in the finally block whether the call returns normally or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __rm;
				// The same exact-type test as in DoAction chooses between virtual and non-virtual
				// dispatch.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_ReadParam_Ljava_lang_String_, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam", "(Ljava/lang/String;)Z"), __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_ReadParam_old_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadParam_old_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_old_Ljava_lang_String_ == null)
				cb_ReadParam_old_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ReadParam_old_Ljava_lang_String_);
			return cb_ReadParam_old_Ljava_lang_String_;
		}

		/// <summary>
		/// ReadParam_old has the same JNI signature as ReadParam and is wired the same way, but it
		/// has its own cached delegate and method ID. The two are separate Java methods, so
		/// overriding one leaves the other unchanged.
		/// </summary>
		static bool n_ReadParam_old_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Action __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ReadParam_old (p0);
		}
#pragma warning restore 0169

		static IntPtr id_ReadParam_old_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Action']/method[@name='ReadParam_old' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ReadParam_old", "(Ljava/lang/String;)Z", "GetReadParam_old_Ljava_lang_String_Handler")]
		public virtual unsafe bool ReadParam_old (string p0)
		{
			if (id_ReadParam_old_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_old_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam_old", "(Ljava/lang/String;)Z");
			// The temporary Java string's local reference is released in the finally block below,
			// as it is in ReadParam.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __rm;
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_ReadParam_old_Ljava_lang_String_, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam_old", "(Ljava/lang/String;)Z"), __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
