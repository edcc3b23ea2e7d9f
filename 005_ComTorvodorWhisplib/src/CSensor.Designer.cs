using System;
using Android.Runtime;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CSensor", DoNotGenerateAcw=true)]
	public class CSensor : global::Java.Lang.Object {
		static IntPtr Accelerometer_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Accelerometer']"
		[Register ("Accelerometer")]
		public static int Accelerometer {
			get {
				if (Accelerometer_jfieldId == IntPtr.Zero)
					Accelerometer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Accelerometer", "I");
				return JNIEnv.GetStaticIntField (class_ref, Accelerometer_jfieldId);
			}
			set {
				if (Accelerometer_jfieldId == IntPtr.Zero)
					Accelerometer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Accelerometer", "I");
				JNIEnv.SetStaticField (class_ref, Accelerometer_jfieldId, value);
			}
		}

		static IntPtr Gravity_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Gravity']"
		[Register ("Gravity")]
		public static int Gravity {
			get {
				if (Gravity_jfieldId == IntPtr.Zero)
					Gravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Gravity", "I");
				return JNIEnv.GetStaticIntField (class_ref, Gravity_jfieldId);
			}
			set {
				if (Gravity_jfieldId == IntPtr.Zero)
					Gravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Gravity", "I");
				JNIEnv.SetStaticField (class_ref, Gravity_jfieldId, value);
			}
		}

		static IntPtr Gyroscope_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Gyroscope']"
		[Register ("Gyroscope")]
		public static int Gyroscope {
			get {
				if (Gyroscope_jfieldId == IntPtr.Zero)
					Gyroscope_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Gyroscope", "I");
				return JNIEnv.GetStaticIntField (class_ref, Gyroscope_jfieldId);
			}
			set {
				if (Gyroscope_jfieldId == IntPtr.Zero)
					Gyroscope_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Gyroscope", "I");
				JNIEnv.SetStaticField (class_ref, Gyroscope_jfieldId, value);
			}
		}

		static IntPtr Humidity_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Humidity']"
		[Register ("Humidity")]
		public static int Humidity {
			get {
				if (Humidity_jfieldId == IntPtr.Zero)
					Humidity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Humidity", "I");
				return JNIEnv.GetStaticIntField (class_ref, Humidity_jfieldId);
			}
			set {
				if (Humidity_jfieldId == IntPtr.Zero)
					Humidity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Humidity", "I");
				JNIEnv.SetStaticField (class_ref, Humidity_jfieldId, value);
			}
		}

		static IntPtr Light_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Light']"
		[Register ("Light")]
		public static int Light {
			get {
				if (Light_jfieldId == IntPtr.Zero)
					Light_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Light", "I");
				return JNIEnv.GetStaticIntField (class_ref, Light_jfieldId);
			}
			set {
				if (Light_jfieldId == IntPtr.Zero)
					Light_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Light", "I");
				JNIEnv.SetStaticField (class_ref, Light_jfieldId, value);
			}
		}

		static IntPtr Magnetic_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Magnetic']"
		[Register ("Magnetic")]
		public static int Magnetic {
			get {
				if (Magnetic_jfieldId == IntPtr.Zero)
					Magnetic_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Magnetic", "I");
				return JNIEnv.GetStaticIntField (class_ref, Magnetic_jfieldId);
			}
			set {
				if (Magnetic_jfieldId == IntPtr.Zero)
					Magnetic_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Magnetic", "I");
				JNIEnv.SetStaticField (class_ref, Magnetic_jfieldId, value);
			}
		}

		static IntPtr Pressure_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Pressure']"
		[Register ("Pressure")]
		public static int Pressure {
			get {
				if (Pressure_jfieldId == IntPtr.Zero)
					Pressure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Pressure", "I");
				return JNIEnv.GetStaticIntField (class_ref, Pressure_jfieldId);
			}
			set {
				if (Pressure_jfieldId == IntPtr.Zero)
					Pressure_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Pressure", "I");
				JNIEnv.SetStaticField (class_ref, Pressure_jfieldId, value);
			}
		}

		static IntPtr Temperature_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/field[@name='Temperature']"
		[Register ("Temperature")]
		public static int Temperature {
			get {
				if (Temperature_jfieldId == IntPtr.Zero)
					Temperature_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Temperature", "I");
				return JNIEnv.GetStaticIntField (class_ref, Temperature_jfieldId);
			}
			set {
				if (Temperature_jfieldId == IntPtr.Zero)
					Temperature_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Temperature", "I");
				JNIEnv.SetStaticField (class_ref, Temperature_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CSensor", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CSensor); }
		}

		protected CSensor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/constructor[@name='CSensor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CSensor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (CSensor)) {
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

		static Delegate cb_checkpermission;
#pragma warning disable 0169
		static Delegate GetCheckpermissionHandler ()
		{
			if (cb_checkpermission == null)
				cb_checkpermission = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Checkpermission);
			return cb_checkpermission;
		}

		static void n_Checkpermission (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Checkpermission ();
		}
#pragma warning restore 0169

		static IntPtr id_checkpermission;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='checkpermission' and count(parameter)=0]"
		[Register ("checkpermission", "()V", "GetCheckpermissionHandler")]
		public virtual unsafe void Checkpermission ()
		{
			if (id_checkpermission == IntPtr.Zero)
				id_checkpermission = JNIEnv.GetMethodID (class_ref, "checkpermission", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_checkpermission);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkpermission", "()V"));
		}

		static Delegate cb_getAllSensors;
#pragma warning disable 0169
		static Delegate GetGetAllSensorsHandler ()
		{
			if (cb_getAllSensors == null)
				cb_getAllSensors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetAllSensors);
			return cb_getAllSensors;
		}

		static void n_GetAllSensors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetAllSensors ();
		}
