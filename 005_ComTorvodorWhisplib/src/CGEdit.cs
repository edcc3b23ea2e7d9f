/*
 * Exposes the Java class com/torvodor/whisplib/CGEdit to managed code through JNI. Each member
 * looks up its JNI class, method or field ID on first use, caches it in a static field, and then
 * acts on the Java object behind Handle. Virtual members call the Java method virtually when the
 * runtime type is exactly CGEdit, and nonvirtually on ThresholdClass for managed subclasses. Each
 * Get…Handler method builds and caches a delegate to an n_ method; the n_ method lets Java calls
 * reach managed overrides by resolving the managed peer and forwarding the converted arguments.
 * Caption and PtAction read and write Java instance fields directly.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CGEdit", DoNotGenerateAcw=true)]
	public partial class CGEdit : global::Com.Torvodor.Whisplib.CltObject {
		/// <summary>
		/// Cached class reference for this binding, filled through class_ref on first read; `new`
		/// hides the base class's members of the same name so this class resolves its own Java
		/// class rather than the parent's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// The cache is passed by ref, so the result of the lookup is kept in
				// java_class_handle and shared by every member below that reads class_ref.
				return JNIEnv.FindClass ("com/torvodor/whisplib/CGEdit", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class and managed type that mark this binding's boundary; the methods below compare
		/// GetType() with ThresholdType to choose between virtual and nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CGEdit); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
		/// of that JNI reference or leaves it with the caller.
		/// </summary>
		protected CGEdit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once and reused by every later
		/// construction of an exact CGEdit.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/constructor[@name='CGEdit' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CGEdit () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so
			// returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own Java
				// type by signature, so Java-side overrides lead back to managed code; the cached
				// id_ctor belongs to CGEdit only and is not used here.
				if (GetType () != typeof (CGEdit)) {
					// Allocation and constructor call are split: SetHandle takes over the local
					// reference (TransferLocalRef) and binds the peer before the Java constructor
					// runs, so callbacks made during construction can find this wrapper.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the already allocated object; the handle is
					// owned by the wrapper at this point and must not be deleted here.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up only while it is still zero, so the lookup
				// happens once per process.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as above, using the cached class and constructor ID of
				// CGEdit itself.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that routes Java calls of GetInputType to n_GetInputType; created on first
		/// request and then reused.
		/// </summary>
		static Delegate cb_GetInputType;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on the InputType getter; the runtime calls it
		/// when binding native methods, and the null check keeps a single delegate instance.
		/// </summary>
		static Delegate GetGetInputTypeHandler ()
		{
			if (cb_GetInputType == null)
				cb_GetInputType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInputType);
			return cb_GetInputType;
		}

		/// <summary>
		/// Entry point for Java: finds the managed peer of native__this without taking ownership,
		/// because that reference belongs to the JNI call, then reads InputType so a managed
		/// override is honoured.
		/// </summary>
		static int n_GetInputType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Torvodor.Whisplib.CGEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InputType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of GetInputType, filled on the getter's first call.
		/// </summary>
		static IntPtr id_GetInputType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/method[@name='GetInputType' and count(parameter)=0]"
		public virtual unsafe int InputType {
			// Binds this getter to the Java method GetInputType with signature ()I; the third
			// argument names the handler above.
			[Register ("GetInputType", "()I", "GetGetInputTypeHandler")]
			get {
				if (id_GetInputType == IntPtr.Zero)
					id_GetInputType = JNIEnv.GetMethodID (class_ref, "GetInputType", "()I");
				// A virtual call is used only for an exact CGEdit. For a subclass, a virtual call
				// would reach the Java override, which leads back into the managed override and
				// recurses, so the Java implementation is called nonvirtually. The ThresholdClass
				// method ID is looked up on each such call and not cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_GetInputType);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetInputType", "()I"));
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of BuildView, built by the handler below on first
		/// request.
		/// </summary>
		static Delegate cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
#pragma warning disable 0169
		static Delegate GetBuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_IIIHandler ()
		{
			if (cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III == null)
				cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIII_I) n_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III);
			return cb_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
		}

		/// <summary>
		/// Converts the JNI arguments: Context and VLoad peers come from their handles without
		/// taking ownership, and the three ints pass through unchanged; the int result goes back to
		/// Java.
		/// </summary>
		static int n_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Torvodor.Whisplib.CGEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.VLoad> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.BuildView (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for BuildView, keyed by the full JNI signature, so an overload with other
		/// parameters would need its own ID.
		/// </summary>
		static IntPtr id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/method[@name='BuildView' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.torvodor.whisplib.VLoad'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I", "GetBuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_IIIHandler")]
		public virtual unsafe int BuildView (global::Android.Content.Context? p0, global::Com.Torvodor.Whisplib.VLoad? p1, int p2, int p3, int p4)
		{
			if (id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III == IntPtr.Zero)
				id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III = JNIEnv.GetMethodID (class_ref, "BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I");
			// Five JNI argument slots are placed on the stack in signature order: Context, VLoad,
			// then the three ints p2, p3 and p4.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue ((IJavaObject?) p0);
			__args [1] = new JValue ((IJavaObject?) p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			int __ret;
			// Same dispatch rule as InputType: virtual for an exact CGEdit, nonvirtual on
			// ThresholdClass for subclasses to avoid recursion through managed overrides.
			if (GetType () == ThresholdType)
				__ret =  JNIEnv.CallIntMethod  (Handle, id_BuildView_Landroid_content_Context_Lcom_torvodor_whisplib_VLoad_III, __args);
			else
				__ret =  JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "BuildView", "(Landroid/content/Context;Lcom/torvodor/whisplib/VLoad;III)I"), __args);
			// Keeps the p0 and p1 wrappers reachable until the Java call has returned, so their
			// handles cannot be released by finalization while Java still uses them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate that routes Java calls of ReadParam into managed code.
		/// </summary>
		static Delegate cb_ReadParam_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadParam_Ljava_lang_String_Handler ()
		{
			if (cb_ReadParam_Ljava_lang_String_ == null)
				cb_ReadParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadParam_Ljava_lang_String_);
			return cb_ReadParam_Ljava_lang_String_;
		}

		static void n_ReadParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Torvodor.Whisplib.CGEdit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string; DoNotTransfer leaves the local
			// reference with the JNI caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadParam (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for ReadParam(String), filled on first call.
		/// </summary>
		static IntPtr id_ReadParam_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/method[@name='ReadParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ReadParam", "(Ljava/lang/String;)V", "GetReadParam_Ljava_lang_String_Handler")]
		public virtual unsafe void ReadParam (string? p0)
		{
			if (id_ReadParam_Ljava_lang_String_ == IntPtr.Zero)
				id_ReadParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ReadParam", "(Ljava/lang/String;)V");
			// Creates a Java string local reference that this method owns; it must outlive the
			// call below and is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Dispatch chooses virtual or nonvirtual as in the other methods; the string
				// argument occupies the single slot.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_ReadParam_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ReadParam", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deleting the local reference even when the call throws stops repeated calls from
				// filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Field ID of the Java field Caption, shared by getter and setter; whichever runs first
		/// fills it.
		/// </summary>
		static IntPtr Caption_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='Caption']"
		[Register ("Caption")]
		public string? Caption {
			get {
				if (Caption_jfieldId == IntPtr.Zero)
					Caption_jfieldId = JNIEnv.GetFieldID (class_ref, "Caption", "Ljava/lang/String;");
				// GetObjectField yields a new local reference; TransferLocalRef lets GetString
				// copy the text and release that reference.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, Caption_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Caption_jfieldId == IntPtr.Zero)
					Caption_jfieldId = JNIEnv.GetFieldID (class_ref, "Caption", "Ljava/lang/String;");
				// A Java string is built from value and stored in the field; the field keeps its
				// own reference, so the local one is deleted afterwards.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, Caption_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID of the Java field PtAction, of Java type com/torvodor/whisplib/Action, shared
		/// by getter and setter.
		/// </summary>
		static IntPtr PtAction_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='PtAction']"
		[Register ("PtAction")]
		protected global::Com.Torvodor.Whisplib.Action? PtAction {
			get {
				if (PtAction_jfieldId == IntPtr.Zero)
					PtAction_jfieldId = JNIEnv.GetFieldID (class_ref, "PtAction", "Lcom/torvodor/whisplib/Action;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, PtAction_jfieldId);
				// Wraps the field's object as a managed Action, taking ownership of the local
				// reference returned by GetObjectField.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Action> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PtAction_jfieldId == IntPtr.Zero)
					PtAction_jfieldId = JNIEnv.GetFieldID (class_ref, "PtAction", "Lcom/torvodor/whisplib/Action;");
				// ToLocalJniHandle gives a local reference to value's Java object for SetField; it
				// is deleted in the finally block because the Java field holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, PtAction_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_ALPHA']"
		[Register ("TYPE_ALPHA")]
		public const int TypeAlpha = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_ALPHA_INDIRECT']"
		[Register ("TYPE_ALPHA_INDIRECT")]
		public const int TypeAlphaIndirect = (int) 5000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_CALENDAR']"
		[Register ("TYPE_CALENDAR")]
		public const int TypeCalendar = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_CELLID']"
		[Register ("TYPE_CELLID")]
		public const int TypeCellid = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_CMD_LINE']"
		[Register ("TYPE_CMD_LINE")]
		public const int TypeCmdLine = (int) 1000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_CUR_LANGUAGE']"
		[Register ("TYPE_CUR_LANGUAGE")]
		public const int TypeCurLanguage = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_CUR_VERS']"
		[Register ("TYPE_CUR_VERS")]
		public const int TypeCurVers = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_DATE']"
		[Register ("TYPE_DATE")]
		public const int TypeDate = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_DIGITAL_SIGNATURE']"
		[Register ("TYPE_DIGITAL_SIGNATURE")]
		public const int TypeDigitalSignature = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_FILE_CONT']"
		[Register ("TYPE_FILE_CONT")]
		public const int TypeFileCont = (int) 2000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_FILE_CONT_ERR']"
		[Register ("TYPE_FILE_CONT_ERR")]
		public const int TypeFileContErr = (int) 2001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_GPS']"
		[Register ("TYPE_GPS")]
		public const int TypeGps = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_HAND_WRITING']"
		[Register ("TYPE_HAND_WRITING")]
		public const int TypeHandWriting = (int) 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_HOUR']"
		[Register ("TYPE_HOUR")]
		public const int TypeHour = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_INIT_CAMERA']"
		[Register ("TYPE_INIT_CAMERA")]
		public const int TypeInitCamera = (int) 500;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_INIT_IMU']"
		[Register ("TYPE_INIT_IMU")]
		public const int TypeInitImu = (int) 600;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_INIT_VOCAL']"
		[Register ("TYPE_INIT_VOCAL")]
		public const int TypeInitVocal = (int) 400;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_LIST']"
		[Register ("TYPE_LIST")]
		public const int TypeList = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_MULTI_FILES']"
		[Register ("TYPE_MULTI_FILES")]
		public const int TypeMultiFiles = (int) 4000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_NEW_RESOLUTION']"
		[Register ("TYPE_NEW_RESOLUTION")]
		public const int TypeNewResolution = (int) 3002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_NUM']"
		[Register ("TYPE_NUM")]
		public const int TypeNum = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_PACKAGE_INSTALLED']"
		[Register ("TYPE_PACKAGE_INSTALLED")]
		public const int TypePackageInstalled = (int) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_PASSWD']"
		[Register ("TYPE_PASSWD")]
		public const int TypePasswd = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_PROCESS_INSTR']"
		[Register ("TYPE_PROCESS_INSTR")]
		public const int TypeProcessInstr = (int) 6000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_PROCESS_PID']"
		[Register ("TYPE_PROCESS_PID")]
		public const int TypeProcessPid = (int) 3000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_PROCESS_WCLASS']"
		[Register ("TYPE_PROCESS_WCLASS")]
		public const int TypeProcessWclass = (int) 3001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_SCANNER']"
		[Register ("TYPE_SCANNER")]
		public const int TypeScanner = (int) 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_SIZE_SCREEN']"
		[Register ("TYPE_SIZE_SCREEN")]
		public const int TypeSizeScreen = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_VOCAL_STATUS']"
		[Register ("TYPE_VOCAL_STATUS")]
		public const int TypeVocalStatus = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CGEdit']/field[@name='TYPE_XPATH']"
		[Register ("TYPE_XPATH")]
		public const int TypeXpath = (int) 30;
	}
}
