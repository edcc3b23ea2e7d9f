/*
 * Exposes the static String fields bbx and images of the Java class
 * com/torvodor/whisplib/SSO/MyDirectory as C# static properties that are read and written through
 * JNI. Each accessor resolves the class and its field ID on first use, caches them in static
 * fields, and releases any local reference it creates. The parameterless constructor creates the
 * Java object and binds it to this managed peer.
 */
using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib.SSO {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/SSO/MyDirectory", DoNotGenerateAcw=true)]
	public class MyDirectory : global::Java.Lang.Object {

		static IntPtr bbx_jfieldId;
		static IntPtr images_jfieldId;

		[Register ("bbx")]
		public static string? Bbx {
			get {
				// Field IDs stay valid while the class is loaded, so this lookup runs once and
				// later calls reuse the cached ID.
				if (bbx_jfieldId == IntPtr.Zero)
					bbx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bbx", "Ljava/lang/String;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to
				// GetString, which releases it after copying the string out.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, bbx_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bbx_jfieldId == IntPtr.Zero)
					bbx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bbx", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, bbx_jfieldId, native_value);
				} finally {
					// The finally block frees the local string reference even if SetStaticField
					// throws; the Java field holds its own reference to the string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("images")]
		public static string? Images {
			get {
				if (images_jfieldId == IntPtr.Zero)
					images_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "images", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, images_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (images_jfieldId == IntPtr.Zero)
					images_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "images", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, images_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				// FindClass keeps a global reference in java_class_handle after the first call and
				// returns that reference afterwards.
				return JNIEnv.FindClass ("com/torvodor/whisplib/SSO/MyDirectory", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MyDirectory); }
		}

		protected MyDirectory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib.SSO']/class[@name='MyDirectory']/constructor[@name='MyDirectory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MyDirectory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// An instance of a managed subclass must belong to the subclass's own Java class, so
			// it is created from GetType() and not from class_ref.
			if (GetType () != typeof (MyDirectory)) {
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

	}
}
