/*
 * Wraps Java classes from com.torvodor.whisplib so C# code can create them and read their values
 * through JNI: a TextView subclass, a class with four getters and a nested Java enum, a class with
 * two int getters, and a class with only a constructor. Each wrapper finds its Java class on first
 * use and keeps it in a static handle. Method and field IDs are looked up lazily and cached in
 * static IntPtr fields. The virtual getters pair a JNI call out to Java with a static n_ callback,
 * so Java can reach a C# override of the same getter.
 */
#pragma warning disable 1591
#nullable enable

using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CustomTextView']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CustomTextView", DoNotGenerateAcw=true)]
	public class CustomTextView : global::Android.Widget.TextView {
		/// <summary>
		/// Holds the Java class reference that FindClass fills in on first access. `new` hides the
		/// inherited field of the same name, so this class resolves CustomTextView and not
		/// TextView.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass look the class up once and store it
				// there. Later reads return the stored handle without another lookup.
				return JNIEnv.FindClass ("com/torvodor/whisplib/CustomTextView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base object uses this Java class and the C# type below as the boundary of this
		/// wrapper. The getters in the other classes compare GetType() with ThresholdType to pick
		/// between a virtual and a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CustomTextView); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// the wrapper takes over the reference it is given.
		/// </summary>
		protected CustomTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached jmethodID of the one-argument Java constructor. It stays zero until the exact
		/// CustomTextView type is first constructed.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CustomTextView']/constructor[@name='CustomTextView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CustomTextView (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer was already attached during base construction.
			// Creating another here would leave two Java objects for one C# instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			// The argument block lives on the stack only for this call. Slot order must match the
			// JNI signature in __id.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a C# subclass the Java object must be an instance of the subclass's own Java
			// class. So the instance is created from GetType() and the signature string, and the
			// cached id, which belongs to class_ref, is not used.
			if (GetType () != typeof (CustomTextView)) {
				// TransferLocalRef hands the new local reference to the wrapper, which then owns
				// and manages it.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the constructor call are split. Handle is therefore already set
				// while the Java constructor runs, and calls made during construction can find
				// this C# instance.
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				// __args holds only p0's raw handle, so the managed Context must stay reachable
				// until the Java constructor has returned.
				global::System.GC.KeepAlive (p0);
				return;
			}

			// The lookup happens once. Every later construction of the exact type reuses the
			// cached id.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			global::System.GC.KeepAlive (p0);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CustomTextView']/constructor[@name='CustomTextView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CustomTextView (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the one-argument constructor: an existing peer must not be
			// replaced.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			// Two slots, Context then AttributeSet, in the order of the Java signature. A swap
			// would pass objects of the wrong type to the constructor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Subclass path again: the Java class is taken from the runtime type rather than from
			// class_ref.
			if (GetType () != typeof (CustomTextView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				// Both reference arguments are kept alive because only their handles sit in
				// __args.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				return;
			}

			// Cached separately from the other constructor IDs, since each signature has its own
			// jmethodID.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Finishes the exact-type construction with the cached three-part (class, method,
			// args) form.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CustomTextView']/constructor[@name='CustomTextView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CustomTextView (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a peer is already attached, as in the other two constructors.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// p2 is copied into the JValue as a plain int. No reference is involved.
			__args [2] = new JValue (p2);
			if (GetType () != typeof (CustomTextView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				// Only p0 and p1 need KeepAlive. p2 is a value type with no managed object behind
				// its JValue.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				return;
			}

			// Resolves the three-argument <init> on CustomTextView once and reuses it for every
			// later construction.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			// Keeps the Context and AttributeSet reachable until the Java constructor has returned
			// on the exact-type path as well.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

	}
}

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/DescAction", DoNotGenerateAcw=true)]
	public class DescAction : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for DescAction, filled in by FindClass on first access and reused
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/DescAction", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DescAction); }
		}

		/// <summary>
		/// Used to wrap an existing Java DescAction, for example one returned from Java, without
		/// creating a new Java object.
		/// </summary>
		protected DescAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached jmethodID of the no-argument constructor, resolved on the first exact-type
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction']/constructor[@name='DescAction' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DescAction ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached peer means construction has already happened, so the method returns
			// without allocating.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// A zero-length block still gives the create calls a valid pointer for the "()V"
			// signature.
			JValue* __args = stackalloc JValue [0];
			// A C# subclass gets a Java object of its own Java class, created from GetType().
			if (GetType () != typeof (DescAction)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Lazy lookup of <init>()V on DescAction, done once per process.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, __args);
		}

		/// <summary>
		/// Holds the delegate Java calls for getActionNum on a C# subclass. It is created once and
		/// reused so repeated registrations share one delegate.
		/// </summary>
		static Delegate? cb_getActionNum;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ActionNum names this method as its handler. It supplies the
		/// delegate that routes Java's getActionNum into n_GetActionNum.
		/// </summary>
		static Delegate GetGetActionNumHandler ()
		{
			if (cb_getActionNum == null)
				cb_getActionNum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetActionNum);
			return cb_getActionNum;
		}

		/// <summary>
		/// Entry point from Java. It finds the C# peer for native__this without taking the caller's
		/// reference (DoNotTransfer) and reads the virtual ActionNum, so a C# override is what Java
		/// receives.
		/// </summary>
		static int n_GetActionNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ActionNum;
		}
