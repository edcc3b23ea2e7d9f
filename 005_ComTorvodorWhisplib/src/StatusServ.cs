/*
 * Wraps the Java class com/torvodor/whisplib/StatusServ and maps three of its instance fields to
 * properties: PageCompleted, a boolean array; Serv, an object field of the bound Services type;
 * and Status, a boolean. Each accessor reads or writes the Java field on every call. Each field ID
 * is resolved once and cached in a static. No public constructor is declared here, so instances
 * come from wrapping a Java reference through the protected constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	[global::Android.Runtime.Register ("com/torvodor/whisplib/StatusServ", DoNotGenerateAcw=true)]
	public class StatusServ : global::Java.Lang.Object {
		static IntPtr PageCompleted_jfieldId;

		static IntPtr Serv_jfieldId;

		static IntPtr Status_jfieldId;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/StatusServ", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StatusServ); }
		}

		// Java field 'PageCompleted' of type '[Z'.
		[Register ("PageCompleted")]
		public global::System.Collections.Generic.IList<bool> PageCompleted {
			get {
				if (PageCompleted_jfieldId == IntPtr.Zero)
					PageCompleted_jfieldId = JNIEnv.GetFieldID (class_ref, "PageCompleted", "[Z");
				global::System.Collections.Generic.IList<bool> __ret;
				// GetObjectField returns a local reference, and FromJniHandle takes it over
				// through TransferLocalRef.
				var __rsval = JNIEnv.GetObjectField (Handle, PageCompleted_jfieldId);
				__ret = global::Android.Runtime.JavaArray<bool>.FromJniHandle (__rsval, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			set {
				if (PageCompleted_jfieldId == IntPtr.Zero)
					PageCompleted_jfieldId = JNIEnv.GetFieldID (class_ref, "PageCompleted", "[Z");
				// The list is turned into a new local reference for this call only. The finally
				// block deletes it even when SetField throws, since once set, the Java field holds
				// its own reference to the array.
				IntPtr native_value = global::Android.Runtime.JavaArray<bool>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, PageCompleted_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Java field 'Serv' of type 'Lcom/torvodor/whisplib/services;'.
		[Register ("Serv")]
		public global::Com.Torvodor.Whisplib.Services Serv {
			get {
				if (Serv_jfieldId == IntPtr.Zero)
					Serv_jfieldId = JNIEnv.GetFieldID (class_ref, "Serv", "Lcom/torvodor/whisplib/services;");
				global::Com.Torvodor.Whisplib.Services __ret;
				var __rsval = JNIEnv.GetObjectField (Handle, Serv_jfieldId);
				// GetObject returns the managed peer for the Java object stored in the field and
				// takes ownership of the local reference.
				__ret = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Services> (__rsval, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			set {
				if (Serv_jfieldId == IntPtr.Zero)
					Serv_jfieldId = JNIEnv.GetFieldID (class_ref, "Serv", "Lcom/torvodor/whisplib/services;");
				// This follows the same pattern as PageCompleted: the local reference exists only
				// for the SetField call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, Serv_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Java field 'Status' of type 'Z'.
		[Register ("Status")]
		public bool Status {
			get {
				if (Status_jfieldId == IntPtr.Zero)
					Status_jfieldId = JNIEnv.GetFieldID (class_ref, "Status", "Z");
				return JNIEnv.GetBooleanField (Handle, Status_jfieldId);
			}
			set {
				if (Status_jfieldId == IntPtr.Zero)
					Status_jfieldId = JNIEnv.GetFieldID (class_ref, "Status", "Z");
				JNIEnv.SetField (Handle, Status_jfieldId, value);
			}
		}

		protected StatusServ (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
