/*
 * Exposes static Java methods of the library's action class to managed code, together with a
 * wrapper for its nested enum of action labels. Every member follows one pattern: on first use the
 * JNI method or field ID is looked up and stored in a static field, and later calls reuse it. Each
 * result handle is then wrapped as a managed object or converted to a string, array or list.
 * String arguments become Java strings that are released after the call, and object arguments are
 * kept alive until the call returns. The class holds no managed state beyond these cached IDs and
 * the class reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/InterfaceIOActions", DoNotGenerateAcw=true)]
	public partial class InterfaceIOActions : global::Java.Lang.Object {
		/// <summary>
		/// Java class reference filled by FindClass on the first read of class_ref; every static
		/// call below goes through it.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/InterfaceIOActions", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InterfaceIOActions); }
		}


		/// <summary>
		/// Used by the runtime to wrap an existing Java object, taking ownership of its reference
		/// as transfer says.
		/// </summary>
		protected InterfaceIOActions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/constructor[@name='InterfaceIOActions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public InterfaceIOActions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this peer, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own Java type, so overrides can be
				// reached from Java.
				if (GetType () != typeof (InterfaceIOActions)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type the constructor ID is looked up only once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to this wrapper, which becomes
				// its owner.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// ActFullScreenImage, ActFullScreenText and ActSplitImageText each call a parameterless
		/// static Java method and wrap the returned object as a DescAction; the return type allows
		/// null.
		/// </summary>
		static IntPtr id_ActFullScreenImage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ActFullScreenImage' and count(parameter)=0]"
		[Register ("ActFullScreenImage", "()Lcom/torvodor/whisplib/DescAction;", "")]
		public static global::Com.Torvodor.Whisplib.DescAction? ActFullScreenImage ()
		{
			if (id_ActFullScreenImage == IntPtr.Zero)
				id_ActFullScreenImage = JNIEnv.GetStaticMethodID (class_ref, "ActFullScreenImage", "()Lcom/torvodor/whisplib/DescAction;");
			// The Java method returns a local reference, and TransferLocalRef gives it to the new
			// wrapper, so it is neither leaked nor released twice.
			global::Com.Torvodor.Whisplib.DescAction? __ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (JNIEnv.CallStaticObjectMethod  (class_ref, id_ActFullScreenImage), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_ActFullScreenText;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ActFullScreenText' and count(parameter)=0]"
		[Register ("ActFullScreenText", "()Lcom/torvodor/whisplib/DescAction;", "")]
		public static global::Com.Torvodor.Whisplib.DescAction? ActFullScreenText ()
		{
			if (id_ActFullScreenText == IntPtr.Zero)
				id_ActFullScreenText = JNIEnv.GetStaticMethodID (class_ref, "ActFullScreenText", "()Lcom/torvodor/whisplib/DescAction;");
			global::Com.Torvodor.Whisplib.DescAction? __ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (JNIEnv.CallStaticObjectMethod  (class_ref, id_ActFullScreenText), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_ActSplitImageText;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ActSplitImageText' and count(parameter)=0]"
		[Register ("ActSplitImageText", "()Lcom/torvodor/whisplib/DescAction;", "")]
		public static global::Com.Torvodor.Whisplib.DescAction? ActSplitImageText ()
		{
			if (id_ActSplitImageText == IntPtr.Zero)
				id_ActSplitImageText = JNIEnv.GetStaticMethodID (class_ref, "ActSplitImageText", "()Lcom/torvodor/whisplib/DescAction;");
			global::Com.Torvodor.Whisplib.DescAction? __ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.DescAction> (JNIEnv.CallStaticObjectMethod  (class_ref, id_ActSplitImageText), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_AddActionToListActions_Lcom_torvodor_whisplib_DescAction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='AddActionToListActions' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.DescAction']]"
		[Register ("AddActionToListActions", "(Lcom/torvodor/whisplib/DescAction;)V", "")]
		public static unsafe void AddActionToListActions (global::Com.Torvodor.Whisplib.DescAction? p0)
		{
			if (id_AddActionToListActions_Lcom_torvodor_whisplib_DescAction_ == IntPtr.Zero)
				id_AddActionToListActions_Lcom_torvodor_whisplib_DescAction_ = JNIEnv.GetStaticMethodID (class_ref, "AddActionToListActions", "(Lcom/torvodor/whisplib/DescAction;)V");
			// The one-element argument array lives on the stack for this call only; the JValue
			// carries the wrapper's Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_AddActionToListActions_Lcom_torvodor_whisplib_DescAction_, __args);
			// Keeps p0 reachable until the Java call finishes, so its handle cannot be collected
			// while Java still uses it.
			GC.KeepAlive (p0);
		}

		static IntPtr id_ExecuteAction_Lcom_torvodor_whisplib_DescAction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ExecuteAction' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.DescAction']]"
		[Register ("ExecuteAction", "(Lcom/torvodor/whisplib/DescAction;)V", "")]
		public static unsafe void ExecuteAction (global::Com.Torvodor.Whisplib.DescAction? p0)
		{
			// Same call shape as AddActionToListActions: one object argument, no result.
			if (id_ExecuteAction_Lcom_torvodor_whisplib_DescAction_ == IntPtr.Zero)
				id_ExecuteAction_Lcom_torvodor_whisplib_DescAction_ = JNIEnv.GetStaticMethodID (class_ref, "ExecuteAction", "(Lcom/torvodor/whisplib/DescAction;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_ExecuteAction_Lcom_torvodor_whisplib_DescAction_, __args);
			GC.KeepAlive (p0);
		}

		static IntPtr id_ExecuteLinkAction_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ExecuteLinkAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ExecuteLinkAction", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool ExecuteLinkAction (string? p0)
		{
			// Unlike the other action calls, this one takes a string and returns the Java boolean
			// result unchanged.
			if (id_ExecuteLinkAction_Ljava_lang_String_ == IntPtr.Zero)
				id_ExecuteLinkAction_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "ExecuteLinkAction", "(Ljava/lang/String;)Z");
			// The managed string is turned into a new Java string, held as a local reference for
			// the duration of the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_ExecuteLinkAction_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				// Runs even when the call throws, so every call releases its Java string and local
				// references do not pile up across repeated calls.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_ListOfActions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ListOfActions' and count(parameter)=0]"
		[Register ("ListOfActions", "()Ljava/util/ArrayList;", "")]
		public static global::System.Collections.Generic.IList<global::Com.Torvodor.Whisplib.DescAction> ListOfActions ()
		{
			if (id_ListOfActions == IntPtr.Zero)
				id_ListOfActions = JNIEnv.GetStaticMethodID (class_ref, "ListOfActions", "()Ljava/util/ArrayList;");
			// The returned ArrayList reference is wrapped as a managed IList of DescAction, and
			// TransferLocalRef makes the wrapper the owner of that reference.
			return global::Android.Runtime.JavaList<global::Com.Torvodor.Whisplib.DescAction>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_ListOfActions), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_ListOfLinkActions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ListOfLinkActions' and count(parameter)=0]"
		[Register ("ListOfLinkActions", "()Ljava/util/ArrayList;", "")]
		public static global::System.Collections.Generic.IList<global::Com.Torvodor.Whisplib.DescAction> ListOfLinkActions ()
		{
			// Same conversion as ListOfActions, against a different static Java method.
			if (id_ListOfLinkActions == IntPtr.Zero)
				id_ListOfLinkActions = JNIEnv.GetStaticMethodID (class_ref, "ListOfLinkActions", "()Ljava/util/ArrayList;");
			return global::Android.Runtime.JavaList<global::Com.Torvodor.Whisplib.DescAction>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_ListOfLinkActions), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_ListOfSpecificActions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ListOfSpecificActions' and count(parameter)=0]"
		[Register ("ListOfSpecificActions", "()Ljava/util/ArrayList;", "")]
		public static global::System.Collections.Generic.IList<global::Com.Torvodor.Whisplib.DescAction> ListOfSpecificActions ()
		{
			// Same conversion again; the three list methods differ only in the Java method they
			// call.
			if (id_ListOfSpecificActions == IntPtr.Zero)
				id_ListOfSpecificActions = JNIEnv.GetStaticMethodID (class_ref, "ListOfSpecificActions", "()Ljava/util/ArrayList;");
			return global::Android.Runtime.JavaList<global::Com.Torvodor.Whisplib.DescAction>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_ListOfSpecificActions), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_ResetListActions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions']/method[@name='ResetListActions' and count(parameter)=0]"
		[Register ("ResetListActions", "()V", "")]
		public static void ResetListActions ()
		{
			if (id_ResetListActions == IntPtr.Zero)
				id_ResetListActions = JNIEnv.GetStaticMethodID (class_ref, "ResetListActions", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_ResetListActions);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']"
		[global::Android.Runtime.Register ("com/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel", DoNotGenerateAcw=true)]
		public sealed partial class SpecificActionLabel : global::Java.Lang.Enum {
			/// <summary>
			/// The nested enum keeps its own class reference, using the $ form that JNI uses for
			/// nested class names.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SpecificActionLabel); }
			}

			/// <summary>
			/// The only constructor is internal and wraps an existing Java reference; no public way
			/// exists to create a new constant.
			/// </summary>
			internal SpecificActionLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr FullScrenImage_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']/field[@name='FullScrenImage']"
			[Register ("FullScrenImage")]
			public static global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel FullScrenImage {
				get {
					// Each constant property reads the Java static field on every access and wraps
					// the returned reference; only the field ID is cached.
					if (FullScrenImage_jfieldId == IntPtr.Zero)
						FullScrenImage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FullScrenImage", "Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel> (JNIEnv.GetStaticObjectField (class_ref, FullScrenImage_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FullScrenText_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']/field[@name='FullScrenText']"
			[Register ("FullScrenText")]
			public static global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel FullScrenText {
				get {
					if (FullScrenText_jfieldId == IntPtr.Zero)
						FullScrenText_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FullScrenText", "Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel> (JNIEnv.GetStaticObjectField (class_ref, FullScrenText_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getLabel;


			public string Label {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']/method[@name='getLabel' and count(parameter)=0]"
				[Register ("getLabel", "()Ljava/lang/String;", "")]
				get {
					// Label is an instance call: getLabel runs on this constant's own Java object,
					// and the returned Java string is converted and its local reference handed
					// over for release.
					if (id_getLabel == IntPtr.Zero)
						id_getLabel = JNIEnv.GetMethodID (class_ref, "getLabel", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLabel), JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr SplitTextImage_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']/field[@name='SplitTextImage']"
			[Register ("SplitTextImage")]
			public static global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel SplitTextImage {
				get {
					// Same lookup as the other constants, for the SplitTextImage field.
					if (SplitTextImage_jfieldId == IntPtr.Zero)
						SplitTextImage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SplitTextImage", "Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;");
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel> (JNIEnv.GetStaticObjectField (class_ref, SplitTextImage_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;", "")]
			public static unsafe global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel? ValueOf (string? p0)
			{
				// Java enums throw IllegalArgumentException from valueOf when no constant has the
				// given name, so an unknown name surfaces as an exception rather than a null
				// result.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel? __ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Releases the Java string made for the name, including when valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='InterfaceIOActions.SpecificActionLabel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;", "")]
			public static unsafe global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel[]? Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/torvodor/whisplib/InterfaceIOActions$SpecificActionLabel;");
				// The returned Java array is converted into a managed SpecificActionLabel array,
				// with TransferLocalRef giving up ownership of the array reference.
				return (global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel[]?) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvodor.Whisplib.InterfaceIOActions.SpecificActionLabel));
			}

		}

	}
}
