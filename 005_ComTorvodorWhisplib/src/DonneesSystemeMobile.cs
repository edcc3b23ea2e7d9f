/*
 * Exposes the Java class com/torvodor/whisplib/DonneesSystemeMobile to managed code through JNI.
 * Its two string fields, TerminalType and plate_forme, are read and written directly as
 * properties. The methods calcul_TerminalType, get_TerminalType, get_nom_et_modele, get_os,
 * get_version_firmeware and set_version_firmeware are called on the Java object. Field and method
 * IDs are looked up on first use and cached in static fields shared by all instances. Each method
 * also has an n_ callback and a handler getter, so Java can reach managed overrides, and strings
 * cross the boundary as new Java strings or as managed copies.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib
{
	/// <java-name>
	/// com/torvodor/whisplib/DonneesSystemeMobile
	/// </java-name>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/DonneesSystemeMobile", DoNotGenerateAcw=true)]
	public class DonneesSystemeMobile : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID shared by the getter and the setter; whichever runs first fills it
		/// in.
		/// </summary>
		static IntPtr TerminalType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/field[@name='TerminalType']"
		[global::Android.Runtime.Register ("TerminalType")]
		public unsafe string? TerminalType {
			get {
				if (TerminalType_jfieldId == IntPtr.Zero)
					TerminalType_jfieldId = JNIEnv.GetFieldID (class_ref, "TerminalType", "Ljava/lang/String;");
				// GetObjectField returns a local reference. With TransferLocalRef, GetString
				// converts it and releases it, so repeated reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, TerminalType_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TerminalType_jfieldId == IntPtr.Zero)
					TerminalType_jfieldId = JNIEnv.GetFieldID (class_ref, "TerminalType", "Ljava/lang/String;");
				// The new Java string is a local reference. Once SetField has stored it, the field
				// holds the value, so the local reference is deleted in finally whether or not
				// SetField throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, TerminalType_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same caching and string handling as TerminalType, for the Java field plate_forme exposed
		/// under the name PlateForme.
		/// </summary>
		static IntPtr plate_forme_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/field[@name='plate_forme']"
		[global::Android.Runtime.Register ("plate_forme")]
		public unsafe string? PlateForme {
			get {
				if (plate_forme_jfieldId == IntPtr.Zero)
					plate_forme_jfieldId = JNIEnv.GetFieldID (class_ref, "plate_forme", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, plate_forme_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (plate_forme_jfieldId == IntPtr.Zero)
					plate_forme_jfieldId = JNIEnv.GetFieldID (class_ref, "plate_forme", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, plate_forme_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI class reference that FindClass fills in the first time class_ref is read. The field
		/// and method lookups above and below all depend on it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/DonneesSystemeMobile", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DonneesSystemeMobile); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		protected DonneesSystemeMobile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/constructor[@name='DonneesSystemeMobile' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DonneesSystemeMobile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created for that subclass's Java
				// type, so its overrides can be reached from Java. Otherwise the cached
				// DonneesSystemeMobile constructor ID is used.
				if (GetType () != typeof (DonneesSystemeMobile)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef makes the wrapper own the new local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate built on first request by the handler getter named in the Register attribute,
		/// and reused for every later Java call to calcul_TerminalType.
		/// </summary>
		static Delegate? cb_calcul_TerminalType;
#pragma warning disable 0169
		static Delegate GetCalcul_TerminalTypeHandler ()
		{
			if (cb_calcul_TerminalType == null)
				cb_calcul_TerminalType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Calcul_TerminalType);
			return cb_calcul_TerminalType;
		}

		static IntPtr n_Calcul_TerminalType (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference belongs to the JNI caller, so the wrapper is looked up with
			// DoNotTransfer.
			global::Com.Torvodor.Whisplib.DonneesSystemeMobile __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DonneesSystemeMobile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result becomes a new Java string local reference, which is handed back
			// to Java as the return value.
			return JNIEnv.NewString (__this.Calcul_TerminalType ());
		}
#pragma warning restore 0169

		static IntPtr id_calcul_TerminalType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/method[@name='calcul_TerminalType' and count(parameter)=0]"
		[global::Android.Runtime.Register ("calcul_TerminalType", "()Ljava/lang/String;", "GetCalcul_TerminalTypeHandler")]
		public virtual unsafe string? Calcul_TerminalType ()
		{
			// The method ID is looked up once and kept in a static field for all later calls.
			if (id_calcul_TerminalType == IntPtr.Zero)
				id_calcul_TerminalType = JNIEnv.GetMethodID (class_ref, "calcul_TerminalType", "()Ljava/lang/String;");

			// The call is virtual when the runtime type is exactly DonneesSystemeMobile. For a
			// managed subclass it is non-virtual on this class, so a subclass override that calls
			// base does not loop back into itself. The returned local reference is converted and
			// released by GetString.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_calcul_TerminalType), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calcul_TerminalType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_TerminalType;
#pragma warning disable 0169
		static Delegate GetGet_TerminalTypeHandler ()
		{
			if (cb_get_TerminalType == null)
				cb_get_TerminalType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_TerminalType);
			return cb_get_TerminalType;
		}

		static IntPtr n_Get_TerminalType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.DonneesSystemeMobile __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DonneesSystemeMobile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as n_Calcul_TerminalType, with the result of Get_TerminalType.
			return JNIEnv.NewString (__this.Get_TerminalType ());
		}
#pragma warning restore 0169

		static IntPtr id_get_TerminalType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/method[@name='get_TerminalType' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_TerminalType", "()Ljava/lang/String;", "GetGet_TerminalTypeHandler")]
		public virtual unsafe string? Get_TerminalType ()
		{
			if (id_get_TerminalType == IntPtr.Zero)
				id_get_TerminalType = JNIEnv.GetMethodID (class_ref, "get_TerminalType", "()Ljava/lang/String;");

			// Same dispatch rule as Calcul_TerminalType: virtual for the exact type, non-virtual
			// on this class for a subclass.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_TerminalType), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_TerminalType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_nom_et_modele;
#pragma warning disable 0169
		static Delegate GetGet_nom_et_modeleHandler ()
		{
			if (cb_get_nom_et_modele == null)
				cb_get_nom_et_modele = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_nom_et_modele);
			return cb_get_nom_et_modele;
		}

		static IntPtr n_Get_nom_et_modele (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.DonneesSystemeMobile __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DonneesSystemeMobile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's string, which can be null, is turned into a Java string for the
			// caller.
			return JNIEnv.NewString (__this.Get_nom_et_modele ());
		}
#pragma warning restore 0169

		static IntPtr id_get_nom_et_modele;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/method[@name='get_nom_et_modele' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_nom_et_modele", "()Ljava/lang/String;", "GetGet_nom_et_modeleHandler")]
		public virtual unsafe string? Get_nom_et_modele ()
		{
			if (id_get_nom_et_modele == IntPtr.Zero)
				id_get_nom_et_modele = JNIEnv.GetMethodID (class_ref, "get_nom_et_modele", "()Ljava/lang/String;");

			// Non-virtual calls look up their method ID each time, so only the exact-type path
			// uses the cached ID.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_nom_et_modele), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_nom_et_modele", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_os;
#pragma warning disable 0169
		static Delegate GetGet_osHandler ()
		{
			if (cb_get_os == null)
				cb_get_os = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_os);
			return cb_get_os;
		}

		static IntPtr n_Get_os (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.DonneesSystemeMobile __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DonneesSystemeMobile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as the other getters: look up the wrapper, call the override, and
			// return a new Java string.
			return JNIEnv.NewString (__this.Get_os ());
		}
#pragma warning restore 0169

		static IntPtr id_get_os;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/method[@name='get_os' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_os", "()Ljava/lang/String;", "GetGet_osHandler")]
		public virtual unsafe string? Get_os ()
		{
			if (id_get_os == IntPtr.Zero)
				id_get_os = JNIEnv.GetMethodID (class_ref, "get_os", "()Ljava/lang/String;");

			// The Java result is converted to a managed string, which can be null.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_os), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_os", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_get_version_firmeware;
#pragma warning disable 0169
		static Delegate GetGet_version_firmewareHandler ()
		{
			if (cb_get_version_firmeware == null)
				cb_get_version_firmeware = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_version_firmeware);
			return cb_get_version_firmeware;
		}

		static IntPtr n_Get_version_firmeware (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.DonneesSystemeMobile __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DonneesSystemeMobile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as the other getters, returning the result of Get_version_firmeware.
			return JNIEnv.NewString (__this.Get_version_firmeware ());
		}
#pragma warning restore 0169

		static IntPtr id_get_version_firmeware;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/method[@name='get_version_firmeware' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_version_firmeware", "()Ljava/lang/String;", "GetGet_version_firmewareHandler")]
		public virtual unsafe string? Get_version_firmeware ()
		{
			if (id_get_version_firmeware == IntPtr.Zero)
				id_get_version_firmeware = JNIEnv.GetMethodID (class_ref, "get_version_firmeware", "()Ljava/lang/String;");

			// Same virtual or non-virtual choice as the other methods of this class.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_version_firmeware), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_version_firmeware", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_set_version_firmeware_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet_version_firmeware_Ljava_lang_String_Handler ()
		{
			if (cb_set_version_firmeware_Ljava_lang_String_ == null)
				cb_set_version_firmeware_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_version_firmeware_Ljava_lang_String_);
			return cb_set_version_firmeware_Ljava_lang_String_;
		}

		static void n_Set_version_firmeware_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.DonneesSystemeMobile __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DonneesSystemeMobile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference is owned by the JNI caller, so it is copied into a managed
			// string without taking ownership; it can be null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set_version_firmeware (p0);
		}
#pragma warning restore 0169

		static IntPtr id_set_version_firmeware_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DonneesSystemeMobile']/method[@name='set_version_firmeware' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("set_version_firmeware", "(Ljava/lang/String;)V", "GetSet_version_firmeware_Ljava_lang_String_Handler")]
		public virtual unsafe void Set_version_firmeware (string? p0)
		{
			if (id_set_version_firmeware_Ljava_lang_String_ == IntPtr.Zero)
				id_set_version_firmeware_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set_version_firmeware", "(Ljava/lang/String;)V");
			// The argument is turned into a Java string local reference before the call, and it is
			// deleted in finally so it is released even if the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual for the exact type, non-virtual on this class for a subclass, as in the
				// other methods.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_set_version_firmeware_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_version_firmeware", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
