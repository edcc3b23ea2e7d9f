/*
 * Lets .NET code work with the Java class com/torvodor/whisplib/Splitter, which is built from a
 * Context. Through it, callers can run initSplitter, which takes eleven arguments (three ints, two
 * TextPaint objects, four ints, a String and an int) and returns an int. They can also get a
 * TokenShortText array for an int and call the static initfontsize(Context). The two instance
 * methods are virtual and name handler methods in their Register attributes, so Java calls reach
 * the n_ callbacks and then any .NET override. Calls from .NET are virtual when the object is
 * exactly Splitter and non-virtual against the Java class otherwise. Class and method IDs are
 * cached in static fields on first use.
 */
using Android.Runtime;
using Android.Views;
using System;
using System.Text;
using Android;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Widget;
using Java.Interop;
using static Android.Views.ViewGroup;
using static Android.Views.ViewTreeObserver;
using static Java.Lang.Thread;

namespace Com.Torvodor.Whisplib
{
	[global::Android.Runtime.Register("com/torvodor/whisplib/Splitter", DoNotGenerateAcw=true)]
	public class Splitter : global::Java.Lang.Object {
		/// <summary>
		/// Mirrors the Java fields EXT_FONT and FONTS_CATALOG; because these are const, their
		/// values are built into any caller that uses them.
		/// </summary>
		[Register ("EXT_FONT")]
		public const string ExtFont = (string) ".ttf";

		[Register ("FONTS_CATALOG")]
		public const string FontsCatalog = (string) "fonts.xml";

