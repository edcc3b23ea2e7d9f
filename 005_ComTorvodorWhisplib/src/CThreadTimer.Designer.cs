using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CThreadTimer", DoNotGenerateAcw=true)]
	public class CThreadTimer : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		static IntPtr proc_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']/field[@name='proc']"
		[Register ("proc")]
		public global::Java.Lang.Object Proc {
			get {
				if (proc_jfieldId == IntPtr.Zero)
					proc_jfieldId = JNIEnv.GetFieldID (class_ref, "proc", "Ljava/lang/Object;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.GetObjectField (Handle, proc_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (proc_jfieldId == IntPtr.Zero)
					proc_jfieldId = JNIEnv.GetFieldID (class_ref, "proc", "Ljava/lang/Object;");

				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, proc_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CThreadTimer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CThreadTimer); }
		}

		protected CThreadTimer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']/constructor[@name='CThreadTimer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CThreadTimer (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () != typeof (CThreadTimer)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_Sleep_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']/method[@name='Sleep' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("Sleep", "(I)I", "")]
		public static unsafe int Sleep (int p0)
		{
			if (id_Sleep_I == IntPtr.Zero)
				id_Sleep_I = JNIEnv.GetStaticMethodID (class_ref, "Sleep", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallStaticIntMethod  (class_ref, id_Sleep_I, __args);
		}

		static Delegate cb_ThreadFunction;
#pragma warning disable 0169
		static Delegate GetThreadFunctionHandler ()
		{
			if (cb_ThreadFunction == null)
				cb_ThreadFunction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ThreadFunction);
			return cb_ThreadFunction;
		}

		static void n_ThreadFunction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CThreadTimer __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CThreadTimer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ThreadFunction ();
		}
#pragma warning restore 0169

		static IntPtr id_ThreadFunction;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']/method[@name='ThreadFunction' and count(parameter)=0]"
		[Register ("ThreadFunction", "()V", "GetThreadFunctionHandler")]
		public virtual unsafe void ThreadFunction ()
		{
			if (id_ThreadFunction == IntPtr.Zero)
				id_ThreadFunction = JNIEnv.GetMethodID (class_ref, "ThreadFunction", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_ThreadFunction);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ThreadFunction", "()V"));
		}

		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CThreadTimer __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CThreadTimer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_run);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
		}

		static Delegate cb_setTempo_I;
#pragma warning disable 0169
		static Delegate GetSetTempo_IHandler ()
		{
			if (cb_setTempo_I == null)
				cb_setTempo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTempo_I);
			return cb_setTempo_I;
		}

		static void n_SetTempo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CThreadTimer __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CThreadTimer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTempo (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setTempo_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CThreadTimer']/method[@name='setTempo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTempo", "(I)V", "GetSetTempo_IHandler")]
		public virtual unsafe void SetTempo (int p0)
		{
			if (id_setTempo_I == IntPtr.Zero)
				id_setTempo_I = JNIEnv.GetMethodID (class_ref, "setTempo", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setTempo_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTempo", "(I)V"), __args);
		}

	}
}
