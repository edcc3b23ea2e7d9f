/*
 * Wraps the Java class com/torvodor/whisplib/Tab_Tags and binds four no-argument void methods,
 * DoAction, InitAll, ResetPage and ResetService, in both directions. Managed calls reach Java
 * through cached method IDs. When Java invokes one of these methods on a managed subclass, the
 * runtime uses the handler named in the Register attribute to route the call to a static n_
 * callback. That callback finds the managed peer and calls the virtual method. Each method keeps
 * its own cached delegate and method ID.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/Tab_Tags", DoNotGenerateAcw=true)]
	public class Tab_Tags : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/Tab_Tags", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Tab_Tags); }
		}

		static IntPtr id_ctor;
		protected Tab_Tags (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Tab_Tags () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the type mapped to
				// GetType(), not from this class's constructor ID.
				if (GetType () != typeof (Tab_Tags)) {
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
			} finally {
			}
		}

		static Delegate cb_DoAction;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate for n_DoAction on the first request and reuses it
		/// afterwards; the Register attribute on DoAction names this method as its handler.
		/// </summary>
		static Delegate GetDoActionHandler ()
		{
			if (cb_DoAction == null)
				cb_DoAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DoAction);
			return cb_DoAction;
		}

		static void n_DoAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming this reference with the Java caller; the peer is
			// only looked up and takes no ownership.
			global::Com.Torvodor.Whisplib.Tab_Tags __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Tab_Tags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Because this call is virtual, a managed override of DoAction is what runs.
			__this.DoAction ();
		}
#pragma warning restore 0169

		static IntPtr id_DoAction;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Tab_Tags']/method[@name='DoAction' and count(parameter)=0]"
		[Register ("DoAction", "()V", "GetDoActionHandler")]
		public virtual unsafe void DoAction ()
		{
			if (id_DoAction == IntPtr.Zero)
				id_DoAction = JNIEnv.GetMethodID (class_ref, "DoAction", "()V");

			// An exact Tab_Tags instance uses normal virtual dispatch in Java. A subclass instead
			// calls the Java implementation non-virtually on ThresholdClass. A virtual call there
			// would reach the subclass's Java override again, so base.DoAction() from a managed
			// override would loop back into itself. The method ID for that branch is looked up on
			// each call rather than taken from id_DoAction.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_DoAction);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DoAction", "()V"));
		}

		/// <summary>
		/// InitAll, ResetPage and ResetService repeat the DoAction pattern: a cached delegate, a
		/// callback into the virtual method, and the same choice between exact-type and subclass
		/// dispatch.
		/// </summary>
		static Delegate cb_InitAll;
#pragma warning disable 0169
		static Delegate GetInitAllHandler ()
		{
			if (cb_InitAll == null)
				cb_InitAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitAll);
			return cb_InitAll;
		}

		static void n_InitAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Tab_Tags __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Tab_Tags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitAll ();
		}
#pragma warning restore 0169

		static IntPtr id_InitAll;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Tab_Tags']/method[@name='InitAll' and count(parameter)=0]"
		[Register ("InitAll", "()V", "GetInitAllHandler")]
		public virtual unsafe void InitAll ()
		{
			if (id_InitAll == IntPtr.Zero)
				id_InitAll = JNIEnv.GetMethodID (class_ref, "InitAll", "()V");

			// As in DoAction, an exact Tab_Tags gets a virtual call, and a subclass gets a
			// non-virtual call to the Java implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_InitAll);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "InitAll", "()V"));
		}

		static Delegate cb_ResetPage;
#pragma warning disable 0169
		static Delegate GetResetPageHandler ()
		{
			if (cb_ResetPage == null)
				cb_ResetPage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetPage);
			return cb_ResetPage;
		}

		static void n_ResetPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Tab_Tags __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Tab_Tags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetPage ();
		}
#pragma warning restore 0169

		static IntPtr id_ResetPage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Tab_Tags']/method[@name='ResetPage' and count(parameter)=0]"
		[Register ("ResetPage", "()V", "GetResetPageHandler")]
		public virtual unsafe void ResetPage ()
		{
			if (id_ResetPage == IntPtr.Zero)
				id_ResetPage = JNIEnv.GetMethodID (class_ref, "ResetPage", "()V");

			// ResetPage uses the same dispatch choice as DoAction.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_ResetPage);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ResetPage", "()V"));
		}

		static Delegate cb_ResetService;
#pragma warning disable 0169
		static Delegate GetResetServiceHandler ()
		{
			if (cb_ResetService == null)
				cb_ResetService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetService);
			return cb_ResetService;
		}

		static void n_ResetService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Tab_Tags __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Tab_Tags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetService ();
		}
#pragma warning restore 0169

		static IntPtr id_ResetService;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='Tab_Tags']/method[@name='ResetService' and count(parameter)=0]"
		[Register ("ResetService", "()V", "GetResetServiceHandler")]
		public virtual unsafe void ResetService ()
		{
			if (id_ResetService == IntPtr.Zero)
				id_ResetService = JNIEnv.GetMethodID (class_ref, "ResetService", "()V");

			// ResetService uses the same dispatch choice as DoAction.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_ResetService);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ResetService", "()V"));
		}
	}
}
