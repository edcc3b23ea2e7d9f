/*
 * Exposes the Java class com/torvodor/whisplib/objet to C# through JNI: each property reads or
 * writes a Java field, and each method calls the Java method of the same name on the object behind
 * Handle. Field and method IDs are looked up on first use and cached in static fields, all
 * resolved against class_ref, which caches the class handle. Each method also has an n_ callback
 * and a delegate getter, named in its Register attribute, through which Java can reach a managed
 * override. Calls choose virtual or nonvirtual dispatch by comparing the runtime type with
 * ThresholdType, and reference arguments become JNI local refs that are released after the call,
 * with arrays copied back.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Torvodor.Whisplib
{
    /// <summary>
    /// Binds this class to the existing Java class name; DoNotGenerateAcw means no Java wrapper
    /// class is produced for Objet itself, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("com/torvodor/whisplib/objet", DoNotGenerateAcw=true)]
    public class Objet : global::Java.Lang.Object
    {
        /// <summary>
        /// Cache for the Java class handle; FindClass fills it on first access through class_ref
        /// and reuses it afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field, method and constructor lookup below goes through this property, so they all
        /// share the one cached class handle.
        /// </summary>
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass("com/torvodor/whisplib/objet", ref java_class_handle); }
        }
        /// <summary>
        /// Cached JNI field ID for the static field; IntPtr.Zero means it has not been looked up
        /// yet, which is why both accessors test it first.
        /// </summary>
        static IntPtr MAX_objet_SIZE_jfieldId;
        /// <summary>
        /// Static property: it reads and writes the field on the Java class, not on an instance, so
        /// no Handle is involved and the value is shared across all Java objet instances.
        /// </summary>
        [Register("MAX_objet_SIZE")]
        public static int MAXObjetSIZE {
            get {
                if (MAX_objet_SIZE_jfieldId == IntPtr.Zero) {
                    // "I" is the JNI type signature for int and has to match the Java field's
                    // declared type for the lookup to succeed.
                    MAX_objet_SIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAX_objet_SIZE", "I");
                }
                return JNIEnv.GetStaticIntField (class_ref, MAX_objet_SIZE_jfieldId);
            }
            set {
                if (MAX_objet_SIZE_jfieldId == IntPtr.Zero) {
                    MAX_objet_SIZE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAX_objet_SIZE", "I");
                }
                // Writes the value straight into the Java field; nothing on this side checks its
                // range.
                JNIEnv.SetStaticField (class_ref, MAX_objet_SIZE_jfieldId, value);
            }
        }

        /// <summary>
        /// Field IDs belong to the class, not to an object, so one static cache serves every
        /// instance.
        /// </summary>
        static IntPtr ident_jfieldId;
        /// <summary>
        /// Instance field: unlike MAXObjetSIZE it is read through Handle, so this wrapper needs a
        /// live Java object behind it.
        /// </summary>
        [Register("ident")]
        public int Ident {
            get {
                if (ident_jfieldId == IntPtr.Zero) {
                    ident_jfieldId = JNIEnv.GetFieldID (class_ref, "ident", "I");
                }
                return JNIEnv.GetIntField (Handle, ident_jfieldId);
            }
            set {
                if (ident_jfieldId == IntPtr.Zero) {
                    ident_jfieldId = JNIEnv.GetFieldID (class_ref, "ident", "I");
                }
                JNIEnv.SetField (Handle, ident_jfieldId, value);
            }
        }

        /// <summary>
        /// Raw field access: reading or writing Length runs no Java code, unlike the Get_length and
        /// Set_length methods further down.
        /// </summary>
        static IntPtr length_jfieldId;
        [Register("length")]
        public int Length {
            get {
                if (length_jfieldId == IntPtr.Zero) {
                    length_jfieldId = JNIEnv.GetFieldID (class_ref, "length", "I");
                }
                return JNIEnv.GetIntField (Handle, length_jfieldId);
            }
            set {
                if (length_jfieldId == IntPtr.Zero) {
                    length_jfieldId = JNIEnv.GetFieldID (class_ref, "length", "I");
                }
                JNIEnv.SetField (Handle, length_jfieldId, value);
            }
        }

        /// <summary>
        /// Same lazily cached instance-field pattern, for the int field lg_bytes.
        /// </summary>
        static IntPtr lg_bytes_jfieldId;
        [Register("lg_bytes")]
        public int LgBytes {
            get {
                if (lg_bytes_jfieldId == IntPtr.Zero) {
                    lg_bytes_jfieldId = JNIEnv.GetFieldID (class_ref, "lg_bytes", "I");
                }
                return JNIEnv.GetIntField (Handle, lg_bytes_jfieldId);
            }
            set {
                if (lg_bytes_jfieldId == IntPtr.Zero) {
                    lg_bytes_jfieldId = JNIEnv.GetFieldID (class_ref, "lg_bytes", "I");
                }
                JNIEnv.SetField (Handle, lg_bytes_jfieldId, value);
            }
        }

        /// <summary>
        /// Same pattern for the int field page_number; Get_page_number and Put_page_number reach it
        /// through Java methods instead.
        /// </summary>
        static IntPtr page_number_jfieldId;
        [Register("page_number")]
        public int PageNumber {
            get {
                if (page_number_jfieldId == IntPtr.Zero) {
                    page_number_jfieldId = JNIEnv.GetFieldID (class_ref, "page_number", "I");
                }
                return JNIEnv.GetIntField (Handle, page_number_jfieldId);
            }
            set {
                if (page_number_jfieldId == IntPtr.Zero) {
                    page_number_jfieldId = JNIEnv.GetFieldID (class_ref, "page_number", "I");
                }
                JNIEnv.SetField (Handle, page_number_jfieldId, value);
            }
        }

        /// <summary>
        /// Cached ID for a field of type String; its signature below is the JNI object form
        /// "Ljava/lang/String;".
        /// </summary>
        static IntPtr ptr_containt_jfieldId;
        [Register("ptr_containt")]
        public unsafe string PtrContaint {
            get {
                if (ptr_containt_jfieldId == IntPtr.Zero) {
                    ptr_containt_jfieldId = JNIEnv.GetFieldID (class_ref, "ptr_containt", "Ljava/lang/String;");
                }
                // GetObjectField yields a local ref; TransferLocalRef lets GetString convert it to
                // a managed string and release it, so repeated reads do not pile up local
                // references.
                return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, ptr_containt_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (ptr_containt_jfieldId == IntPtr.Zero) {
                    ptr_containt_jfieldId = JNIEnv.GetFieldID (class_ref, "ptr_containt", "Ljava/lang/String;");
                }
                // A fresh Java string is made for each assignment; the finally deletes this
                // method's local ref even if SetField throws, while the field itself keeps the
                // string alive on the Java side.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JNIEnv.SetField (Handle, ptr_containt_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// "Z" is the JNI signature for boolean, so this field maps to a C# bool.
        /// </summary>
        static IntPtr requested_jfieldId;
        /// <summary>
        /// Direct field access; Put_requested and Clear_requested below change this state through
        /// Java methods instead.
        /// </summary>
        [Register("requested")]
        public unsafe bool Requested {
            get {
                if (requested_jfieldId == IntPtr.Zero) {
                    requested_jfieldId = JNIEnv.GetFieldID (class_ref, "requested", "Z");
                }
                return JNIEnv.GetBooleanField (Handle, requested_jfieldId);
            }
            set {
                if (requested_jfieldId == IntPtr.Zero) {
                    requested_jfieldId = JNIEnv.GetFieldID (class_ref, "requested", "Z");
                }
                JNIEnv.SetField (Handle, requested_jfieldId, value);
            }
        }

        /// <summary>
        /// Delegate cache for the clear_objet callback, filled on first request.
        /// </summary>
        static Delegate? cb_clear_objet;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Clear_objet names this getter; it is used when a managed
        /// subclass overrides Clear_objet so that Java calls reach n_Clear_objet. The ??= builds
        /// the wrapper only once.
        /// </summary>
        static Delegate GetClear_objetHandler () => cb_clear_objet ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Clear_objet));

        /// <summary>
        /// Entry point from Java. The object reference still belongs to the Java caller, hence
        /// DoNotTransfer when looking up the managed peer.
        /// </summary>
        static void n_Clear_objet (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed override runs here rather than the base binding.
            __this.Clear_objet ();
        }
#pragma warning restore 0169

        static IntPtr id_clear_objet;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='clear_objet' and count(parameter)=0]"
        [Register ("clear_objet", "()V", "GetClear_objetHandler")]
        public virtual unsafe void Clear_objet ()
        {
            // The method ID is looked up once and cached for the exact-type path below.
            if (id_clear_objet == IntPtr.Zero)
                id_clear_objet = JNIEnv.GetMethodID (class_ref, "clear_objet", "()V");
            // For a plain Objet, GetType() equals ThresholdType and a normal virtual Java call is
            // made. For a managed subclass, the Java objet implementation is called nonvirtually,
            // so an override that calls base does not loop back into itself through Java's virtual
            // dispatch.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_clear_objet);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear_objet", "()V"));
        }

        /// <summary>
        /// Delegate cache for the clear_requested callback, same lazy pattern as clear_objet.
        /// </summary>
        static Delegate? cb_clear_requested;
#pragma warning disable 0169
        static Delegate GetClear_requestedHandler () => cb_clear_requested ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Clear_requested));

        /// <summary>
        /// Java-to-managed entry for clear_requested; the caller keeps ownership of native__this.
        /// </summary>
        static void n_Clear_requested (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Clear_requested ();
        }
#pragma warning restore 0169

        static IntPtr id_clear_requested;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='clear_requested' and count(parameter)=0]"
        [Register ("clear_requested", "()V", "GetClear_requestedHandler")]
        public virtual unsafe void Clear_requested ()
        {
            // Void, no-argument call, so no argument block or local refs are needed.
            if (id_clear_requested == IntPtr.Zero)
                id_clear_requested = JNIEnv.GetMethodID (class_ref, "clear_requested", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_clear_requested);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear_requested", "()V"));
        }

        /// <summary>
        /// Callback cache for export_containt; its marshaller type returns an object reference,
        /// here a Java string.
        /// </summary>
        static Delegate? cb_export_containt;
#pragma warning disable 0169
        static Delegate GetExport_containtHandler () => cb_export_containt ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Export_containt));

        /// <summary>
        /// The managed result is turned into a new Java string whose local ref is handed back to
        /// the Java caller as the return value.
        /// </summary>
        static IntPtr n_Export_containt (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Export_containt ());
        }
#pragma warning restore 0169

        static IntPtr id_export_containt;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='export_containt' and count(parameter)=0]"
        [Register ("export_containt", "()Ljava/lang/String;", "GetExport_containtHandler")]
        public virtual unsafe string? Export_containt ()
        {
            // Same dispatch rule as Clear_objet; the returned reference is a local ref that
            // GetString converts and releases.
            if (id_export_containt == IntPtr.Zero)
                id_export_containt = JNIEnv.GetMethodID (class_ref, "export_containt", "()Ljava/lang/String;");
            if (GetType () == ThresholdType)
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_export_containt), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "export_containt", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Callback cache for get_containt, same string-returning shape as export_containt.
        /// </summary>
        static Delegate? cb_get_containt;
#pragma warning disable 0169
        static Delegate GetGet_containtHandler () => cb_get_containt ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Get_containt));

        /// <summary>
        /// Converts the managed override's string into a new Java string for the Java caller.
        /// </summary>
        static IntPtr n_Get_containt (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Get_containt ());
        }
#pragma warning restore 0169

        static IntPtr id_get_containt;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='get_containt' and count(parameter)=0]"
        [Register ("get_containt", "()Ljava/lang/String;", "GetGet_containtHandler")]
        public virtual unsafe string? Get_containt ()
        {
            // Returns whatever the Java method yields, converted to a managed string; the local
            // ref is released by GetString.
            if (id_get_containt == IntPtr.Zero)
                id_get_containt = JNIEnv.GetMethodID (class_ref, "get_containt", "()Ljava/lang/String;");
            if (GetType () == ThresholdType)
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_containt), JniHandleOwnership.TransferLocalRef);
            else
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_containt", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Callback cache for get_ident; an int return needs no conversion or reference handling.
        /// </summary>
        static Delegate? cb_get_ident;
#pragma warning disable 0169
        static Delegate GetGet_identHandler () => cb_get_ident ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Get_ident));

        /// <summary>
        /// Returns the managed override's int directly to Java.
        /// </summary>
        static int n_Get_ident (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Get_ident ();
        }
#pragma warning restore 0169

        static IntPtr id_get_ident;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='get_ident' and count(parameter)=0]"
        [Register ("get_ident", "()I", "GetGet_identHandler")]
        public virtual unsafe int Get_ident ()
        {
            // Only the exact Objet type uses the cached ID; the subclass branch resolves the ID on
            // ThresholdClass on every call.
            if (id_get_ident == IntPtr.Zero)
                id_get_ident = JNIEnv.GetMethodID (class_ref, "get_ident", "()I");
            if (GetType () == ThresholdType)
                return JNIEnv.CallIntMethod  (Handle, id_get_ident);
            else
                return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_ident", "()I"));
        }

        /// <summary>
        /// Callback cache for get_length, int-returning like get_ident.
        /// </summary>
        static Delegate? cb_get_length;
#pragma warning disable 0169
        static Delegate GetGet_lengthHandler () => cb_get_length ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Get_length));

        /// <summary>
        /// Java-to-managed entry for get_length.
        /// </summary>
        static int n_Get_length (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Get_length ();
        }
#pragma warning restore 0169

        static IntPtr id_get_length;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='get_length' and count(parameter)=0]"
        [Register ("get_length", "()I", "GetGet_lengthHandler")]
        public virtual unsafe int Get_length ()
        {
            // Calls the Java getter, which may run Java logic, unlike reading the Length property.
            if (id_get_length == IntPtr.Zero)
                id_get_length = JNIEnv.GetMethodID (class_ref, "get_length", "()I");
            if (GetType () == ThresholdType)
                return JNIEnv.CallIntMethod  (Handle, id_get_length);
            else
                return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_length", "()I"));
        }

        /// <summary>
        /// Callback cache for get_page_number.
        /// </summary>
        static Delegate? cb_get_page_number;
#pragma warning disable 0169
        static Delegate GetGet_page_numberHandler () => cb_get_page_number ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_Get_page_number));

        /// <summary>
        /// Java-to-managed entry for get_page_number.
        /// </summary>
        static int n_Get_page_number (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Get_page_number ();
        }
#pragma warning restore 0169

        static IntPtr id_get_page_number;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='get_page_number' and count(parameter)=0]"
        [Register ("get_page_number", "()I", "GetGet_page_numberHandler")]
        public virtual unsafe int Get_page_number ()
        {
            // Same int-returning dispatch as Get_ident.
            if (id_get_page_number == IntPtr.Zero)
                id_get_page_number = JNIEnv.GetMethodID (class_ref, "get_page_number", "()I");
            if (GetType () == ThresholdType)
                return JNIEnv.CallIntMethod  (Handle, id_get_page_number);
            else
                return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_page_number", "()I"));
        }

        /// <summary>
        /// Callback cache for get_requested; the marshaller type returns a boolean.
        /// </summary>
        static Delegate? cb_get_requested;
#pragma warning disable 0169
        static Delegate GetGet_requestedHandler () => cb_get_requested ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_Get_requested));

        /// <summary>
        /// Returns the managed override's bool to Java.
        /// </summary>
        static bool n_Get_requested (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Get_requested ();
        }
#pragma warning restore 0169

        static IntPtr id_get_requested;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='get_requested' and count(parameter)=0]"
        [Register ("get_requested", "()Z", "GetGet_requestedHandler")]
        public virtual unsafe bool Get_requested ()
        {
            // "()Z": no arguments, boolean result.
            if (id_get_requested == IntPtr.Zero)
                id_get_requested = JNIEnv.GetMethodID (class_ref, "get_requested", "()Z");
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod  (Handle, id_get_requested);
            else
                return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_requested", "()Z"));
        }

        /// <summary>
        /// Callback cache for memcpy; its marshaller takes two object references and an int.
        /// </summary>
        static Delegate? cb_memcpy_arrayBarrayBI;
#pragma warning disable 0169
        static Delegate GetMemcpy_arrayBarrayBIHandler () => cb_memcpy_arrayBarrayBI ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLI_V (n_Memcpy_arrayBarrayBI));

        /// <summary>
        /// Java arrays arrive as references owned by the Java caller, so they are copied rather
        /// than taken over.
        /// </summary>
        static void n_Memcpy_arrayBarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each Java array is copied into a fresh managed array; the null checks below cover a
            // null Java array.
            byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Memcpy (p0, p1, p2);
            // Copy-back lets writes made by a managed override reach the Java caller's arrays,
            // which are separate objects from p0 and p1. Example: if the override sets p0[0] to 7,
            // the Java array also holds 7 after this returns.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature "([BI)V": two byte arrays and an int, void return.
        /// </summary>
        static IntPtr id_memcpy_arrayBarrayBI;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='memcpy' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
        [Register ("memcpy", "([B[BI)V", "GetMemcpy_arrayBarrayBIHandler")]
        public virtual unsafe void Memcpy (byte[]? p0, byte[]? p1, int p2)
        {
            // The cached ID serves only the exact-type path; subclasses look it up each time
            // below.
            if (id_memcpy_arrayBarrayBI == IntPtr.Zero)
                id_memcpy_arrayBarrayBI = JNIEnv.GetMethodID (class_ref, "memcpy", "([B[BI)V");
            // Each managed array is copied into a new Java array whose local ref is owned here
            // until the finally block.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                // Arguments sit in a stack-allocated JValue block in the order the Java signature
                // declares; it lives only for this call.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (p2);
                // Same exact-type versus subclass dispatch as the other methods.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_memcpy_arrayBarrayBI, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "memcpy", "([B[BI)V"), __args);
            } finally {
                // In the finally, Java-side writes are copied back into the managed arrays even
                // when the call throws, then the local refs are released. A null argument has
                // nothing to copy or release.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                    // When p1 is non-null, both managed arrays are kept reachable until after the
                    // copy-back.
                    GC.KeepAlive (p0);
                    GC.KeepAlive (p1);
                }
            }
        }

        /// <summary>
        /// Callback cache for put_containt, which takes one object argument.
        /// </summary>
        static Delegate? cb_put_containt_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetPut_containt_Ljava_lang_String_Handler () => cb_put_containt_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Put_containt_Ljava_lang_String_));

        static void n_Put_containt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string without taking ownership, since the caller still holds its
            // reference.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Put_containt (p0);
        }
#pragma warning restore 0169

        static IntPtr id_put_containt_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='put_containt' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("put_containt", "(Ljava/lang/String;)V", "GetPut_containt_Ljava_lang_String_Handler")]
        public virtual unsafe void Put_containt (string? p0)
        {
            // Method ID for the exact-type path, cached after the first call.
            if (id_put_containt_Ljava_lang_String_ == IntPtr.Zero)
                id_put_containt_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "put_containt", "(Ljava/lang/String;)V");
            // Local ref for the string argument, released in the finally whether the call returns
            // or throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_put_containt_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_containt", "(Ljava/lang/String;)V"), __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Callback cache for put_ident, which takes one int.
        /// </summary>
        static Delegate? cb_put_ident_I;
#pragma warning disable 0169
        static Delegate GetPut_ident_IHandler () => cb_put_ident_I ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_Put_ident_I));

        /// <summary>
        /// Forwards the int unchanged to the managed override.
        /// </summary>
        static void n_Put_ident_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Put_ident (p0);
        }
#pragma warning restore 0169

        static IntPtr id_put_ident_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='put_ident' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("put_ident", "(I)V", "GetPut_ident_IHandler")]
        public virtual unsafe void Put_ident (int p0)
        {
            if (id_put_ident_I == IntPtr.Zero)
                id_put_ident_I = JNIEnv.GetMethodID (class_ref, "put_ident", "(I)V");
            // An int needs no local ref, so unlike Put_containt there is no try/finally here.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_put_ident_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_ident", "(I)V"), __args);
        }

        /// <summary>
        /// Callback cache for put_page_number.
        /// </summary>
        static Delegate? cb_put_page_number_I;
#pragma warning disable 0169
        static Delegate GetPut_page_number_IHandler () => cb_put_page_number_I ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_Put_page_number_I));

        /// <summary>
        /// Java-to-managed entry for put_page_number.
        /// </summary>
        static void n_Put_page_number_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Put_page_number (p0);
        }
#pragma warning restore 0169

        static IntPtr id_put_page_number_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='put_page_number' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("put_page_number", "(I)V", "GetPut_page_number_IHandler")]
        public virtual unsafe void Put_page_number (int p0)
        {
            if (id_put_page_number_I == IntPtr.Zero)
                id_put_page_number_I = JNIEnv.GetMethodID (class_ref, "put_page_number", "(I)V");
            // One-slot argument block holding the int; no cleanup is needed.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_put_page_number_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_page_number", "(I)V"), __args);
        }

        /// <summary>
        /// Callback cache for put_requested, which takes no arguments.
        /// </summary>
        static Delegate? cb_put_requested;
#pragma warning disable 0169
        static Delegate GetPut_requestedHandler () => cb_put_requested ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Put_requested));

        /// <summary>
        /// Java-to-managed entry for put_requested.
        /// </summary>
        static void n_Put_requested (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Put_requested ();
        }
#pragma warning restore 0169

        static IntPtr id_put_requested;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='put_requested' and count(parameter)=0]"
        [Register ("put_requested", "()V", "GetPut_requestedHandler")]
        public virtual unsafe void Put_requested ()
        {
            // Runs the Java method rather than writing the requested field directly as the
            // Requested setter does.
            if (id_put_requested == IntPtr.Zero)
                id_put_requested = JNIEnv.GetMethodID (class_ref, "put_requested", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_put_requested);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_requested", "()V"));
        }

        /// <summary>
        /// Callback cache for set_length.
        /// </summary>
        static Delegate? cb_set_length_I;
#pragma warning disable 0169
        static Delegate GetSet_length_IHandler () => cb_set_length_I ??= JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_Set_length_I));

        /// <summary>
        /// Java-to-managed entry for set_length.
        /// </summary>
        static void n_Set_length_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Torvodor.Whisplib.Objet __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Objet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Set_length (p0);
        }
#pragma warning restore 0169

        static IntPtr id_set_length_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/method[@name='set_length' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("set_length", "(I)V", "GetSet_length_IHandler")]
        public virtual unsafe void Set_length (int p0)
        {
            if (id_set_length_I == IntPtr.Zero)
                id_set_length_I = JNIEnv.GetMethodID (class_ref, "set_length", "(I)V");
            // Passes the int through a one-slot JValue block, same as Put_ident.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_set_length_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_length", "(I)V"), __args);
        }

        /// <summary>
        /// Class used for every nonvirtual call above; returning class_ref means the Java objet
        /// implementation is the one invoked.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in each method: a subclass that does not override this keeps
        /// typeof(Objet), so its instances take the nonvirtual path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Objet); }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a new Java object; transfer says
        /// whether this wrapper takes over ownership of that reference.
        /// </summary>
        protected Objet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Cached constructor ID for the no-argument Java constructor.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/constructor[@name='objet' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe Objet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so Handle is normally unset here; if a Java object
            // is already attached, no second one is created.
            if (Handle != IntPtr.Zero)
                return;
            // A managed subclass needs a Java object of its own Java type, so the instance is
            // created from GetType() rather than from the objet class.
            if (GetType () != typeof (Objet)) {
                // Creation is split in two: StartCreateInstance allocates the object and yields a
                // local ref that SetHandle takes over, then FinishCreateInstance runs the Java
                // constructor, so Handle is already set while that constructor runs.
                SetHandle (
                    JNIEnv.StartCreateInstance (GetType (), "()V"),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }
            // The exact Objet type uses the objet class and its cached constructor ID.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                JNIEnv.StartCreateInstance (class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        static IntPtr id_ctor_arrayBI;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='objet']/constructor[@name='objet' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [Register (".ctor", "([BI)V", "")]
        public unsafe Objet (byte[]? p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the no-argument constructor when a Java object is already
            // attached.
            if (Handle != IntPtr.Zero)
                return;
            // The array is copied into a Java array before either branch, since both pass it to
            // the Java constructor.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                // Subclass path: the Java object is created from the subclass's own type with the
                // same "([BI)V" arguments.
                if (GetType () != typeof (Objet)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "([BI)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([BI)V", __args);
                    return;
                }
                // Exact-type path: the constructor ID is looked up once and cached.
                if (id_ctor_arrayBI == IntPtr.Zero)
                    id_ctor_arrayBI = JNIEnv.GetMethodID (class_ref, "<init>", "([BI)V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayBI, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayBI, __args);
            } finally {
                // After construction, Java-side writes to the array are copied back into p0 and
                // the local ref is released; a null p0 skips both.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                    GC.KeepAlive (p0);
                }
            }
        }

    }
}