#pragma warning restore 0169

		static IntPtr id_getActionNum;
		public virtual unsafe int ActionNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction']/method[@name='getActionNum' and count(parameter)=0]"
			[Register ("getActionNum", "()I", "GetGetActionNumHandler")]
			get {
				// The cached id is used only for the virtual call below. The nonvirtual branch
				// resolves its id against ThresholdClass on each call.
				if (id_getActionNum == IntPtr.Zero)
					id_getActionNum = JNIEnv.GetMethodID (class_ref, "getActionNum", "()I");
				// For the exact type, a virtual JNI call is enough. For a subclass whose override
				// calls base.ActionNum, a virtual call would go back through n_GetActionNum into
				// the override and loop. The nonvirtual call on ThresholdClass runs DescAction's
				// Java getActionNum instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getActionNum);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActionNum", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the getLabelLink callback, filled on the first request from
		/// GetGetLabelLinkHandler.
		/// </summary>
		static Delegate? cb_getLabelLink;
#pragma warning disable 0169
		/// <summary>
		/// Named by LabelLink's Register attribute. It builds the callback delegate once and
		/// returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetLabelLinkHandler ()
		{
			if (cb_getLabelLink == null)
				cb_getLabelLink = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabelLink);
			return cb_getLabelLink;
		}

		/// <summary>
		/// Java expects a jstring, so the managed LabelLink value is turned into a new Java string
		/// that the caller receives.
		/// </summary>
		static IntPtr n_GetLabelLink (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LabelLink);
		}
#pragma warning restore 0169

		static IntPtr id_getLabelLink;
		public virtual unsafe string LabelLink {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction']/method[@name='getLabelLink' and count(parameter)=0]"
			[Register ("getLabelLink", "()Ljava/lang/String;", "GetGetLabelLinkHandler")]
			get {
				// Resolves getLabelLink on DescAction once. The returned reference is converted
				// below.
				if (id_getLabelLink == IntPtr.Zero)
					id_getLabelLink = JNIEnv.GetMethodID (class_ref, "getLabelLink", "()Ljava/lang/String;");
				// Same virtual or nonvirtual choice as ActionNum. In both branches GetString
				// copies the Java string into a .NET string and, through TransferLocalRef,
				// releases the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLabelLink), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelLink", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Delegate cache for the getParam1 callback. It follows the same pattern as
		/// cb_getActionNum.
		/// </summary>
		static Delegate? cb_getParam1;
#pragma warning disable 0169
		static Delegate GetGetParam1Handler ()
		{
			if (cb_getParam1 == null)
				cb_getParam1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetParam1);
			return cb_getParam1;
		}

		/// <summary>
		/// Java-to-C# path for getParam1. It returns the int from the peer's virtual Param1
		/// unchanged.
		/// </summary>
		static int n_GetParam1 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Param1;
		}
