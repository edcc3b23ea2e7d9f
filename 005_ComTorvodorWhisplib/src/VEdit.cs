/*
 * Exposes a Java EditText subclass to C# so it can be created and used as an Android widget. The
 * static class_ref property looks up the Java class once and keeps the handle in
 * java_class_handle. ThresholdClass and ThresholdType hand that class and the managed type to the
 * base binding. The eleven-argument constructor packs its parameters into JNI values and builds
 * the Java peer through JNIEnv.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VEdit']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/VEdit", DoNotGenerateAcw=true)]
	public class VEdit : global::Android.Widget.EditText {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The handle field is passed by ref so the first lookup stores the class handle
				// there and later calls reuse it.
				return JNIEnv.FindClass ("com/torvodor/whisplib/VEdit", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VEdit); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether it takes
		/// over the given reference.
		/// </summary>
		protected VEdit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_IIIIILjava_lang_String_IIII;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='VEdit']/constructor[@name='VEdit' and count(parameter)=11 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;IIIIILjava/lang/String;IIII)V", "")]
		public unsafe VEdit (global::Android.Content.Context? p0, int p1, int p2, int p3, int p4, int p5, string? p6, int p7, int p8, int p9, int p10) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer is already attached to this instance, so building a second one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The string is turned into a JNI local reference here because JValue holds handles,
			// not managed strings; the finally block deletes it.
			IntPtr native_p6 = JNIEnv.NewString (p6);
			try {
				// The eleven slots follow the JNI signature order: Context, five ints, String,
				// four ints.
				JValue* __args = stackalloc JValue [11];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (native_p6);
				__args [7] = new JValue (p7);
				__args [8] = new JValue (p8);
				__args [9] = new JValue (p9);
				__args [10] = new JValue (p10);
				// For a managed subclass, the instance is created from GetType() so the subclass's
				// own Java class is built rather than plain VEdit.
				if (GetType () != typeof (VEdit)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IIIIILjava/lang/String;IIII)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IIIIILjava/lang/String;IIII)V", __args);
					return;
				}

				// The constructor's method ID is looked up once and cached in the static field for
				// later constructions.
				if (id_ctor_Landroid_content_Context_IIIIILjava_lang_String_IIII == IntPtr.Zero)
					id_ctor_Landroid_content_Context_IIIIILjava_lang_String_IIII = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIIILjava/lang/String;IIII)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIIILjava_lang_String_IIII, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIIILjava_lang_String_IIII, __args);
			} finally {
				// The local string reference is released whether creation succeeds or throws, and
				// KeepAlive keeps p0 reachable until the JNI calls above have used its handle.
				JNIEnv.DeleteLocalRef (native_p6);
				GC.KeepAlive (p0);
			}
		}

	}
}
