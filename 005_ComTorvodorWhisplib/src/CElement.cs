/*
 * Wraps a Java class so .NET code can read and write its fields and call its methods through JNI,
 * and so Java can call back into .NET overrides. The field properties look up a JNI field ID the
 * first time they are used, cache it in a static, then read or write that field on this object's
 * Handle. Each Java method has three parts: a static handler getter that builds and caches a
 * delegate, a static n_ callback that finds the managed peer and calls the virtual member, and the
 * virtual member that calls the Java method. Those members call Java virtually only when the
 * runtime type is exactly CElement. For subclasses they call the ThresholdClass implementation
 * nonvirtually, so a .NET override that reaches back to the base does not re-enter itself. All
 * field IDs, method IDs and delegates are static, so every instance shares them.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	/// <summary>
	/// Register binds this type to the Java class path; DoNotGenerateAcw stops a Java callable
	/// wrapper being emitted for this type itself, since the Java class already exists.
	/// </summary>
	[Register ("com/torvodor/whisplib/CElement", DoNotGenerateAcw = true)]
	public class CElement : Java.Lang.Object
	{
		/// <summary>
		/// These three are C# consts, so their values are copied into calling assemblies at build
		/// time; Startmsg and Endmsg hold the same two-character text.
		/// </summary>
		[Register ("ENDMSG")]
		public const string Endmsg = "**";

		[Register ("SEPAR")]
		public const string Separ = "*";

		[Register ("STARTMSG")]
		public const string Startmsg = "**";

		/// <summary>
		/// Cached JNI field IDs, each zero until its property is first read or written.
		/// </summary>
		static IntPtr IdMes_jfieldId;
		static IntPtr IdObj_jfieldId;
		static IntPtr IdPag_jfieldId;
		static IntPtr Priority_jfieldId;
		static IntPtr SerName_jfieldId;
		static IntPtr TransitionMode_jfieldId;
		static IntPtr code_retour_jfieldId;
		static IntPtr display_mode_jfieldId;

		/// <summary>
		/// Filled in by JNIEnv.FindClass through class_ref on first use, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Used only when the exact type CElement is constructed; subclasses go through the
		/// type-based creation path instead.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Each cb_ field keeps the delegate handed to Java alive once built, and each id_ field
		/// caches the matching Java method ID.
		/// </summary>
		static Delegate cb_GetBounds;
		static IntPtr id_GetBounds;
		static Delegate cb_GetParameter1;
		static IntPtr id_GetParameter1;
		static Delegate cb_GetParameter2;
		static IntPtr id_GetParameter2;
		static Delegate cb_GetType;
		static IntPtr id_GetType;
		static Delegate cb_ReadParamCElement_Ljava_lang_String_;
		static IntPtr id_ReadParamCElement_Ljava_lang_String_;
		static Delegate cb_ReadParamCElement_old_Ljava_lang_String_;
		static IntPtr id_ReadParamCElement_old_Ljava_lang_String_;
		static Delegate cb_SetPriority_I;
		static IntPtr id_SetPriority_I;
		static Delegate cb_delete;
		static IntPtr id_delete;

		/// <summary>
		/// Maps the Java int field IdMes (JNI signature "I") directly, with no Java getter or
		/// setter involved.
		/// </summary>
		[Register ("IdMes")]
		protected int IdMes {
			get {
				// The lookup runs once; later accesses reuse the cached ID.
				if (IdMes_jfieldId == IntPtr.Zero)
					IdMes_jfieldId = JNIEnv.GetFieldID (class_ref, "IdMes", "I");
				return JNIEnv.GetIntField (Handle, IdMes_jfieldId);
			}
			set {
				if (IdMes_jfieldId == IntPtr.Zero)
					IdMes_jfieldId = JNIEnv.GetFieldID (class_ref, "IdMes", "I");
				JNIEnv.SetField (Handle, IdMes_jfieldId, value);
			}
		}

		[Register ("IdObj")]
		protected int IdObj {
			get {
				if (IdObj_jfieldId == IntPtr.Zero)
					IdObj_jfieldId = JNIEnv.GetFieldID (class_ref, "IdObj", "I");
				return JNIEnv.GetIntField (Handle, IdObj_jfieldId);
			}
			set {
				if (IdObj_jfieldId == IntPtr.Zero)
					IdObj_jfieldId = JNIEnv.GetFieldID (class_ref, "IdObj", "I");
				JNIEnv.SetField (Handle, IdObj_jfieldId, value);
			}
		}

		[Register ("IdPag")]
		protected int IdPag {
			get {
				if (IdPag_jfieldId == IntPtr.Zero)
					IdPag_jfieldId = JNIEnv.GetFieldID (class_ref, "IdPag", "I");
				return JNIEnv.GetIntField (Handle, IdPag_jfieldId);
			}
			set {
				if (IdPag_jfieldId == IntPtr.Zero)
					IdPag_jfieldId = JNIEnv.GetFieldID (class_ref, "IdPag", "I");
				JNIEnv.SetField (Handle, IdPag_jfieldId, value);
			}
		}

		[Register ("Priority")]
		protected int Priority {
			get {
				if (Priority_jfieldId == IntPtr.Zero)
					Priority_jfieldId = JNIEnv.GetFieldID (class_ref, "Priority", "I");
				return JNIEnv.GetIntField (Handle, Priority_jfieldId);
			}
			set {
				if (Priority_jfieldId == IntPtr.Zero)
					Priority_jfieldId = JNIEnv.GetFieldID (class_ref, "Priority", "I");
				JNIEnv.SetField (Handle, Priority_jfieldId, value);
			}
		}

		/// <summary>
		/// Maps a Java String field, so both directions convert between a .NET string and a JNI
		/// reference.
		/// </summary>
		[Register ("SerName")]
		protected string SerName {
			get {
				if (SerName_jfieldId == IntPtr.Zero)
					SerName_jfieldId = JNIEnv.GetFieldID (class_ref, "SerName", "Ljava/lang/String;");
				IntPtr fieldValue = JNIEnv.GetObjectField (Handle, SerName_jfieldId);
				// TransferLocalRef makes GetString release the local reference after copying the
				// text.
				return JNIEnv.GetString (fieldValue, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SerName_jfieldId == IntPtr.Zero)
					SerName_jfieldId = JNIEnv.GetFieldID (class_ref, "SerName", "Ljava/lang/String;");
				// The new Java string is a local reference; once the field holds it, the local one
				// can be dropped.
				IntPtr nativeValue = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, SerName_jfieldId, nativeValue);
				} finally {
					// Runs in finally, so the local reference is freed even if SetField throws.
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		[Register ("TransitionMode")]
		protected int TransitionMode {
			get {
				if (TransitionMode_jfieldId == IntPtr.Zero)
					TransitionMode_jfieldId = JNIEnv.GetFieldID (class_ref, "TransitionMode", "I");
				return JNIEnv.GetIntField (Handle, TransitionMode_jfieldId);
			}
			set {
				if (TransitionMode_jfieldId == IntPtr.Zero)
					TransitionMode_jfieldId = JNIEnv.GetFieldID (class_ref, "TransitionMode", "I");
				JNIEnv.SetField (Handle, TransitionMode_jfieldId, value);
			}
		}

		/// <summary>
		/// The Java field is a boolean (signature "Z"), read and written as a .NET bool.
		/// </summary>
		[Register ("code_retour")]
		protected bool CodeRetour {
			get {
				if (code_retour_jfieldId == IntPtr.Zero)
					code_retour_jfieldId = JNIEnv.GetFieldID (class_ref, "code_retour", "Z");
				return JNIEnv.GetBooleanField (Handle, code_retour_jfieldId);
			}
			set {
				if (code_retour_jfieldId == IntPtr.Zero)
					code_retour_jfieldId = JNIEnv.GetFieldID (class_ref, "code_retour", "Z");
				JNIEnv.SetField (Handle, code_retour_jfieldId, value);
			}
		}

		[Register ("display_mode")]
		protected int DisplayMode {
			get {
				if (display_mode_jfieldId == IntPtr.Zero)
					display_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "display_mode", "I");
				return JNIEnv.GetIntField (Handle, display_mode_jfieldId);
			}
			set {
				if (display_mode_jfieldId == IntPtr.Zero)
					display_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "display_mode", "I");
				JNIEnv.SetField (Handle, display_mode_jfieldId, value);
			}
		}

		/// <summary>
		/// FindClass with a ref handle stores the class reference in java_class_handle on the first
		/// call and returns the cached one afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/torvodor/whisplib/CElement", ref java_class_handle); }
		}

		/// <summary>
		/// Each virtual member compares against ThresholdClass and ThresholdType to choose between
		/// a virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CElement); }
		}

		/// <summary>
		/// Called by the runtime when it wraps a Java object that already exists; transfer states
		/// who owns javaReference.
		/// </summary>
		protected CElement (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public CElement ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the peer was already attached while the base constructor ran,
			// so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a subclass, the Java object is created from the subclass's own registered class,
			// so Java-side virtual calls reach its overrides.
			if (GetType () != typeof (CElement)) {
				SetHandle (
					JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()),
					JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor on the allocated object.
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				return;
			}

			// Exact-type path: the cached "()V" constructor ID of this class is used.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
				JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()),
				JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
		}

		static Delegate GetGetBoundsHandler ()
		{
			if (cb_GetBounds == null)
				cb_GetBounds = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBounds));
			return cb_GetBounds;
		}

		/// <summary>
		/// Called from Java; DoNotTransfer because Java still owns native__this, and the CRect is
		/// returned as a new local reference for Java to take over.
		/// </summary>
		static IntPtr n_GetBounds (IntPtr jnienv, IntPtr native__this)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Bounds);
		}

		/// <summary>
		/// Wraps the Java method GetBounds; the returned reference becomes a CRect wrapper that
		/// takes over the local reference.
		/// </summary>
		public virtual CRect Bounds {
			[Register ("GetBounds", "()Lcom/torvodor/whisplib/CRect;", "GetGetBoundsHandler")]
			get {
				if (id_GetBounds == IntPtr.Zero)
					id_GetBounds = JNIEnv.GetMethodID (class_ref, "GetBounds", "()Lcom/torvodor/whisplib/CRect;");
				IntPtr result;
				// The cached id_GetBounds is used only for the exact type; subclasses look the ID
				// up on ThresholdClass on every call.
				if (GetType () == ThresholdType)
					result = JNIEnv.CallObjectMethod (Handle, id_GetBounds);
				else
					result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "GetBounds", "()Lcom/torvodor/whisplib/CRect;"));
				return Java.Lang.Object.GetObject<CRect> (result, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetParameter1Handler ()
		{
			if (cb_GetParameter1 == null)
				cb_GetParameter1 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetParameter1));
			return cb_GetParameter1;
		}

		/// <summary>
		/// Returns the int straight back to Java; an int needs no reference handling.
		/// </summary>
		static int n_GetParameter1 (IntPtr jnienv, IntPtr native__this)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Parameter1;
		}

		/// <summary>
		/// Follows the same virtual-or-nonvirtual choice as Bounds, for the int-returning Java
		/// method GetParameter1.
		/// </summary>
		public virtual int Parameter1 {
			[Register ("GetParameter1", "()I", "GetGetParameter1Handler")]
			get {
				if (id_GetParameter1 == IntPtr.Zero)
					id_GetParameter1 = JNIEnv.GetMethodID (class_ref, "GetParameter1", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetParameter1);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass,
					JNIEnv.GetMethodID (ThresholdClass, "GetParameter1", "()I"));
			}
		}

		static Delegate GetGetParameter2Handler ()
		{
			if (cb_GetParameter2 == null)
				cb_GetParameter2 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetParameter2));
			return cb_GetParameter2;
		}

		static IntPtr n_GetParameter2 (IntPtr jnienv, IntPtr native__this)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new string reference built from whatever the .NET getter returns.
			return JNIEnv.NewString (self.Parameter2);
		}

		public virtual string Parameter2 {
			[Register ("GetParameter2", "()Ljava/lang/String;", "GetGetParameter2Handler")]
			get {
				if (id_GetParameter2 == IntPtr.Zero)
					id_GetParameter2 = JNIEnv.GetMethodID (class_ref, "GetParameter2", "()Ljava/lang/String;");
				IntPtr result;
				if (GetType () == ThresholdType)
					result = JNIEnv.CallObjectMethod (Handle, id_GetParameter2);
				else
					result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "GetParameter2", "()Ljava/lang/String;"));
				// Copies the Java string into .NET and frees the local reference.
				return JNIEnv.GetString (result, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTypeHandler ()
		{
			if (cb_GetType == null)
				cb_GetType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetType));
			return cb_GetType;
		}

		/// <summary>
		/// The Java method GetType is surfaced as the property Type; calls to GetType() in this
		/// class remain the .NET object.GetType.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Type;
		}

		/// <summary>
		/// Returns an int from the Java GetType method, unrelated to the .NET runtime type that the
		/// getter itself tests.
		/// </summary>
		public virtual int Type {
			[Register ("GetType", "()I", "GetGetTypeHandler")]
			get {
				if (id_GetType == IntPtr.Zero)
					id_GetType = JNIEnv.GetMethodID (class_ref, "GetType", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetType);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass,
					JNIEnv.GetMethodID (ThresholdClass, "GetType", "()I"));
			}
		}

		static Delegate GetReadParamCElement_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParamCElement_Ljava_lang_String_ == null)
				cb_ReadParamCElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ReadParamCElement_Ljava_lang_String_));
			return cb_ReadParamCElement_Ljava_lang_String_;
		}

		static IntPtr n_ReadParamCElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the argument reference stays owned by the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.ReadParamCElement (p0));
		}

		/// <summary>
		/// Sends p0 to the Java method as a string and returns its string result.
		/// </summary>
		[Register ("ReadParamCElement", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadParamCElement_Ljava_lang_String_Handler")]
		public virtual unsafe string ReadParamCElement (string p0)
		{
			if (id_ReadParamCElement_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParamCElement_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParamCElement", "(Ljava/lang/String;)Ljava/lang/String;");
			// p0 becomes a local Java string that must live until the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JValue on the stack carries the single argument; this is why the method is
				// marked unsafe.
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_p0);
				IntPtr result;
				if (GetType () == ThresholdType)
					result = JNIEnv.CallObjectMethod (Handle, id_ReadParamCElement_Ljava_lang_String_, args);
				else
					result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "ReadParamCElement", "(Ljava/lang/String;)Ljava/lang/String;"), args);
				return JNIEnv.GetString (result, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument's local reference whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetReadParamCElement_old_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParamCElement_old_Ljava_lang_String_ == null)
				cb_ReadParamCElement_old_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ReadParamCElement_old_Ljava_lang_String_));
			return cb_ReadParamCElement_old_Ljava_lang_String_;
		}

		static IntPtr n_ReadParamCElement_old_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.ReadParamCElement_old (p0));
		}

		/// <summary>
		/// Identical in shape to ReadParamCElement, but it targets the Java method named
		/// ReadParamCElement_old.
		/// </summary>
		[Register ("ReadParamCElement_old", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadParamCElement_old_Ljava_lang_String_Handler")]
		public virtual unsafe string ReadParamCElement_old (string p0)
		{
			if (id_ReadParamCElement_old_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParamCElement_old_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParamCElement_old", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_p0);
				IntPtr result;
				if (GetType () == ThresholdType)
					result = JNIEnv.CallObjectMethod (Handle, id_ReadParamCElement_old_Ljava_lang_String_, args);
				else
					result = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "ReadParamCElement_old", "(Ljava/lang/String;)Ljava/lang/String;"), args);
				return JNIEnv.GetString (result, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetPriority_IHandler ()
		{
			if (cb_SetPriority_I == null)
				cb_SetPriority_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPriority_I));
			return cb_SetPriority_I;
		}

		/// <summary>
		/// Java passes the int by value, so it goes straight to the virtual .NET method.
		/// </summary>
		static void n_SetPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetPriority (p0);
		}

		/// <summary>
		/// Calls the Java method SetPriority; the protected Priority property, by contrast, writes
		/// the field directly and never runs this method.
		/// </summary>
		[Register ("SetPriority", "(I)V", "GetSetPriority_IHandler")]
		public virtual unsafe void SetPriority (int p0)
		{
			if (id_SetPriority_I == IntPtr.Zero)
				id_SetPriority_I = JNIEnv.GetMethodID (class_ref, "SetPriority", "(I)V");
			JValue* args = stackalloc JValue [1];
			// The int is wrapped as the single JValue argument.
			args [0] = new JValue (p0);
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_SetPriority_I, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass,
				JNIEnv.GetMethodID (ThresholdClass, "SetPriority", "(I)V"), args);
		}

		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Delete));
			return cb_delete;
		}

		/// <summary>
		/// Java invokes this callback; it forwards to the virtual Delete, so a .NET override runs.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			CElement self = Java.Lang.Object.GetObject<CElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Delete ();
		}

		/// <summary>
		/// Calls the Java method "delete" and nothing else; the .NET wrapper and its Handle are not
		/// disposed here.
		/// </summary>
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			// As with the other members, only the exact type uses the cached ID and a virtual
			// call.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_delete);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass,
				JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}
	}
}