		/// <summary>
		/// Cache filled through ref by JNIEnv.FindClass, so the class is resolved once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/Splitter", ref java_class_handle);
			}
		}

		/// <summary>
		/// These overrides tell the base class which Java class and .NET type this wrapper stands
		/// for; the instance methods compare GetType() against ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Splitter); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java Splitter; transfer states who owns the
		/// reference.
		/// </summary>
		protected Splitter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Splitter']/constructor[@name='Splitter' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe Splitter (global::Android.Content.Context? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The argument block is built before the try so both creation paths below pass the
			// same Context.
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			try {

				// For a .NET subclass the Java peer type comes from GetType(), so creation goes by
				// signature string instead of the cached Splitter constructor ID.
				if (GetType () != typeof (Splitter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// The constructor ID is resolved once and reused.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
				// Keeps the Context wrapper alive until Java construction has finished with its
				// reference.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the JNI callback delegate of getTextViewAndStatus, created once by the handler
		/// below.
		/// </summary>
		static Delegate? cb_getTextViewAndStatus_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in GetTextViewAndStatus's Register attribute; it wraps
		/// n_GetTextViewAndStatus_I with JNINativeWrapper.CreateDelegate once and then returns the
		/// cached delegate.
		/// </summary>
		static Delegate GetGetTextViewAndStatus_IHandler ()
		{
			if (cb_getTextViewAndStatus_I == null)
				cb_getTextViewAndStatus_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTextViewAndStatus_I);
			return cb_getTextViewAndStatus_I;
		}

		/// <summary>
		/// Java calls arrive here. The code finds the .NET wrapper for native__this without taking
		/// ownership and calls the virtual method so an override runs. It then copies the resulting
		/// .NET array into a new Java array.
		/// </summary>
		static IntPtr n_GetTextViewAndStatus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Splitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.GetTextViewAndStatus (p0);
			return JNIEnv.NewArray<global::Com.Torvodor.Whisplib.TokenShortText> (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_getTextViewAndStatus_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Splitter']/method[@name='getTextViewAndStatus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTextViewAndStatus", "(I)[Lcom/torvodor/whisplib/TokenShortText;", "GetGetTextViewAndStatus_IHandler")]
		public virtual unsafe global::Com.Torvodor.Whisplib.TokenShortText[]? GetTextViewAndStatus (int p0)
		{
			// The method ID is resolved once; the subclass branch below looks up its own ID on
			// every call.
			if (id_getTextViewAndStatus_I == IntPtr.Zero)
				id_getTextViewAndStatus_I = JNIEnv.GetMethodID (class_ref, "getTextViewAndStatus", "(I)[Lcom/torvodor/whisplib/TokenShortText;");
			try {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// An exact Splitter makes a normal virtual call. A subclass instead calls
				// Splitter's Java code non-virtually, so an override that calls base does not
				// dispatch back into itself. The returned local reference goes to GetArray with
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return (global::Com.Torvodor.Whisplib.TokenShortText[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getTextViewAndStatus_I, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvodor.Whisplib.TokenShortText));
				else
					return (global::Com.Torvodor.Whisplib.TokenShortText[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTextViewAndStatus", "(I)[Lcom/torvodor/whisplib/TokenShortText;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Torvodor.Whisplib.TokenShortText));
			} finally {
			}
		}

		/// <summary>
		/// Cache for the initSplitter callback delegate, filled on first request by the handler
		/// below.
		/// </summary>
		static Delegate? cb_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetInitSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_IHandler ()
		{
			if (cb_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I == null)
				cb_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILLIIIILI_I) n_InitSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I);
			return cb_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I;
		}

		/// <summary>
		/// Java calls arrive here. The code wraps the two TextPaint references and reads the string
		/// without taking ownership of those references, then calls the virtual InitSplitter so a
		/// .NET override can supply the int result.
		/// </summary>
		static int n_InitSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4, int p5, int p6, int p7, int p8, IntPtr native_p9, int p10)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Splitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var p4 = global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			var p9 = JNIEnv.GetString (native_p9, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.InitSplitter (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Splitter']/method[@name='initSplitter' and count(parameter)=11 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='android.text.TextPaint'] and parameter[5][@type='android.text.TextPaint'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='int']]"
		[Register ("initSplitter", "(IIILandroid/text/TextPaint;Landroid/text/TextPaint;IIIILjava/lang/String;I)I", "GetInitSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_IHandler")]
		public virtual unsafe int InitSplitter (int p0, int p1, int p2, global::Android.Text.TextPaint? p3, global::Android.Text.TextPaint? p4, int p5, int p6, int p7, int p8, string? p9, int p10)
		{
			if (id_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I == IntPtr.Zero)
				id_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "initSplitter", "(IIILandroid/text/TextPaint;Landroid/text/TextPaint;IIIILjava/lang/String;I)I");
			// The Java string is a local reference, deleted in the finally block after the call
			// returns or throws.
			IntPtr native_p9 = JNIEnv.NewString (p9);
			try {
				var __args = stackalloc JValue [11];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);
				__args [7] = new JValue (p7);
				__args [8] = new JValue (p8);
				__args [9] = new JValue (native_p9);
				__args [10] = new JValue (p10);

				// Same dispatch as GetTextViewAndStatus: virtual for an exact Splitter,
				// non-virtual against ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_initSplitter_IIILandroid_text_TextPaint_Landroid_text_TextPaint_IIIILjava_lang_String_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initSplitter", "(IIILandroid/text/TextPaint;Landroid/text/TextPaint;IIIILjava/lang/String;I)I"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p9);
				// Keeps both TextPaint wrappers alive until Java has finished with their
				// references.
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Static method ID for initfontsize, resolved once.
		/// </summary>
		static IntPtr id_initfontsize_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Splitter']/method[@name='initfontsize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("initfontsize", "(Landroid/content/Context;)V", "")]
		public static unsafe void Initfontsize (global::Android.Content.Context? p0)
		{
			if (id_initfontsize_Landroid_content_Context_ == IntPtr.Zero)
				id_initfontsize_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "initfontsize", "(Landroid/content/Context;)V");
			var __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Being static, the call is made on class_ref with no instance and no virtual or
			// non-virtual choice.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_initfontsize_Landroid_content_Context_, __args);
			// Keeps the Context wrapper alive until the static call returns.
			GC.KeepAlive (p0);
		}

	}
}