#pragma warning restore 0169

		static IntPtr id_getParam1;
		public virtual unsafe int Param1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction']/method[@name='getParam1' and count(parameter)=0]"
			[Register ("getParam1", "()I", "GetGetParam1Handler")]
			get {
				// Caches the getParam1 id used by the exact-type branch.
				if (id_getParam1 == IntPtr.Zero)
					id_getParam1 = JNIEnv.GetMethodID (class_ref, "getParam1", "()I");
				// The nonvirtual branch keeps a C# override that calls base.Param1 from recursing
				// through n_GetParam1.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getParam1);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParam1", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the getParam2 callback, created on first request.
		/// </summary>
		static Delegate? cb_getParam2;
#pragma warning disable 0169
		static Delegate GetGetParam2Handler ()
		{
			if (cb_getParam2 == null)
				cb_getParam2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParam2);
			return cb_getParam2;
		}

		/// <summary>
		/// Converts the peer's Param2 string into a new Java string for the Java caller.
		/// </summary>
		static IntPtr n_GetParam2 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Param2);
		}
#pragma warning restore 0169

		static IntPtr id_getParam2;
		public virtual unsafe string Param2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction']/method[@name='getParam2' and count(parameter)=0]"
			[Register ("getParam2", "()Ljava/lang/String;", "GetGetParam2Handler")]
			get {
				// Caches the getParam2 id. Param2 then follows the same string-returning path as
				// LabelLink.
				if (id_getParam2 == IntPtr.Zero)
					id_getParam2 = JNIEnv.GetMethodID (class_ref, "getParam2", "()Ljava/lang/String;");
				// GetString with TransferLocalRef copies the result and frees the Java local
				// reference in either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getParam2), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParam2", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction.SenderId']"
		[global::Android.Runtime.Register ("com/torvodor/whisplib/DescAction$SenderId", DoNotGenerateAcw=true)]
		public sealed class SenderId : global::Java.Lang.Enum {
			/// <summary>
			/// Cached jfieldID of the static enum constant FullScreen_Image. Each constant below
			/// has its own cache field.
			/// </summary>
			static IntPtr FullScreen_Image_jfieldId;

			[Register ("FullScreen_Image")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId FullScreenImage {
				get {
					// The Java field name keeps its underscore, "FullScreen_Image", while the C#
					// property is FullScreenImage. The lookup must use the Java spelling.
					if (FullScreen_Image_jfieldId == IntPtr.Zero)
						FullScreen_Image_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FullScreen_Image", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					// Reads the static field on every access and wraps the returned local
					// reference as a SenderId, with the wrapper taking ownership.
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, FullScreen_Image_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr FullScreen_Text_jfieldId;

			[Register ("FullScreen_Text")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId FullScreenText {
				get {
					// Resolves the FullScreen_Text constant's field ID once against the SenderId
					// class.
					if (FullScreen_Text_jfieldId == IntPtr.Zero)
						FullScreen_Text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FullScreen_Text", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, FullScreen_Text_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for the NextGraphic constant, whose Java and C# names are the same.
			/// </summary>
			static IntPtr NextGraphic_jfieldId;

			[Register ("NextGraphic")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId NextGraphic {
				get {
					if (NextGraphic_jfieldId == IntPtr.Zero)
						NextGraphic_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NextGraphic", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					// Each access fetches the constant from Java again rather than holding a C#
					// copy.
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, NextGraphic_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for the NextImage constant.
			/// </summary>
			static IntPtr NextImage_jfieldId;

			[Register ("NextImage")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId NextImage {
				get {
					if (NextImage_jfieldId == IntPtr.Zero)
						NextImage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NextImage", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, NextImage_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for NextPage_Text. Like the other underscored constants, its C#
			/// property drops the underscore.
			/// </summary>
			static IntPtr NextPage_Text_jfieldId;

			[Register ("NextPage_Text")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId NextPageText {
				get {
					if (NextPage_Text_jfieldId == IntPtr.Zero)
						NextPage_Text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NextPage_Text", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, NextPage_Text_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for PrevPage_Text, exposed as PrevPageText.
			/// </summary>
			static IntPtr PrevPage_Text_jfieldId;

			[Register ("PrevPage_Text")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId PrevPageText {
				get {
					if (PrevPage_Text_jfieldId == IntPtr.Zero)
						PrevPage_Text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PrevPage_Text", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, PrevPage_Text_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for the PreviousGraphic constant.
			/// </summary>
			static IntPtr PreviousGraphic_jfieldId;

			[Register ("PreviousGraphic")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId PreviousGraphic {
				get {
					if (PreviousGraphic_jfieldId == IntPtr.Zero)
						PreviousGraphic_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PreviousGraphic", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, PreviousGraphic_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for the PreviousImage constant.
			/// </summary>
			static IntPtr PreviousImage_jfieldId;

			[Register ("PreviousImage")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId PreviousImage {
				get {
					if (PreviousImage_jfieldId == IntPtr.Zero)
						PreviousImage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PreviousImage", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, PreviousImage_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Field ID cache for the RestoreScreen constant.
			/// </summary>
			static IntPtr RestoreScreen_jfieldId;

			[Register ("RestoreScreen")]
			public static global::Com.Torvodor.Whisplib.DescAction.SenderId RestoreScreen {
				get {
					if (RestoreScreen_jfieldId == IntPtr.Zero)
						RestoreScreen_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RestoreScreen", "Lcom/torvodor/whisplib/DescAction$SenderId;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.GetStaticObjectField (class_ref, RestoreScreen_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// `new` hides Java.Lang.Enum's class handle so this nested type resolves its own Java
			/// class. The static properties above all use this class_ref.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// "$" is the JNI spelling of a nested class, so this names SenderId inside
					// DescAction.
					return JNIEnv.FindClass ("com/torvodor/whisplib/DescAction$SenderId", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SenderId); }
			}

			/// <summary>
			/// The only constructor is internal and just wraps existing Java objects. Instances
			/// come from the static constant properties, ValueOf or Values.
			/// </summary>
			internal SenderId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_getValue;
			/// <summary>
			/// Not virtual and registered with an empty connector. It always makes a plain virtual
			/// JNI call with no callback path.
			/// </summary>
			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction.SenderId']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "")]
				get {
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Returns the int from the Java enum constant's getValue.
					return JNIEnv.CallIntMethod  (Handle, id_getValue);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction.SenderId']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/torvodor/whisplib/DescAction$SenderId;", "")]
			public static unsafe global::Com.Torvodor.Whisplib.DescAction.SenderId? ValueOf (string? p0)
			{
				// valueOf is static on the enum class, so a static method ID is looked up on
				// class_ref.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/torvodor/whisplib/DescAction$SenderId;");
				// The new Java string is a local reference this method owns. The finally block
				// frees it even when the Java call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Java's enum valueOf matches constant names exactly. For example,
					// "FullScreen_Image" finds a constant, while "FullScreenImage" matches none
					// and Java throws.
					var __rm = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction.SenderId> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescAction.SenderId']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/torvodor/whisplib/DescAction$SenderId;", "")]
			public static unsafe global::Com.Torvodor.Whisplib.DescAction.SenderId[]? Values ()
			{
				// Resolves the static values() method once.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/torvodor/whisplib/DescAction$SenderId;");
				try {
					// GetArray turns the returned Java array into a C# SenderId[] and releases the
					// Java array reference through TransferLocalRef.
					return (global::Com.Torvodor.Whisplib.DescAction.SenderId[]?) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvodor.Whisplib.DescAction.SenderId));
				} finally {
				}
			}

		}

	}
}

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescEmphasis']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/DescEmphasis", DoNotGenerateAcw=true)]
	public class DescEmphasis : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for DescEmphasis, filled in on the first access to class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/DescEmphasis", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DescEmphasis); }
		}

		/// <summary>
		/// Wraps an existing Java DescEmphasis instead of constructing one.
		/// </summary>
		protected DescEmphasis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached jmethodID of DescEmphasis's no-argument constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescEmphasis']/constructor[@name='DescEmphasis' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DescEmphasis ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, as in every constructor in this
			// file.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			JValue* __args = stackalloc JValue [0];
			// Subclasses get a Java object of their own Java class, created from GetType() and the
			// "()V" signature.
			if (GetType () != typeof (DescEmphasis)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// One-time lookup of the exact type's constructor ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, __args);
		}

		/// <summary>
		/// Delegate cache for the getBackcolor callback, filled on first request.
		/// </summary>
		static Delegate? cb_getBackcolor;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by Backcolor's Register attribute as the source of the Java-to-C# delegate.
		/// </summary>
		static Delegate GetGetBackcolorHandler ()
		{
			if (cb_getBackcolor == null)
				cb_getBackcolor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBackcolor);
			return cb_getBackcolor;
		}

		/// <summary>
		/// Returns the peer's virtual Backcolor to Java, so a C# override's value is the one Java
		/// sees.
		/// </summary>
		static int n_GetBackcolor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescEmphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Backcolor;
		}
#pragma warning restore 0169

		static IntPtr id_getBackcolor;
		public virtual unsafe int Backcolor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescEmphasis']/method[@name='getBackcolor' and count(parameter)=0]"
			[Register ("getBackcolor", "()I", "GetGetBackcolorHandler")]
			get {
				// Caches the getBackcolor id for the exact-type call.
				if (id_getBackcolor == IntPtr.Zero)
					id_getBackcolor = JNIEnv.GetMethodID (class_ref, "getBackcolor", "()I");
				// A subclass goes through the nonvirtual call on ThresholdClass. Otherwise
				// base.Backcolor from an override would come back through n_GetBackcolor.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getBackcolor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackcolor", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the getForecolor callback.
		/// </summary>
		static Delegate? cb_getForecolor;
#pragma warning disable 0169
		static Delegate GetGetForecolorHandler ()
		{
			if (cb_getForecolor == null)
				cb_getForecolor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetForecolor);
			return cb_getForecolor;
		}

		/// <summary>
		/// Java-to-C# path for getForecolor. The int passes through unchanged.
		/// </summary>
		static int n_GetForecolor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescEmphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Forecolor;
		}
#pragma warning restore 0169

		static IntPtr id_getForecolor;
		public virtual unsafe int Forecolor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescEmphasis']/method[@name='getForecolor' and count(parameter)=0]"
			[Register ("getForecolor", "()I", "GetGetForecolorHandler")]
			get {
				// Caches the getForecolor id used by the virtual branch.
				if (id_getForecolor == IntPtr.Zero)
					id_getForecolor = JNIEnv.GetMethodID (class_ref, "getForecolor", "()I");
				// Same exact-type check as Backcolor. It runs DescEmphasis's Java getter directly
				// when a subclass is involved.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getForecolor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getForecolor", "()I"));
			}
		}

	}
}

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescImage']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/DescImage", DoNotGenerateAcw=true)]
	public class DescImage : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for DescImage, resolved by FindClass on first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/DescImage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DescImage); }
		}

		/// <summary>
		/// Wraps an existing Java DescImage without creating a new Java object.
		/// </summary>
		protected DescImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached jmethodID of the no-argument constructor, used only when constructing the exact
		/// DescImage type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='DescImage']/constructor[@name='DescImage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DescImage ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			JValue* __args = stackalloc JValue [0];
			// Subclass instances get a Java object of their own Java class rather than
			// DescImage's.
			if (GetType () != typeof (DescImage)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Creates the exact-type object through the cached constructor ID, and the wrapper
			// takes the local reference.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, __args);
		}

	}
}
