/*
 * Exposes the Java class com/torvodor/whisplib/my_canvas to C#: its Java fields become properties
 * read and written through JNI, and its Java methods become wrappers that call into Java. Each
 * member looks up its JNI field or method ID on first use and caches it in a static, and class_ref
 * resolves and caches the Java class that every lookup is made against. Each overridable method
 * pairs a Java-to-managed callback (the n_ methods, reached through the connector named in its
 * Register attribute) with a managed-to-Java wrapper, so a C# subclass can override it. Static
 * values such as PtCanvas, the scroll offsets and the size fields live on the Java class and are
 * shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/my_canvas", DoNotGenerateAcw=true)]
	public class My_canvas : global::Java.Lang.Object {
		/// <summary>
		/// These are C# constants, so callers compile the values in; a different value on the Java
		/// side is not seen by callers until they are rebuilt against a changed binding.
		/// </summary>
		[Register ("VK_DELETE")]
		public const int VkDelete = (int) 4;

		[Register ("VK_DOWN")]
		public const int VkDown = (int) -2;

		[Register ("VK_LEFT")]
		public const int VkLeft = (int) -3;

		[Register ("VK_RETURN")]
		public const int VkReturn = (int) -5;

		[Register ("VK_RIGHT")]
		public const int VkRight = (int) -4;

		[Register ("VK_UP")]
		public const int VkUp = (int) -1;

		/// <summary>
		/// JNI field ID for LEFT_SOFTKEY_CODE, resolved on the first get or set and reused
		/// afterwards; IntPtr.Zero means it has not been looked up yet. The same lazy-cache pattern
		/// holds for every _jfieldId and id_ static below.
		/// </summary>
		static IntPtr LEFT_SOFTKEY_CODE_jfieldId;
		/// <summary>
		/// Instance field, so reads and writes go through this object's Handle rather than
		/// class_ref; "I" is the JNI signature for an int field.
		/// </summary>
		[Register ("LEFT_SOFTKEY_CODE")]
		protected int LeftSoftkeyCode {
			get {
				if (LEFT_SOFTKEY_CODE_jfieldId == IntPtr.Zero)
					LEFT_SOFTKEY_CODE_jfieldId = JNIEnv.GetFieldID (class_ref, "LEFT_SOFTKEY_CODE", "I");
				return JNIEnv.GetIntField (Handle, LEFT_SOFTKEY_CODE_jfieldId);
			}
			set {
				if (LEFT_SOFTKEY_CODE_jfieldId == IntPtr.Zero)
					LEFT_SOFTKEY_CODE_jfieldId = JNIEnv.GetFieldID (class_ref, "LEFT_SOFTKEY_CODE", "I");
				JNIEnv.SetField (Handle, LEFT_SOFTKEY_CODE_jfieldId, value);
			}
		}

		static IntPtr PtCanvas_jfieldId;
		/// <summary>
		/// Static object field on the Java class, so every wrapper reads and writes the same
		/// reference; it can be null on either side.
		/// </summary>
		[Register ("PtCanvas")]
		public static global::Com.Torvodor.Whisplib.My_canvas? PtCanvas {
			get {
				if (PtCanvas_jfieldId == IntPtr.Zero)
					PtCanvas_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PtCanvas", "Lcom/torvodor/whisplib/my_canvas;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PtCanvas_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// returned wrapper, which then owns and releases it, so no separate delete is
				// needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PtCanvas_jfieldId == IntPtr.Zero)
					PtCanvas_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PtCanvas", "Lcom/torvodor/whisplib/my_canvas;");
				// A new local reference is created for the value and deleted in finally even if
				// the set throws, so repeated sets do not fill the JNI local reference table; a
				// null value becomes IntPtr.Zero and clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, PtCanvas_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr RIGHT_SOFTKEY_CODE_jfieldId;
		[Register ("RIGHT_SOFTKEY_CODE")]
		protected int RightSoftkeyCode {
			get {
				if (RIGHT_SOFTKEY_CODE_jfieldId == IntPtr.Zero)
					RIGHT_SOFTKEY_CODE_jfieldId = JNIEnv.GetFieldID (class_ref, "RIGHT_SOFTKEY_CODE", "I");
				return JNIEnv.GetIntField (Handle, RIGHT_SOFTKEY_CODE_jfieldId);
			}
			set {
				if (RIGHT_SOFTKEY_CODE_jfieldId == IntPtr.Zero)
					RIGHT_SOFTKEY_CODE_jfieldId = JNIEnv.GetFieldID (class_ref, "RIGHT_SOFTKEY_CODE", "I");
				JNIEnv.SetField (Handle, RIGHT_SOFTKEY_CODE_jfieldId, value);
			}
		}

		static IntPtr VK_BACK_jfieldId;
		/// <summary>
		/// Unlike the VK_ constants above, this is a mutable static Java field, so every get
		/// returns its current value from Java and every set is visible to Java code at once.
		/// </summary>
		[Register ("VK_BACK")]
		public static int VkBack {
			get {
				if (VK_BACK_jfieldId == IntPtr.Zero)
					VK_BACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VK_BACK", "I");
				return JNIEnv.GetStaticIntField (class_ref, VK_BACK_jfieldId);
			}
			set {
				if (VK_BACK_jfieldId == IntPtr.Zero)
					VK_BACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VK_BACK", "I");
				JNIEnv.SetStaticField (class_ref, VK_BACK_jfieldId, value);
			}
		}

		static IntPtr hauteur_jfieldId;
		/// <summary>
		/// Static int field shared through class_ref; Largeur, HeightFond and WidthFond below
		/// follow the same pattern.
		/// </summary>
		[Register ("hauteur")]
		public static int Hauteur {
			get {
				if (hauteur_jfieldId == IntPtr.Zero)
					hauteur_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hauteur", "I");
				return JNIEnv.GetStaticIntField (class_ref, hauteur_jfieldId);
			}
			set {
				if (hauteur_jfieldId == IntPtr.Zero)
					hauteur_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "hauteur", "I");
				JNIEnv.SetStaticField (class_ref, hauteur_jfieldId, value);
			}
		}

		static IntPtr height_fond_jfieldId;
		[Register ("height_fond")]
		public static int HeightFond {
			get {
				if (height_fond_jfieldId == IntPtr.Zero)
					height_fond_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "height_fond", "I");
				return JNIEnv.GetStaticIntField (class_ref, height_fond_jfieldId);
			}
			set {
				if (height_fond_jfieldId == IntPtr.Zero)
					height_fond_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "height_fond", "I");
				JNIEnv.SetStaticField (class_ref, height_fond_jfieldId, value);
			}
		}

		static IntPtr largeur_jfieldId;
		[Register ("largeur")]
		public static int Largeur {
			get {
				if (largeur_jfieldId == IntPtr.Zero)
					largeur_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "largeur", "I");
				return JNIEnv.GetStaticIntField (class_ref, largeur_jfieldId);
			}
			set {
				if (largeur_jfieldId == IntPtr.Zero)
					largeur_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "largeur", "I");
				JNIEnv.SetStaticField (class_ref, largeur_jfieldId, value);
			}
		}

		static IntPtr scrollX_jfieldId;
		/// <summary>
		/// Static scroll offset on the Java class; ScrollY below works the same way, and neither
		/// value is checked or clamped on this side.
		/// </summary>
		[Register ("scrollX")]
		public static int ScrollX {
			get {
				if (scrollX_jfieldId == IntPtr.Zero)
					scrollX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "scrollX", "I");
				return JNIEnv.GetStaticIntField (class_ref, scrollX_jfieldId);
			}
			set {
				if (scrollX_jfieldId == IntPtr.Zero)
					scrollX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "scrollX", "I");
				JNIEnv.SetStaticField (class_ref, scrollX_jfieldId, value);
			}
		}

		static IntPtr scrollY_jfieldId;
		[Register ("scrollY")]
		public static int ScrollY {
			get {
				if (scrollY_jfieldId == IntPtr.Zero)
					scrollY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "scrollY", "I");
				return JNIEnv.GetStaticIntField (class_ref, scrollY_jfieldId);
			}
			set {
				if (scrollY_jfieldId == IntPtr.Zero)
					scrollY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "scrollY", "I");
				JNIEnv.SetStaticField (class_ref, scrollY_jfieldId, value);
			}
		}

		static IntPtr width_fond_jfieldId;
		[Register ("width_fond")]
		public static int WidthFond {
			get {
				if (width_fond_jfieldId == IntPtr.Zero)
					width_fond_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "width_fond", "I");
				return JNIEnv.GetStaticIntField (class_ref, width_fond_jfieldId);
			}
			set {
				if (width_fond_jfieldId == IntPtr.Zero)
					width_fond_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "width_fond", "I");
				JNIEnv.SetStaticField (class_ref, width_fond_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached global handle for the Java class, filled by JNIEnv.FindClass on first use; new
		/// hides the base type's field of the same name so this class keeps its own cache.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/my_canvas", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the method wrappers which Java class and which
		/// managed type this binding stands for, so they can detect a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (My_canvas); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected My_canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/constructor[@name='my_canvas' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe My_canvas () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists for this object, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java peer must be an instance of the subclass's own
				// Java type, so it is created from GetType() rather than from my_canvas's <init>.
				if (GetType () != typeof (My_canvas)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Plain My_canvas: the no-argument <init> is resolved once and used to create the
				// Java object, whose local reference the handle then takes over.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_GetCanvas;
		static IntPtr id_SetCanvas_Lcom_torvodor_whisplib_my_canvas_;
		/// <summary>
		/// Maps the static Java methods GetCanvas and SetCanvas; this is a separate path from the
		/// PtCanvas field above.
		/// </summary>
		public static unsafe global::Com.Torvodor.Whisplib.My_canvas? Canvas {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='GetCanvas' and count(parameter)=0]"
			[Register ("GetCanvas", "()Lcom/torvodor/whisplib/my_canvas;", "")]
			get {
				if (id_GetCanvas == IntPtr.Zero)
					id_GetCanvas = JNIEnv.GetStaticMethodID (class_ref, "GetCanvas", "()Lcom/torvodor/whisplib/my_canvas;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (JNIEnv.CallStaticObjectMethod  (class_ref, id_GetCanvas), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='SetCanvas' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.my_canvas']]"
			[Register ("SetCanvas", "(Lcom/torvodor/whisplib/my_canvas;)V", "")]
			set {
				if (id_SetCanvas_Lcom_torvodor_whisplib_my_canvas_ == IntPtr.Zero)
					id_SetCanvas_Lcom_torvodor_whisplib_my_canvas_ = JNIEnv.GetStaticMethodID (class_ref, "SetCanvas", "(Lcom/torvodor/whisplib/my_canvas;)V");
				// One JValue on the stack carries the single argument; new JValue(value) uses the
				// wrapper's handle, with null becoming a null Java reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				try {
					JNIEnv.CallStaticVoidMethod  (class_ref, id_SetCanvas_Lcom_torvodor_whisplib_my_canvas_, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so its
					// handle cannot be released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate for the GetHandler callback, created once and reused each time the connector
		/// method below is asked for it.
		/// </summary>
		static Delegate cb_GetHandler;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Handler's Register attribute; the runtime calls it by name when
		/// binding the Java method to n_GetHandler, which is why the unused-member warning is
		/// disabled around it.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_GetHandler == null)
				cb_GetHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_GetHandler;
		}

		/// <summary>
		/// Entry point when Java calls GetHandler on this object: it finds the managed wrapper for
		/// native__this (DoNotTransfer, because JNI still owns that reference) and runs the C#
		/// Handler getter, including any subclass override.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference that Java takes over; a null Handler becomes a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}
#pragma warning restore 0169

		static IntPtr id_GetHandler;
		public virtual global::Com.Torvodor.Whisplib.CHandler? Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='GetHandler' and count(parameter)=0]"
			[Register ("GetHandler", "()Lcom/torvodor/whisplib/CHandler;", "GetGetHandlerHandler")]
			get {
				if (id_GetHandler == IntPtr.Zero)
					id_GetHandler = JNIEnv.GetMethodID (class_ref, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;");
				try {
					// If this is exactly My_canvas, a normal virtual call is made. For a managed
					// subclass a virtual call could be routed back into the C# override and loop,
					// so the method is called nonvirtually on ThresholdClass to reach my_canvas's
					// own Java implementation.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.CallObjectMethod  (Handle, id_GetHandler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_GetInactivityTimeout;
		/// <summary>
		/// Read-only and static, so there is no callback pair and no subclass dispatch; each get
		/// calls the Java method afresh.
		/// </summary>
		public static unsafe bool InactivityTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='GetInactivityTimeout' and count(parameter)=0]"
			[Register ("GetInactivityTimeout", "()Z", "")]
			get {
				if (id_GetInactivityTimeout == IntPtr.Zero)
					id_GetInactivityTimeout = JNIEnv.GetStaticMethodID (class_ref, "GetInactivityTimeout", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_GetInactivityTimeout);
				} finally {
				}
			}
		}

		static Delegate cb_Invalidate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInvalidate_Ljava_lang_String_Handler ()
		{
			if (cb_Invalidate_Ljava_lang_String_ == null)
				cb_Invalidate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Invalidate_Ljava_lang_String_);
			return cb_Invalidate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for Invalidate: the Java string is converted to a C# string without
		/// taking over its reference, then passed to the virtual C# method.
		/// </summary>
		static void n_Invalidate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Invalidate (p0!);
		}
#pragma warning restore 0169

		static IntPtr id_Invalidate_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='Invalidate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Invalidate", "(Ljava/lang/String;)V", "GetInvalidate_Ljava_lang_String_Handler")]
		public virtual unsafe void Invalidate (string p0)
		{
			if (id_Invalidate_Ljava_lang_String_ == IntPtr.Zero)
				id_Invalidate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "Invalidate", "(Ljava/lang/String;)V");
			// NewString makes a local reference to a new Java string; the finally deletes it
			// whether or not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_Invalidate_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "Invalidate", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_donne_taille_disponible_ecran;
#pragma warning disable 0169
		static Delegate GetDonne_taille_disponible_ecranHandler ()
		{
			if (cb_donne_taille_disponible_ecran == null)
				cb_donne_taille_disponible_ecran = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Donne_taille_disponible_ecran);
			return cb_donne_taille_disponible_ecran;
		}

		/// <summary>
		/// Java-to-managed path: finds the wrapper for native__this and runs the C# method, so a
		/// subclass override takes effect when Java calls it.
		/// </summary>
		static void n_Donne_taille_disponible_ecran (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Donne_taille_disponible_ecran ();
		}
#pragma warning restore 0169

		static IntPtr id_donne_taille_disponible_ecran;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='donne_taille_disponible_ecran' and count(parameter)=0]"
		[Register ("donne_taille_disponible_ecran", "()V", "GetDonne_taille_disponible_ecranHandler")]
		public virtual unsafe void Donne_taille_disponible_ecran ()
		{
			if (id_donne_taille_disponible_ecran == IntPtr.Zero)
				id_donne_taille_disponible_ecran = JNIEnv.GetMethodID (class_ref, "donne_taille_disponible_ecran", "()V");
			try {
				// Same dispatch rule as Handler: virtual call for My_canvas itself, nonvirtual
				// call on ThresholdClass for a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_donne_taille_disponible_ecran);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "donne_taille_disponible_ecran", "()V"));
			} finally {
			}
		}

		static Delegate cb_exitGUI;
#pragma warning disable 0169
		static Delegate GetExitGUIHandler ()
		{
			if (cb_exitGUI == null)
				cb_exitGUI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExitGUI);
			return cb_exitGUI;
		}

		/// <summary>
		/// Java-to-managed path for exitGUI, running the C# ExitGUI on the wrapper for
		/// native__this.
		/// </summary>
		static void n_ExitGUI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExitGUI ();
		}
#pragma warning restore 0169

		static IntPtr id_exitGUI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='exitGUI' and count(parameter)=0]"
		[Register ("exitGUI", "()V", "GetExitGUIHandler")]
		public virtual unsafe void ExitGUI ()
		{
			if (id_exitGUI == IntPtr.Zero)
				id_exitGUI = JNIEnv.GetMethodID (class_ref, "exitGUI", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_exitGUI);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exitGUI", "()V"));
			} finally {
			}
		}

		static Delegate cb_isLeft_I;
#pragma warning disable 0169
		static Delegate GetIsLeft_IHandler ()
		{
			if (cb_isLeft_I == null)
				cb_isLeft_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsLeft_I);
			return cb_isLeft_I;
		}

		/// <summary>
		/// The bool returned by the C# IsLeft, including any override, is handed back to the Java
		/// caller.
		/// </summary>
		static bool n_IsLeft_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLeft (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for isLeft, isRight and keyReleased, each filled on first call of its
		/// wrapper.
		/// </summary>
		static IntPtr id_isLeft_I;
		static IntPtr id_isRight_I;
		static IntPtr id_keyReleased_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='isLeft' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isLeft", "(I)Z", "GetIsLeft_IHandler")]
		public virtual unsafe bool IsLeft (int p0)
		{
			// isLeft takes an int and returns a boolean ("(I)Z"); the int is passed in a
			// one-element JValue array.
			if (id_isLeft_I == IntPtr.Zero)
				id_isLeft_I = JNIEnv.GetMethodID (class_ref, "isLeft", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isLeft_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLeft", "(I)Z"), __args);
			} finally {
			}
		}

		static Delegate cb_isRight_I;
#pragma warning disable 0169
		static Delegate GetIsRight_IHandler ()
		{
			if (cb_isRight_I == null)
				cb_isRight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsRight_I);
			return cb_isRight_I;
		}

		static bool n_IsRight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRight (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='isRight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isRight", "(I)Z", "GetIsRight_IHandler")]
		public virtual unsafe bool IsRight (int p0)
		{
			// Same shape as IsLeft, calling the Java isRight with the int argument.
			if (id_isRight_I == IntPtr.Zero)
				id_isRight_I = JNIEnv.GetMethodID (class_ref, "isRight", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRight_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRight", "(I)Z"), __args);
			} finally {
			}
		}

		static Delegate cb_keyReleased_I;
#pragma warning disable 0169
		static Delegate GetKeyReleased_IHandler ()
		{
			if (cb_keyReleased_I == null)
				cb_keyReleased_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_KeyReleased_I);
			return cb_keyReleased_I;
		}

		/// <summary>
		/// Java-to-managed path for keyReleased; p0 arrives as a plain int, so no reference
		/// handling is needed.
		/// </summary>
		static void n_KeyReleased_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.My_canvas __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.My_canvas> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.KeyReleased (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='my_canvas']/method[@name='keyReleased' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("keyReleased", "(I)V", "GetKeyReleased_IHandler")]
		protected virtual unsafe void KeyReleased (int p0)
		{
			// Protected, so only this class and subclasses call it from C#; Java's calls to
			// keyReleased reach a C# override through n_KeyReleased_I.
			if (id_keyReleased_I == IntPtr.Zero)
				id_keyReleased_I = JNIEnv.GetMethodID (class_ref, "keyReleased", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as the other virtual wrappers, choosing a virtual or a
				// nonvirtual Java call by whether this is a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_keyReleased_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "keyReleased", "(I)V"), __args);
			} finally {
			}
		}

	}
}
