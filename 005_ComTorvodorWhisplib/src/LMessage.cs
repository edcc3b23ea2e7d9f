/*
 * Gives managed code access to the Java message class: two static fields, one instance field and a
 * static string lookup. Each field property looks up its JNI field ID on first use in either
 * accessor, caches it, and then reads or writes the Java field directly. No value is held on the
 * managed side, so every read returns what the Java field holds at that moment. The static members
 * need no instance, while NbTalledorMessages reads through a constructed or wrapped LMessage.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='LMessage']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/LMessage", DoNotGenerateAcw=true)]
	public partial class LMessage : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='LMessage']/field[@name='TalledorMessage']"
		static IntPtr TalledorMessage_jfieldId;

		/// <summary>
		/// Getter and setter share one cached field ID, so whichever runs first does the lookup;
		/// the getter wraps the Java array held by the field as a managed list of Msg.
		/// </summary>
		[Register ("TalledorMessage")]
		public static global::System.Collections.Generic.IList<global::Com.Torvodor.Whisplib.Msg> TalledorMessage {
			get {
				if (TalledorMessage_jfieldId == IntPtr.Zero)
					TalledorMessage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TalledorMessage", "[Lcom/torvodor/whisplib/msg;");
				return JavaArray<global::Com.Torvodor.Whisplib.Msg>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, TalledorMessage_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TalledorMessage_jfieldId == IntPtr.Zero)
					TalledorMessage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TalledorMessage", "[Lcom/torvodor/whisplib/msg;");
				// The setter builds a Java array from value as a local reference and stores it in
				// the static field. The field then holds its own reference, so deleting the local
				// one in finally avoids a leak without clearing the field.
				IntPtr native_value = JavaArray<global::Com.Torvodor.Whisplib.Msg>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, TalledorMessage_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='LMessage']/field[@name='nb_TalledorHotKeys']"
		static IntPtr nb_TalledorHotKeys_jfieldId;

		/// <summary>
		/// Static int field, named by the JNI type signature "I"; it needs no LMessage instance.
		/// </summary>
		[Register ("nb_TalledorHotKeys")]
		public static int NbTalledorHotKeys {
			get {
				if (nb_TalledorHotKeys_jfieldId == IntPtr.Zero)
					nb_TalledorHotKeys_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "nb_TalledorHotKeys", "I");
				return JNIEnv.GetStaticIntField (class_ref, nb_TalledorHotKeys_jfieldId);
			}
			set {
				if (nb_TalledorHotKeys_jfieldId == IntPtr.Zero)
					nb_TalledorHotKeys_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "nb_TalledorHotKeys", "I");
				JNIEnv.SetStaticField (class_ref, nb_TalledorHotKeys_jfieldId, value);
			}
		}

		static IntPtr nb_TalledorMessages_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='LMessage']/field[@name='nb_TalledorMessages']"
		[Register ("nb_TalledorMessages")]
		public int NbTalledorMessages {
			// Unlike the other two fields this one is per instance: it uses GetFieldID and reads
			// through Handle, so a live Java object must back this wrapper.
			get {
				if (nb_TalledorMessages_jfieldId == IntPtr.Zero)
					nb_TalledorMessages_jfieldId = JNIEnv.GetFieldID (class_ref, "nb_TalledorMessages", "I");
				return JNIEnv.GetIntField (Handle, nb_TalledorMessages_jfieldId);
			}
			set {
				if (nb_TalledorMessages_jfieldId == IntPtr.Zero)
					nb_TalledorMessages_jfieldId = JNIEnv.GetFieldID (class_ref, "nb_TalledorMessages", "I");
				JNIEnv.SetField (Handle, nb_TalledorMessages_jfieldId, value);
			}
		}

		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/LMessage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LMessage); }
		}


		protected LMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='LMessage']/constructor[@name='LMessage' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public LMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and only the managed peer is
			// being set up.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own Java type.
				if (GetType () != typeof (LMessage)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_LoadString_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='LMessage']/method[@name='LoadString' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("LoadString", "(I)Ljava/lang/String;", "")]
		public static unsafe string? LoadString (int p0)
		{
			if (id_LoadString_I == IntPtr.Zero)
				id_LoadString_I = JNIEnv.GetStaticMethodID (class_ref, "LoadString", "(I)Ljava/lang/String;");
			// The int argument is passed by value in a one-element stack array; the returned Java
			// string is converted and its local reference handed over for release.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			string? __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_LoadString_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