#pragma warning restore 0169

		static IntPtr id_getAllSensors;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='getAllSensors' and count(parameter)=0]"
		[Register ("getAllSensors", "()V", "GetGetAllSensorsHandler")]
		public virtual unsafe void GetAllSensors ()
		{
			if (id_getAllSensors == IntPtr.Zero)
				id_getAllSensors = JNIEnv.GetMethodID (class_ref, "getAllSensors", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getAllSensors);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllSensors", "()V"));
		}

		static Delegate cb_initSensor;
#pragma warning disable 0169
		static Delegate GetInitSensorHandler ()
		{
			if (cb_initSensor == null)
				cb_initSensor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_InitSensor);
			return cb_initSensor;
		}

		static bool n_InitSensor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InitSensor ();
		}
#pragma warning restore 0169

		static IntPtr id_initSensor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='initSensor' and count(parameter)=0]"
		[Register ("initSensor", "()Z", "GetInitSensorHandler")]
		public virtual unsafe bool InitSensor ()
		{
			if (id_initSensor == IntPtr.Zero)
				id_initSensor = JNIEnv.GetMethodID (class_ref, "initSensor", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_initSensor);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initSensor", "()Z"));
		}

		static Delegate cb_load;
#pragma warning disable 0169
		static Delegate GetLoadHandler ()
		{
			if (cb_load == null)
				cb_load = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Load);
			return cb_load;
		}

		static int n_Load (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Load ();
		}
#pragma warning restore 0169

		static IntPtr id_load;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='load' and count(parameter)=0]"
		[Register ("load", "()I", "GetLoadHandler")]
		public virtual unsafe int Load ()
		{
			if (id_load == IntPtr.Zero)
				id_load = JNIEnv.GetMethodID (class_ref, "load", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_load);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "load", "()I"));
		}

		static Delegate cb_onDestroy;
#pragma warning disable 0169
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
			return cb_onDestroy;
		}

		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		static IntPtr id_onDestroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual unsafe void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDestroy);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDestroy", "()V"));
		}

		static Delegate cb_onPause;
#pragma warning disable 0169
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPause);
			return cb_onPause;
		}

		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		static IntPtr id_onPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual unsafe void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetMethodID (class_ref, "onPause", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onPause);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPause", "()V"));
		}

		static Delegate cb_setSensorsFrequency;
#pragma warning disable 0169
		static Delegate GetSetSensorsFrequencyHandler ()
		{
			if (cb_setSensorsFrequency == null)
				cb_setSensorsFrequency = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetSensorsFrequency);
			return cb_setSensorsFrequency;
		}

		static void n_SetSensorsFrequency (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CSensor __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CSensor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSensorsFrequency ();
		}
#pragma warning restore 0169

		static IntPtr id_setSensorsFrequency;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='CSensor']/method[@name='setSensorsFrequency' and count(parameter)=0]"
		[Register ("setSensorsFrequency", "()V", "GetSetSensorsFrequencyHandler")]
		public virtual unsafe void SetSensorsFrequency ()
		{
			if (id_setSensorsFrequency == IntPtr.Zero)
				id_setSensorsFrequency = JNIEnv.GetMethodID (class_ref, "setSensorsFrequency", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSensorsFrequency);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSensorsFrequency", "()V"));
		}

	}
}
