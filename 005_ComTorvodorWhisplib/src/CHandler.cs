/*
 * Exposes the Java class com/torvodor/whisplib/CHandler to C# through JNI: each property reads or
 * writes a Java field, and each method forwards to the Java method with the same descriptor. Field
 * and method IDs are looked up on first use and cached in static IntPtr fields, all resolved
 * against class_ref, which itself caches the class handle. Each virtual member has a static n_
 * callback and a connector that builds and caches its delegate, so Java calls on a C# subclass
 * reach the override. Calls made from C# go to the Java code, and go non-virtually when the object
 * is a subclass. Temporary local references for strings, arrays and objects are deleted in finally
 * blocks, and references that Java returns are taken over and released during conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using System.Runtime.CompilerServices;
using Java.Interop;


namespace Com.Torvodor.Whisplib {
	/// <java-name>
	/// com/torvodor/whisplib/CHandler
	/// </java-name>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/CHandler", DoNotGenerateAcw=true)]
	public class CHandler : global::Java.Lang.Object, global::Java.Lang.IRunnable {

		/// <summary>
		/// Cached JNI field ID for the instance boolean ActionPage, where zero means it has not
		/// been looked up yet. Each field below has its own cache of this kind. It is filled on the
		/// first get or set and reused after that, since an ID stays valid while the class is
		/// loaded, so a repeated lookup from a concurrent first access only stores the same value
		/// again.
		/// </summary>
		static IntPtr ActionPage_jfieldId;

		/// <java-name>
		/// ActionPage
		/// </java-name>
		[Register ("ActionPage")]
		public bool ActionPage {
			// Reads the boolean from this object's own Java instance through Handle. The "Z"
			// descriptor must match the Java field's boolean type, or GetFieldID cannot resolve
			// the field.
			get {
				if (ActionPage_jfieldId == IntPtr.Zero)
					ActionPage_jfieldId = JNIEnv.GetFieldID (class_ref, "ActionPage", "Z");
				return JNIEnv.GetBooleanField (Handle, ActionPage_jfieldId);
			}
			// Writes straight into the Java field, so Java code reading ActionPage on the same
			// object sees the new value at once. Nothing is kept on the C# side.
			set {
				if (ActionPage_jfieldId == IntPtr.Zero)
					ActionPage_jfieldId = JNIEnv.GetFieldID (class_ref, "ActionPage", "Z");
				JNIEnv.SetField (Handle, ActionPage_jfieldId, value);
			}
		}

		/// <java-name>
		/// HIGH_QUALITY_DRAW
		/// </java-name>
		[Register ("HIGH_QUALITY_DRAW")]
		public const int HighQualityDraw = 1;

		/// <java-name>
		/// LOW_QUALITY_DRAW
		/// </java-name>
		[Register ("LOW_QUALITY_DRAW")]
		public const int LowQualityDraw = 0;

		/// <summary>
		/// LastAddrConnection lives on the Java class rather than on an instance, so it is resolved
		/// with GetStaticFieldID and accessed against class_ref. Every CHandler in the process
		/// shares this one value.
		/// </summary>
		static IntPtr LastAddrConnection_jfieldId;

		/// <java-name>
		/// LastAddrConnection
		/// </java-name>
		[Register ("LastAddrConnection")]
		public static string LastAddrConnection {
			// The field is read as a Java object reference and turned into a C# string.
			// TransferLocalRef lets the conversion release that local reference after copying, so
			// repeated reads don't build up references in the current frame.
			get {
				if (LastAddrConnection_jfieldId == IntPtr.Zero)
					LastAddrConnection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastAddrConnection", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, LastAddrConnection_jfieldId), JniHandleOwnership.TransferLocalRef);		}
				// Each assignment builds a fresh Java string from value. The field then holds its
				// own reference to that string, so deleting the temporary local reference
				// afterwards does not free what was stored.
				set {
					if (LastAddrConnection_jfieldId == IntPtr.Zero)
						LastAddrConnection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastAddrConnection", "Ljava/lang/String;");
					IntPtr native_value = JNIEnv.NewString (value);
					// The try/finally makes sure the local reference from NewString is deleted
					// even if SetStaticField throws.
					try {
						JNIEnv.SetStaticField (class_ref, LastAddrConnection_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		/// <summary>
		/// Static boolean shared by all instances. It is read and written with the static JNI calls
		/// and needs no local reference, because the value is a primitive.
		/// </summary>
		static IntPtr LastConnectionMode_jfieldId;

		/// <java-name>
		/// LastConnectionMode
		/// </java-name>
		[Register ("LastConnectionMode")]
		public static bool LastConnectionMode {
			get {
				if (LastConnectionMode_jfieldId == IntPtr.Zero)
					LastConnectionMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastConnectionMode", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, LastConnectionMode_jfieldId);
			}
			set {
				if (LastConnectionMode_jfieldId == IntPtr.Zero)
					LastConnectionMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastConnectionMode", "Z");
				JNIEnv.SetStaticField (class_ref, LastConnectionMode_jfieldId, value);
			}
		}

		/// <summary>
		/// Static string field handled the same way as LastAddrConnection but with its own cached
		/// ID. A read converts and releases the returned reference, and a write creates and then
		/// deletes a temporary one.
		/// </summary>
		static IntPtr LastOpenedOfflineService_jfieldId;

		/// <java-name>
		/// LastOpenedOfflineService
		/// </java-name>
		[Register ("LastOpenedOfflineService")]
		public static string LastOpenedOfflineService {
			get {
				if (LastOpenedOfflineService_jfieldId == IntPtr.Zero)
					LastOpenedOfflineService_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastOpenedOfflineService", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, LastOpenedOfflineService_jfieldId), JniHandleOwnership.TransferLocalRef);		}
				set {
					if (LastOpenedOfflineService_jfieldId == IntPtr.Zero)
						LastOpenedOfflineService_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastOpenedOfflineService", "Ljava/lang/String;");
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JNIEnv.SetStaticField (class_ref, LastOpenedOfflineService_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		/// <summary>
		/// Static int field with descriptor "I". C# int and Java int are both 32-bit signed, so
		/// values cross unchanged in both directions.
		/// </summary>
		static IntPtr LastPortConnection_jfieldId;

		/// <java-name>
		/// LastPortConnection
		/// </java-name>
		[Register ("LastPortConnection")]
		public static int LastPortConnection {
			// The getter goes through class_ref rather than Handle, so it works without any
			// CHandler instance having been created.
			get {
				if (LastPortConnection_jfieldId == IntPtr.Zero)
					LastPortConnection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastPortConnection", "I");
				return JNIEnv.GetStaticIntField (class_ref, LastPortConnection_jfieldId);
			}
			set {
				if (LastPortConnection_jfieldId == IntPtr.Zero)
					LastPortConnection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastPortConnection", "I");
				JNIEnv.SetStaticField (class_ref, LastPortConnection_jfieldId, value);
			}
		}

		/// <summary>
		/// Another static int, independent of LastPortConnection. Each has its own ID cache and its
		/// own Java field.
		/// </summary>
		static IntPtr LastTypeServiceConnection_jfieldId;

		/// <java-name>
		/// LastTypeServiceConnection
		/// </java-name>
		[Register ("LastTypeServiceConnection")]
		public static int LastTypeServiceConnection {
			get {
				if (LastTypeServiceConnection_jfieldId == IntPtr.Zero)
					LastTypeServiceConnection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastTypeServiceConnection", "I");
				return JNIEnv.GetStaticIntField (class_ref, LastTypeServiceConnection_jfieldId);
			}
			set {
				if (LastTypeServiceConnection_jfieldId == IntPtr.Zero)
					LastTypeServiceConnection_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LastTypeServiceConnection", "I");
				JNIEnv.SetStaticField (class_ref, LastTypeServiceConnection_jfieldId, value);
			}
		}

		/// <summary>
		/// Instance boolean field OffLine. It is separate from the IsOffline property further down,
		/// which calls a Java method instead of touching this field, and the code here does not tie
		/// the two together.
		/// </summary>
		static IntPtr OffLine_jfieldId;

		/// <java-name>
		/// OffLine
		/// </java-name>
		[Register ("OffLine")]
		public bool OffLine {
			// Access goes through Handle, so the value belongs to this Java object and differs
			// between instances.
			get {
				if (OffLine_jfieldId == IntPtr.Zero)
					OffLine_jfieldId = JNIEnv.GetFieldID (class_ref, "OffLine", "Z");
				return JNIEnv.GetBooleanField (Handle, OffLine_jfieldId);
			}
			set {
				if (OffLine_jfieldId == IntPtr.Zero)
					OffLine_jfieldId = JNIEnv.GetFieldID (class_ref, "OffLine", "Z");
				JNIEnv.SetField (Handle, OffLine_jfieldId, value);
			}
		}

		/// <summary>
		/// Static field holding a reference to a CHandler. Its descriptor names this same class, so
		/// the getter can hand back any CHandler the Java side stored, including this one.
		/// </summary>
		static IntPtr PtHandler_jfieldId;

		/// <java-name>
		/// PtHandler
		/// </java-name>
		[Register ("PtHandler")]
		public static global::Com.Torvodor.Whisplib.CHandler PtHandler {
			// GetObject returns the C# wrapper already bound to the Java object, or creates one,
			// and takes over the local reference from GetStaticObjectField. A zero reference
			// yields null.
			get {
				if (PtHandler_jfieldId == IntPtr.Zero)
					PtHandler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PtHandler", "Lcom/torvodor/whisplib/CHandler;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.GetStaticObjectField (class_ref, PtHandler_jfieldId), JniHandleOwnership.TransferLocalRef);			}
				// ToLocalJniHandle makes a new local reference for value, or zero for null. The
				// static field stores the object, and the finally block deletes only the temporary
				// reference.
				set {
					if (PtHandler_jfieldId == IntPtr.Zero)
						PtHandler_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PtHandler", "Lcom/torvodor/whisplib/CHandler;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, PtHandler_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		/// <summary>
		/// Static int exposed as SmCxscreen. Only the Java name "SM_CXSCREEN" passed to
		/// GetStaticFieldID has to match exactly, underscores and case included.
		/// </summary>
		static IntPtr SM_CXSCREEN_jfieldId;

		/// <java-name>
		/// SM_CXSCREEN
		/// </java-name>
		[Register ("SM_CXSCREEN")]
		public static int SmCxscreen {
			get {
				if (SM_CXSCREEN_jfieldId == IntPtr.Zero)
					SM_CXSCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SM_CXSCREEN", "I");
				return JNIEnv.GetStaticIntField (class_ref, SM_CXSCREEN_jfieldId);
			}
			set {
				if (SM_CXSCREEN_jfieldId == IntPtr.Zero)
					SM_CXSCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SM_CXSCREEN", "I");
				JNIEnv.SetStaticField (class_ref, SM_CXSCREEN_jfieldId, value);
			}
		}

		/// <summary>
		/// Static int paired in naming with SM_CXSCREEN, with its own separate ID cache and field.
		/// </summary>
		static IntPtr SM_CYSCREEN_jfieldId;

		/// <java-name>
		/// SM_CYSCREEN
		/// </java-name>
		[Register ("SM_CYSCREEN")]
		public static int SmCyscreen {
			get {
				if (SM_CYSCREEN_jfieldId == IntPtr.Zero)
					SM_CYSCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SM_CYSCREEN", "I");
				return JNIEnv.GetStaticIntField (class_ref, SM_CYSCREEN_jfieldId);
			}
			set {
				if (SM_CYSCREEN_jfieldId == IntPtr.Zero)
					SM_CYSCREEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SM_CYSCREEN", "I");
				JNIEnv.SetStaticField (class_ref, SM_CYSCREEN_jfieldId, value);
			}
		}

		/// <summary>
		/// Static int exposed as SmScaledensity. It is an int, not a float, so any value Java
		/// stores here is whole.
		/// </summary>
		static IntPtr SM_SCALEDENSITY_jfieldId;

		/// <java-name>
		/// SM_SCALEDENSITY
		/// </java-name>
		[Register ("SM_SCALEDENSITY")]
		public static int SmScaledensity {
			get {
				if (SM_SCALEDENSITY_jfieldId == IntPtr.Zero)
					SM_SCALEDENSITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SM_SCALEDENSITY", "I");
				return JNIEnv.GetStaticIntField (class_ref, SM_SCALEDENSITY_jfieldId);
			}
			set {
				if (SM_SCALEDENSITY_jfieldId == IntPtr.Zero)
					SM_SCALEDENSITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SM_SCALEDENSITY", "I");
				JNIEnv.SetStaticField (class_ref, SM_SCALEDENSITY_jfieldId, value);
			}
		}

		/// <summary>
		/// Instance boolean whose Java name begins in lower case while the property is
		/// AskForTransac. Only the string passed to GetFieldID has to match Java.
		/// </summary>
		static IntPtr askForTransac_jfieldId;

		/// <java-name>
		/// askForTransac
		/// </java-name>
		[Register ("askForTransac")]
		public bool AskForTransac {
			// Reads through Handle, so each CHandler object has its own askForTransac value.
			get {
				if (askForTransac_jfieldId == IntPtr.Zero)
					askForTransac_jfieldId = JNIEnv.GetFieldID (class_ref, "askForTransac", "Z");
				return JNIEnv.GetBooleanField (Handle, askForTransac_jfieldId);
			}
			set {
				if (askForTransac_jfieldId == IntPtr.Zero)
					askForTransac_jfieldId = JNIEnv.GetFieldID (class_ref, "askForTransac", "Z");
				JNIEnv.SetField (Handle, askForTransac_jfieldId, value);
			}
		}

		/// <summary>
		/// Instance boolean downloading, read and written directly on this object's Java field. No
		/// Java method runs when it changes.
		/// </summary>
		static IntPtr downloading_jfieldId;

		/// <java-name>
		/// downloading
		/// </java-name>
		[Register ("downloading")]
		public bool Downloading {
			get {
				if (downloading_jfieldId == IntPtr.Zero)
					downloading_jfieldId = JNIEnv.GetFieldID (class_ref, "downloading", "Z");
				return JNIEnv.GetBooleanField (Handle, downloading_jfieldId);
			}
			set {
				if (downloading_jfieldId == IntPtr.Zero)
					downloading_jfieldId = JNIEnv.GetFieldID (class_ref, "downloading", "Z");
				JNIEnv.SetField (Handle, downloading_jfieldId, value);
			}
		}

		/// <summary>
		/// Instance boolean hide, with the same direct field access as downloading and its own
		/// cached ID.
		/// </summary>
		static IntPtr hide_jfieldId;

		/// <java-name>
		/// hide
		/// </java-name>
		[Register ("hide")]
		public bool Hide {
			get {
				if (hide_jfieldId == IntPtr.Zero)
					hide_jfieldId = JNIEnv.GetFieldID (class_ref, "hide", "Z");
				return JNIEnv.GetBooleanField (Handle, hide_jfieldId);
			}
			set {
				if (hide_jfieldId == IntPtr.Zero)
					hide_jfieldId = JNIEnv.GetFieldID (class_ref, "hide", "Z");
				JNIEnv.SetField (Handle, hide_jfieldId, value);
			}
		}

		/// <summary>
		/// Static int array field with descriptor "[I". The property has only a getter, so C# code
		/// cannot replace the array reference and can only reach it through the returned list.
		/// </summary>
		static IntPtr intervalle_largeur_canvas_jfieldId;

		/// <java-name>
		/// intervalle_largeur_canvas
		/// </java-name>
		[Register ("intervalle_largeur_canvas")]
		public static global::System.Collections.Generic.IList<int> IntervalleLargeurCanvas {
			get {
				if (intervalle_largeur_canvas_jfieldId == IntPtr.Zero)
					intervalle_largeur_canvas_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "intervalle_largeur_canvas", "[I");
				// JavaArray<int>.FromJniHandle wraps the Java array behind IList<int> and takes
				// over the local reference. A zero reference gives null.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, intervalle_largeur_canvas_jfieldId), JniHandleOwnership.TransferLocalRef);			}
			}

		/// <summary>
		/// Instance field whose Java type is the lower-case class com/torvodor/whisplib/messages.
		/// The descriptor must use that exact name even though the C# type is Messages.
		/// </summary>
		static IntPtr messages__jfieldId;

		/// <java-name>
		/// messages_
		/// </java-name>
		[Register ("messages_")]
		public global::Com.Torvodor.Whisplib.Messages Messages {
			// GetObject returns the existing Messages wrapper for the stored Java object, or
			// creates one, and takes over the returned local reference.
			get {
				if (messages__jfieldId == IntPtr.Zero)
					messages__jfieldId = JNIEnv.GetFieldID (class_ref, "messages_", "Lcom/torvodor/whisplib/messages;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Messages> (JNIEnv.GetObjectField (Handle, messages__jfieldId), JniHandleOwnership.TransferLocalRef);			}
				// As with PtHandler, the setter makes a temporary local reference for value and
				// deletes it after SetField. The Java field keeps the object itself.
				set {
					if (messages__jfieldId == IntPtr.Zero)
						messages__jfieldId = JNIEnv.GetFieldID (class_ref, "messages_", "Lcom/torvodor/whisplib/messages;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, messages__jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		/// <summary>
		/// Static boolean shared across all instances and read through class_ref. Any writer, in
		/// Java or C#, changes the single value every reader sees.
		/// </summary>
		static IntPtr stop_reception_jfieldId;

		/// <java-name>
		/// stop_reception
		/// </java-name>
		[Register ("stop_reception")]
		public static bool StopReception {
			get {
				if (stop_reception_jfieldId == IntPtr.Zero)
					stop_reception_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "stop_reception", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, stop_reception_jfieldId);
			}
			set {
				if (stop_reception_jfieldId == IntPtr.Zero)
					stop_reception_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "stop_reception", "Z");
				JNIEnv.SetStaticField (class_ref, stop_reception_jfieldId, value);
			}
		}

		/// <summary>
		/// Instance field holding a java.lang.Thread. Reads wrap it as Java.Lang.Thread and writes
		/// store the thread's reference; neither one starts or stops the thread.
		/// </summary>
		static IntPtr testThread_jfieldId;

		/// <java-name>
		/// testThread
		/// </java-name>
		[Register ("testThread")]
		public global::Java.Lang.Thread TestThread {
			get {
				if (testThread_jfieldId == IntPtr.Zero)
					testThread_jfieldId = JNIEnv.GetFieldID (class_ref, "testThread", "Ljava/lang/Thread;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (JNIEnv.GetObjectField (Handle, testThread_jfieldId), JniHandleOwnership.TransferLocalRef);			}
				set {
					if (testThread_jfieldId == IntPtr.Zero)
						testThread_jfieldId = JNIEnv.GetFieldID (class_ref, "testThread", "Ljava/lang/Thread;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, testThread_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		/// <summary>
		/// Instance field typed CThreadTimer, with the same reference handling as the other object
		/// fields: the getter takes over the returned reference and the setter deletes its
		/// temporary one.
		/// </summary>
		static IntPtr timer_handler_jfieldId;

		/// <java-name>
		/// timer_handler
		/// </java-name>
		[Register ("timer_handler")]
		public global::Com.Torvodor.Whisplib.CThreadTimer TimerHandler {
			get {
				if (timer_handler_jfieldId == IntPtr.Zero)
					timer_handler_jfieldId = JNIEnv.GetFieldID (class_ref, "timer_handler", "Lcom/torvodor/whisplib/CThreadTimer;");
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CThreadTimer> (JNIEnv.GetObjectField (Handle, timer_handler_jfieldId), JniHandleOwnership.TransferLocalRef);			}
				set {
					if (timer_handler_jfieldId == IntPtr.Zero)
						timer_handler_jfieldId = JNIEnv.GetFieldID (class_ref, "timer_handler", "Lcom/torvodor/whisplib/CThreadTimer;");
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, timer_handler_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

		/// <summary>
		/// Holds the class reference once FindClass has resolved it. class_ref passes this field by
		/// ref, so the first access does the lookup and later accesses return the cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every ID lookup in this class goes through this property, so the class is located once
		/// no matter which member is touched first.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/CHandler", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class the non-virtual calls dispatch to when this object is a C# subclass, so
		/// CHandler's own Java body runs rather than an override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each method compares this with GetType(). Equal means a plain CHandler, where an
		/// ordinary virtual call is correct. Different means a subclass: there a virtual call would
		/// reach the subclass's Java class, come back into the C# override and, if that override
		/// calls base, loop.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CHandler); }
		}

		/// <summary>
		/// Binds a C# wrapper to an existing Java object, with transfer deciding whether the
		/// wrapper takes over the given reference. The runtime uses this constructor when GetObject
		/// meets a CHandler that has no wrapper yet.
		/// </summary>
		protected CHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java (boolean) constructor, descriptor "(Z)V".
		/// </summary>
		static IntPtr id_ctor_Z;
		// Metadata.xml XPath constructor reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/constructor[@name='CHandler' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe CHandler (bool p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, for example because Java built the instance and
			// the runtime is now creating its C# peer, this returns without creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// A single stack slot carries the boolean argument. It lives only for the constructor
			// call and needs no cleanup.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A C# subclass needs its own Java class so that Java can call its overrides. Passing
			// GetType() lets StartCreateInstance resolve that class from the C# type instead of
			// using class_ref.
			if (GetType () != typeof (CHandler)) {
				// Allocation and the constructor call are split into two steps. SetHandle binds
				// the wrapper first, so if the Java constructor calls an overridden method, the
				// callback already finds this C# object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Z)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Z)V", __args);
				return;
			}

			// Path for a plain CHandler: the constructor ID is cached and the object is created
			// from class_ref itself.
			if (id_ctor_Z == IntPtr.Zero)
				id_ctor_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Z)V");
			// TransferLocalRef hands the new object's local reference to the wrapper, which keeps
			// it from then on. The caller deletes nothing.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Z, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Z, __args);
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, descriptor "()V".
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/constructor[@name='CHandler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the boolean constructor when a Java object is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// For a subclass, the no-argument constructor of the subclass's own Java class is
			// used, split into start and finish like the boolean form.
			if (GetType () != typeof (CHandler)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For a plain CHandler, the no-argument "<init>" of CHandler is looked up once and
			// reused.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the static Java method getFreeMemorySize. Its descriptor "()J" returns a
		/// Java long, which maps to a C# long.
		/// </summary>
		static IntPtr id_getFreeMemorySize;
		public static long FreeMemorySize {
			// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='getFreeMemorySize' and count(parameter)=0]"
			[Register ("getFreeMemorySize", "()J", "")]
			get {
				if (id_getFreeMemorySize == IntPtr.Zero)
					id_getFreeMemorySize = JNIEnv.GetStaticMethodID (class_ref, "getFreeMemorySize", "()J");
				// No connector is registered, since the Register attribute's third argument is
				// empty. This static getter therefore cannot be overridden and always runs the
				// Java code.
				return JNIEnv.CallStaticLongMethod  (class_ref, id_getFreeMemorySize);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-C# path of GetHandler. The connector creates it once and keeps
		/// it in this static field, so it stays alive while Java may still call it.
		/// </summary>
		static Delegate cb_GetHandler;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the Handler getter. The runtime finds it by
		/// that name when it registers native methods for a C# subclass; nothing in this class
		/// calls it directly.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetHandler, so an exception thrown in the
			// override is passed back to Java rather than crossing the native boundary unhandled.
			if (cb_GetHandler == null)
				cb_GetHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_GetHandler;
		}

		/// <summary>
		/// Entry point when Java calls GetHandler on a C# subclass. It finds the C# peer without
		/// taking its reference, reads the possibly overridden Handler property and returns a new
		/// local reference, zero for null, which Java then owns.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}

		/// <summary>
		/// Delegate cache for the SetHandler callback, filled on first use by the connector below.
		/// </summary>
		static Delegate cb_SetHandler_Lcom_torvodor_whisplib_CHandler_;
		static Delegate GetSetHandler_Lcom_torvodor_whisplib_CHandler_Handler ()
		{
			if (cb_SetHandler_Lcom_torvodor_whisplib_CHandler_ == null)
				cb_SetHandler_Lcom_torvodor_whisplib_CHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHandler_Lcom_torvodor_whisplib_CHandler_);
			return cb_SetHandler_Lcom_torvodor_whisplib_CHandler_;
		}

		/// <summary>
		/// Both references belong to Java's call frame, hence DoNotTransfer. The argument is
		/// wrapped, with zero becoming null, and assigned through the property so that an
		/// overriding setter sees it.
		/// </summary>
		static void n_SetHandler_Lcom_torvodor_whisplib_CHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvodor.Whisplib.CHandler p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Handler = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter map to two separate Java methods, GetHandler and SetHandler, each
		/// with its own cached ID and connector.
		/// </summary>
		static IntPtr id_GetHandler;
		static IntPtr id_SetHandler_Lcom_torvodor_whisplib_CHandler_;
		public virtual unsafe global::Com.Torvodor.Whisplib.CHandler Handler {
			// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='GetHandler' and count(parameter)=0]"
			[Register ("GetHandler", "()Lcom/torvodor/whisplib/CHandler;", "GetGetHandlerHandler")]
			get {
				if (id_GetHandler == IntPtr.Zero)
					id_GetHandler = JNIEnv.GetMethodID (class_ref, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;");
				// The cached ID serves only the virtual branch. For a subclass the ID is looked up
				// on ThresholdClass again on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.CallObjectMethod (Handle, id_GetHandler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("SetHandler", "(Lcom/torvodor/whisplib/CHandler;)V", "GetSetHandler_Lcom_torvodor_whisplib_CHandler_Handler")]
			set {
				if (id_SetHandler_Lcom_torvodor_whisplib_CHandler_ == IntPtr.Zero)
					id_SetHandler_Lcom_torvodor_whisplib_CHandler_ = JNIEnv.GetMethodID (class_ref, "SetHandler", "(Lcom/torvodor/whisplib/CHandler;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue takes the wrapper's JNI handle, or zero for null, without creating a new
				// reference, so nothing has to be deleted afterwards.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_SetHandler_Lcom_torvodor_whisplib_CHandler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SetHandler", "(Lcom/torvodor/whisplib/CHandler;)V"), __args);
				// Keeps value reachable until the JNI call returns. Otherwise its wrapper could be
				// collected during the call and its handle released while Java still uses it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the IsOffline callback, created on first use.
		/// </summary>
		static Delegate cb_IsOffline;
#pragma warning disable 0169
		static Delegate GetIsOfflineHandler ()
		{
			if (cb_IsOffline == null)
				cb_IsOffline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOffline);
			return cb_IsOffline;
		}

		/// <summary>
		/// Returns the override's bool to Java as a Java boolean. No reference handling is needed.
		/// </summary>
		static bool n_IsOffline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOffline;
		}
#pragma warning restore 0169

		static IntPtr id_IsOffline;
		/// <summary>
		/// Read-only property bound to the Java method IsOffline with descriptor "()Z". There is no
		/// setter because Java exposes no matching method.
		/// </summary>
		public virtual bool IsOffline {
			// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='IsOffline' and count(parameter)=0]"
			[Register ("IsOffline", "()Z", "GetIsOfflineHandler")]
			get {
				if (id_IsOffline == IntPtr.Zero)
					id_IsOffline = JNIEnv.GetMethodID (class_ref, "IsOffline", "()Z");
				// Plain instances call IsOffline virtually. Subclasses call CHandler's Java body
				// non-virtually, so an override that calls base does not recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_IsOffline);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "IsOffline", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the GetNbImages callback.
		/// </summary>
		static Delegate cb_GetNbImages;
#pragma warning disable 0169
		static Delegate GetGetNbImagesHandler ()
		{
			if (cb_GetNbImages == null)
				cb_GetNbImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNbImages);
			return cb_GetNbImages;
		}

		/// <summary>
		/// Returns the override's int to Java unchanged.
		/// </summary>
		static int n_GetNbImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NbImages;
		}
#pragma warning restore 0169

		static IntPtr id_GetNbImages;
		/// <summary>
		/// Read-only int from Java's GetNbImages, descriptor "()I". Each read makes a fresh JNI
		/// call, and no value is cached on the C# side.
		/// </summary>
		public virtual int NbImages {
			// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='GetNbImages' and count(parameter)=0]"
			[Register ("GetNbImages", "()I", "GetGetNbImagesHandler")]
			get {
				if (id_GetNbImages == IntPtr.Zero)
					id_GetNbImages = JNIEnv.GetMethodID (class_ref, "GetNbImages", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetNbImages);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetNbImages", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the GetRedrawMode callback.
		/// </summary>
		static Delegate cb_GetRedrawMode;
#pragma warning disable 0169
		static Delegate GetGetRedrawModeHandler ()
		{
			if (cb_GetRedrawMode == null)
				cb_GetRedrawMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRedrawMode);
			return cb_GetRedrawMode;
		}

		static int n_GetRedrawMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RedrawMode;
		}
#pragma warning restore 0169

		static IntPtr id_GetRedrawMode;
		/// <summary>
		/// Read-only int from Java's GetRedrawMode. ResetRedrawMode further down is a separate void
		/// method, and this property does not call it.
		/// </summary>
		public virtual int RedrawMode {
			// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='GetRedrawMode' and count(parameter)=0]"
			[Register ("GetRedrawMode", "()I", "GetGetRedrawModeHandler")]
			get {
				if (id_GetRedrawMode == IntPtr.Zero)
					id_GetRedrawMode = JNIEnv.GetMethodID (class_ref, "GetRedrawMode", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_GetRedrawMode);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetRedrawMode", "()I"));
			}
		}

		/// <summary>
		/// Delegate cache for the AddDownloadFile callback.
		/// </summary>
		static Delegate cb_AddDownloadFile_arrayBILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddDownloadFile_arrayBILjava_lang_String_Handler ()
		{
			if (cb_AddDownloadFile_arrayBILjava_lang_String_ == null)
				cb_AddDownloadFile_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_AddDownloadFile_arrayBILjava_lang_String_);
			return cb_AddDownloadFile_arrayBILjava_lang_String_;
		}

		/// <summary>
		/// Copies the Java byte array into a new C# array and runs the override. It then copies the
		/// C# array back, so bytes the override changed reach the caller's Java array. p1 passes as
		/// is and p2 becomes a C# string.
		/// </summary>
		static bool n_AddDownloadFile_arrayBILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the array reference to the JNI frame. The null check below
			// skips the copy-back when no array came in.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddDownloadFile (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a byte array, an int and a string to Java's AddDownloadFile, descriptor
		/// "([BILjava/lang/String;)Z", and returns Java's boolean.
		/// </summary>
		static IntPtr id_AddDownloadFile_arrayBILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='AddDownloadFile' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("AddDownloadFile", "([BILjava/lang/String;)Z", "GetAddDownloadFile_arrayBILjava_lang_String_Handler")]
		public virtual unsafe bool AddDownloadFile (byte[] p0, int p1, string p2)
		{
			if (id_AddDownloadFile_arrayBILjava_lang_String_ == IntPtr.Zero)
				id_AddDownloadFile_arrayBILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "AddDownloadFile", "([BILjava/lang/String;)Z");
			// NewArray copies the C# bytes into a new Java array, so Java works on that copy and
			// not on p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// The three slots follow the descriptor's order: array, int, string.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_AddDownloadFile_arrayBILjava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "AddDownloadFile", "([BILjava/lang/String;)Z"), __args);
			} finally {
				// After the call the Java array is copied back into p0, and only then is its local
				// reference deleted. If p0 was {1,2,3} and Java set element 0 to 9, p0 now holds
				// {9,2,3}.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// The string reference is deleted in the finally block, so an exception during the
				// call does not leave it behind.
				JNIEnv.DeleteLocalRef (native_p2);
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the AddFullFile callback.
		/// </summary>
		static Delegate cb_AddFullFile_arrayBILjava_lang_String_ZZ;
#pragma warning disable 0169
		static Delegate GetAddFullFile_arrayBILjava_lang_String_ZZHandler ()
		{
			if (cb_AddFullFile_arrayBILjava_lang_String_ZZ == null)
				cb_AddFullFile_arrayBILjava_lang_String_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILZZ_I) n_AddFullFile_arrayBILjava_lang_String_ZZ);
			return cb_AddFullFile_arrayBILjava_lang_String_ZZ;
		}

		/// <summary>
		/// Same copy-in, override, copy-back handling as the AddDownloadFile callback, plus two
		/// booleans passed as is. The int result returns to Java unchanged.
		/// </summary>
		static int n_AddFullFile_arrayBILjava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, bool p3, bool p4)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddFullFile (p0, p1, p2, p3, p4);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Five-argument method returning an int. The descriptor "([BILjava/lang/String;ZZ)I" lists
		/// a byte array, an int, a string and then two booleans.
		/// </summary>
		static IntPtr id_AddFullFile_arrayBILjava_lang_String_ZZ;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='AddFullFile' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register ("AddFullFile", "([BILjava/lang/String;ZZ)I", "GetAddFullFile_arrayBILjava_lang_String_ZZHandler")]
		public virtual unsafe int AddFullFile (byte[] p0, int p1, string p2, bool p3, bool p4)
		{
			if (id_AddFullFile_arrayBILjava_lang_String_ZZ == IntPtr.Zero)
				id_AddFullFile_arrayBILjava_lang_String_ZZ = JNIEnv.GetMethodID (class_ref, "AddFullFile", "([BILjava/lang/String;ZZ)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			int __ret;
			try {
				// The slot order must match the descriptor. Swapping p3 and p4 here would still
				// compile but would pass the two flags to the wrong Java parameters.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_AddFullFile_arrayBILjava_lang_String_ZZ, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "AddFullFile", "([BILjava/lang/String;ZZ)I"), __args);
			} finally {
				// As in AddDownloadFile, Java's changes to the array are copied into p0 before the
				// array's local reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p2);
			}
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the AfxMessageBox callback.
		/// </summary>
		static Delegate cb_AfxMessageBox_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetAfxMessageBox_Ljava_lang_String_IIHandler ()
		{
			if (cb_AfxMessageBox_Ljava_lang_String_II == null)
				cb_AfxMessageBox_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_AfxMessageBox_Ljava_lang_String_II);
			return cb_AfxMessageBox_Ljava_lang_String_II;
		}

		/// <summary>
		/// Converts the Java string, forwards both ints and returns the override's int to Java.
		/// </summary>
		static int n_AfxMessageBox_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.AfxMessageBox (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to Java's AfxMessageBox with descriptor "(Ljava/lang/String;II)I": one string and
		/// two ints in, one int out.
		/// </summary>
		static IntPtr id_AfxMessageBox_Ljava_lang_String_II;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='AfxMessageBox' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("AfxMessageBox", "(Ljava/lang/String;II)I", "GetAfxMessageBox_Ljava_lang_String_IIHandler")]
		public virtual unsafe int AfxMessageBox (string p0, int p1, int p2)
		{
			if (id_AfxMessageBox_Ljava_lang_String_II == IntPtr.Zero)
				id_AfxMessageBox_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "AfxMessageBox", "(Ljava/lang/String;II)I");
			// Only the string needs a local reference. The ints go into JValue slots directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_AfxMessageBox_Ljava_lang_String_II, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "AfxMessageBox", "(Ljava/lang/String;II)I"), __args);
				// Returning from inside try still runs the finally block, so the string reference
				// is freed after the result has been read.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the ClearTabImages callback.
		/// </summary>
		static Delegate cb_ClearTabImages;
#pragma warning disable 0169
		static Delegate GetClearTabImagesHandler ()
		{
			if (cb_ClearTabImages == null)
				cb_ClearTabImages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearTabImages);
			return cb_ClearTabImages;
		}

		/// <summary>
		/// No arguments and no result; the callback only locates the C# peer and calls its
		/// override.
		/// </summary>
		static void n_ClearTabImages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearTabImages ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's ClearTabImages, descriptor "()V". Nothing is allocated on the C# side.
		/// </summary>
		static IntPtr id_ClearTabImages;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='ClearTabImages' and count(parameter)=0]"
		[Register ("ClearTabImages", "()V", "GetClearTabImagesHandler")]
		public virtual unsafe void ClearTabImages ()
		{
			if (id_ClearTabImages == IntPtr.Zero)
				id_ClearTabImages = JNIEnv.GetMethodID (class_ref, "ClearTabImages", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_ClearTabImages);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ClearTabImages", "()V"));
		}

		/// <summary>
		/// Delegate cache for the DeleteAllObject callback.
		/// </summary>
		static Delegate cb_DeleteAllObject;
#pragma warning disable 0169
		static Delegate GetDeleteAllObjectHandler ()
		{
			if (cb_DeleteAllObject == null)
				cb_DeleteAllObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeleteAllObject);
			return cb_DeleteAllObject;
		}

		static void n_DeleteAllObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllObject ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's DeleteAllObject with no arguments. A subclass reaches the Java body through
		/// the non-virtual branch.
		/// </summary>
		static IntPtr id_DeleteAllObject;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='DeleteAllObject' and count(parameter)=0]"
		[Register ("DeleteAllObject", "()V", "GetDeleteAllObjectHandler")]
		public virtual unsafe void DeleteAllObject ()
		{
			if (id_DeleteAllObject == IntPtr.Zero)
				id_DeleteAllObject = JNIEnv.GetMethodID (class_ref, "DeleteAllObject", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_DeleteAllObject);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DeleteAllObject", "()V"));
		}

		/// <summary>
		/// Delegate cache for the DocumentToString callback.
		/// </summary>
		static Delegate cb_DocumentToString_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		static Delegate GetDocumentToString_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_DocumentToString_Lorg_w3c_dom_Document_ == null)
				cb_DocumentToString_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DocumentToString_Lorg_w3c_dom_Document_);
			return cb_DocumentToString_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// Wraps Java's Document argument as the C# interface IDocument without taking its
		/// reference. The override's string goes back as a new Java string reference, which Java
		/// then owns.
		/// </summary>
		static IntPtr n_DocumentToString_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DocumentToString (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a DOM document to Java's DocumentToString and converts the returned Java string
		/// to C#.
		/// </summary>
		static IntPtr id_DocumentToString_Lorg_w3c_dom_Document_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='DocumentToString' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[Register ("DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;", "GetDocumentToString_Lorg_w3c_dom_Document_Handler")]
		public virtual unsafe string DocumentToString (global::Org.W3c.Dom.IDocument p0)
		{
			if (id_DocumentToString_Lorg_w3c_dom_Document_ == IntPtr.Zero)
				id_DocumentToString_Lorg_w3c_dom_Document_ = JNIEnv.GetMethodID (class_ref, "DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// The document is passed by its existing handle, so no local reference is created or
			// deleted here.
			__args [0] = new JValue (p0);
			string __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_DocumentToString_Lorg_w3c_dom_Document_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the document wrapper reachable until Java has returned, so its handle stays
			// valid for the whole call.
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the EndTalledor callback.
		/// </summary>
		static Delegate cb_EndTalledor_I;
#pragma warning disable 0169
		static Delegate GetEndTalledor_IHandler ()
		{
			if (cb_EndTalledor_I == null)
				cb_EndTalledor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_EndTalledor_I);
			return cb_EndTalledor_I;
		}

		/// <summary>
		/// Java's EndTalledor reaches the C# method, with the int passed as is.
		/// </summary>
		static void n_EndTalledor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndTalledor (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the void Java method EndTalledor, descriptor "(I)V". Nothing is returned and no
		/// reference is created.
		/// </summary>
		static IntPtr id_EndTalledor_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='EndTalledor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("EndTalledor", "(I)V", "GetEndTalledor_IHandler")]
		public virtual unsafe void EndTalledor (int p0)
		{
			if (id_EndTalledor_I == IntPtr.Zero)
				id_EndTalledor_I = JNIEnv.GetMethodID (class_ref, "EndTalledor", "(I)V");
			// The int goes into a single stack slot by value.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_EndTalledor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "EndTalledor", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the int overload of GetImages.
		/// </summary>
		static Delegate cb_GetImages_I;
#pragma warning disable 0169
		static Delegate GetGetImages_IHandler ()
		{
			if (cb_GetImages_I == null)
				cb_GetImages_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetImages_I);
			return cb_GetImages_I;
		}

		/// <summary>
		/// The ImageTalledor result goes to Java as a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetImages_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetImages (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Overloaded by parameter: the int form returns an ImageTalledor object, while the string
		/// form below returns an int. Each has its own method ID and connector.
		/// </summary>
		static IntPtr id_GetImages_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='GetImages' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("GetImages", "(I)Lcom/torvodor/whisplib/imageTalledor;", "GetGetImages_IHandler")]
		public virtual unsafe global::Com.Torvodor.Whisplib.ImageTalledor GetImages (int p0)
		{
			// The descriptor names the lower-case Java class imageTalledor, while the C# return
			// type is ImageTalledor.
			if (id_GetImages_I == IntPtr.Zero)
				id_GetImages_I = JNIEnv.GetMethodID (class_ref, "GetImages", "(I)Lcom/torvodor/whisplib/imageTalledor;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result is wrapped with TransferLocalRef, so the wrapper takes over the local
			// reference and no separate delete is needed. A zero result comes back as null.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.ImageTalledor> (JNIEnv.CallObjectMethod  (Handle, id_GetImages_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.ImageTalledor> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetImages", "(I)Lcom/torvodor/whisplib/imageTalledor;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the string overload of GetImages, kept apart from the int overload's
		/// cache.
		/// </summary>
		static Delegate cb_GetImages_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetImages_Ljava_lang_String_Handler ()
		{
			if (cb_GetImages_Ljava_lang_String_ == null)
				cb_GetImages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetImages_Ljava_lang_String_);
			return cb_GetImages_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to C# and returns the override's int as is.
		/// </summary>
		static int n_GetImages_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetImages (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the string overload, whose descriptor "(Ljava/lang/String;)I" tells it
		/// apart from the int form.
		/// </summary>
		static IntPtr id_GetImages_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='GetImages' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("GetImages", "(Ljava/lang/String;)I", "GetGetImages_Ljava_lang_String_Handler")]
		public virtual unsafe int GetImages (string p0)
		{
			if (id_GetImages_Ljava_lang_String_ == IntPtr.Zero)
				id_GetImages_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "GetImages", "(Ljava/lang/String;)I");
			// The temporary Java string is freed in the finally block after the int result has
			// been read.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_GetImages_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetImages", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Static method taking an android.util.DisplayMetrics. It has no connector, so the Java
		/// implementation always runs and C# cannot override it.
		/// </summary>
		static IntPtr id_GetSystemMetrics_Landroid_util_DisplayMetrics_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='GetSystemMetrics' and count(parameter)=1 and parameter[1][@type='android.util.DisplayMetrics']]"
		[Register ("GetSystemMetrics", "(Landroid/util/DisplayMetrics;)V", "")]
		public static unsafe void GetSystemMetrics (global::Android.Util.DisplayMetrics p0)
		{
			if (id_GetSystemMetrics_Landroid_util_DisplayMetrics_ == IntPtr.Zero)
				id_GetSystemMetrics_Landroid_util_DisplayMetrics_ = JNIEnv.GetStaticMethodID (class_ref, "GetSystemMetrics", "(Landroid/util/DisplayMetrics;)V");
			JValue* __args = stackalloc JValue [1];
			// The DisplayMetrics handle is passed as is, and GC.KeepAlive then keeps the wrapper,
			// and so its handle, alive until Java returns.
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_GetSystemMetrics_Landroid_util_DisplayMetrics_, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for the PurgeFiles callback.
		/// </summary>
		static Delegate cb_PurgeFiles;
#pragma warning disable 0169
		static Delegate GetPurgeFilesHandler ()
		{
			if (cb_PurgeFiles == null)
				cb_PurgeFiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PurgeFiles);
			return cb_PurgeFiles;
		}

		/// <summary>
		/// Forwards Java's call to the C# override with no arguments.
		/// </summary>
		static void n_PurgeFiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PurgeFiles ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's PurgeFiles, descriptor "()V", with the usual choice between virtual and
		/// non-virtual dispatch.
		/// </summary>
		static IntPtr id_PurgeFiles;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='PurgeFiles' and count(parameter)=0]"
		[Register ("PurgeFiles", "()V", "GetPurgeFilesHandler")]
		public virtual unsafe void PurgeFiles ()
		{
			if (id_PurgeFiles == IntPtr.Zero)
				id_PurgeFiles = JNIEnv.GetMethodID (class_ref, "PurgeFiles", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_PurgeFiles);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "PurgeFiles", "()V"));
		}

		/// <summary>
		/// Delegate cache for the RGB callback.
		/// </summary>
		static Delegate cb_RGB_III;
#pragma warning disable 0169
		static Delegate GetRGB_IIIHandler ()
		{
			if (cb_RGB_III == null)
				cb_RGB_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_RGB_III);
			return cb_RGB_III;
		}

		/// <summary>
		/// Three ints in and one int out, all by value. The override computes the result, and it
		/// goes back to Java unchanged.
		/// </summary>
		static int n_RGB_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RGB (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to Java's RGB with descriptor "(III)I". The C# method adds no logic of its own,
		/// and the int it returns is whatever Java computes.
		/// </summary>
		static IntPtr id_RGB_III;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='RGB' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("RGB", "(III)I", "GetRGB_IIIHandler")]
		public virtual unsafe int RGB (int p0, int p1, int p2)
		{
			if (id_RGB_III == IntPtr.Zero)
				id_RGB_III = JNIEnv.GetMethodID (class_ref, "RGB", "(III)I");
			// The slots keep the parameter order p0, p1, p2, and Java receives the values in that
			// order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_RGB_III, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "RGB", "(III)I"), __args);
		}

		/// <summary>
		/// Delegate cache for the ResetRedrawMode callback.
		/// </summary>
		static Delegate cb_ResetRedrawMode;
#pragma warning disable 0169
		static Delegate GetResetRedrawModeHandler ()
		{
			if (cb_ResetRedrawMode == null)
				cb_ResetRedrawMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetRedrawMode);
			return cb_ResetRedrawMode;
		}

		/// <summary>
		/// Forwards Java's call to the C# override.
		/// </summary>
		static void n_ResetRedrawMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetRedrawMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's ResetRedrawMode with no arguments. It returns nothing, so any effect shows
		/// only through later reads such as RedrawMode.
		/// </summary>
		static IntPtr id_ResetRedrawMode;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='ResetRedrawMode' and count(parameter)=0]"
		[Register ("ResetRedrawMode", "()V", "GetResetRedrawModeHandler")]
		public virtual unsafe void ResetRedrawMode ()
		{
			if (id_ResetRedrawMode == IntPtr.Zero)
				id_ResetRedrawMode = JNIEnv.GetMethodID (class_ref, "ResetRedrawMode", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_ResetRedrawMode);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ResetRedrawMode", "()V"));
		}

		/// <summary>
		/// Delegate cache for the Script callback.
		/// </summary>
		static Delegate cb_Script_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetScript_Ljava_lang_String_IHandler ()
		{
			if (cb_Script_Ljava_lang_String_I == null)
				cb_Script_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Script_Ljava_lang_String_I);
			return cb_Script_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the Java string and passes it with the int to the override.
		/// </summary>
		static void n_Script_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Script (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to Java's Script, descriptor "(Ljava/lang/String;I)V".
		/// </summary>
		static IntPtr id_Script_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='Script' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("Script", "(Ljava/lang/String;I)V", "GetScript_Ljava_lang_String_IHandler")]
		public virtual unsafe void Script (string p0, int p1)
		{
			if (id_Script_Ljava_lang_String_I == IntPtr.Zero)
				id_Script_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "Script", "(Ljava/lang/String;I)V");
			// The string's local reference is released in the finally block even if the Java
			// method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_Script_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "Script", "(Ljava/lang/String;I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the W_KillTimer callback.
		/// </summary>
		static Delegate cb_W_KillTimer_I;
#pragma warning disable 0169
		static Delegate GetW_KillTimer_IHandler ()
		{
			if (cb_W_KillTimer_I == null)
				cb_W_KillTimer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_W_KillTimer_I);
			return cb_W_KillTimer_I;
		}

		static void n_W_KillTimer_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.W_KillTimer (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's W_KillTimer with one int, descriptor "(I)V". Any bookkeeping happens on the
		/// Java side or in an override.
		/// </summary>
		static IntPtr id_W_KillTimer_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='W_KillTimer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("W_KillTimer", "(I)V", "GetW_KillTimer_IHandler")]
		public virtual unsafe void W_KillTimer (int p0)
		{
			if (id_W_KillTimer_I == IntPtr.Zero)
				id_W_KillTimer_I = JNIEnv.GetMethodID (class_ref, "W_KillTimer", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_W_KillTimer_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "W_KillTimer", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the W_SetTimer callback.
		/// </summary>
		static Delegate cb_W_SetTimer_II;
#pragma warning disable 0169
		static Delegate GetW_SetTimer_IIHandler ()
		{
			if (cb_W_SetTimer_II == null)
				cb_W_SetTimer_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_W_SetTimer_II);
			return cb_W_SetTimer_II;
		}

		static void n_W_SetTimer_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.W_SetTimer (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to Java's W_SetTimer with descriptor "(II)V": two ints, no result.
		/// </summary>
		static IntPtr id_W_SetTimer_II;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='W_SetTimer' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("W_SetTimer", "(II)V", "GetW_SetTimer_IIHandler")]
		public virtual unsafe void W_SetTimer (int p0, int p1)
		{
			if (id_W_SetTimer_II == IntPtr.Zero)
				id_W_SetTimer_II = JNIEnv.GetMethodID (class_ref, "W_SetTimer", "(II)V");
			// Argument order matters: p0 fills the first slot and p1 the second, matching the two
			// ints in the descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_W_SetTimer_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "W_SetTimer", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the Wifi callback.
		/// </summary>
		static Delegate cb_Wifi_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetWifi_Ljava_lang_String_IHandler ()
		{
			if (cb_Wifi_Ljava_lang_String_I == null)
				cb_Wifi_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Wifi_Ljava_lang_String_I);
			return cb_Wifi_Ljava_lang_String_I;
		}

		static void n_Wifi_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Wifi (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to Java's Wifi, descriptor "(Ljava/lang/String;I)V". It is built like Script: one
		/// temporary string reference, freed in finally.
		/// </summary>
		static IntPtr id_Wifi_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='Wifi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("Wifi", "(Ljava/lang/String;I)V", "GetWifi_Ljava_lang_String_IHandler")]
		public virtual unsafe void Wifi (string p0, int p1)
		{
			if (id_Wifi_Ljava_lang_String_I == IntPtr.Zero)
				id_Wifi_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "Wifi", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_Wifi_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "Wifi", "(Ljava/lang/String;I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The Java method is callNumber in lower case while the C# method is CallNumber. The
		/// connector's name follows the C# casing, and the Register and GetMethodID strings keep
		/// the Java one.
		/// </summary>
		static Delegate cb_callNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCallNumber_Ljava_lang_String_Handler ()
		{
			if (cb_callNumber_Ljava_lang_String_ == null)
				cb_callNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CallNumber_Ljava_lang_String_);
			return cb_callNumber_Ljava_lang_String_;
		}

		static void n_CallNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CallNumber (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One string argument and no result. The string's local reference is created before try
		/// and deleted in finally.
		/// </summary>
		static IntPtr id_callNumber_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='callNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("callNumber", "(Ljava/lang/String;)V", "GetCallNumber_Ljava_lang_String_Handler")]
		public virtual unsafe void CallNumber (string p0)
		{
			if (id_callNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_callNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "callNumber", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_callNumber_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "callNumber", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the delete callback.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delete is an ordinary virtual method that calls Java's delete(). It is separate from
		/// Dispose and does not release this wrapper's handle.
		/// </summary>
		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_delete);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()V"));
		}

		/// <summary>
		/// Delegate cache for the launchViaShellExecute callback.
		/// </summary>
		static Delegate cb_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLaunchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_Handler ()
		{
			if (cb_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_ == null)
				cb_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LaunchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_);
			return cb_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments stay owned by the JNI frame. The Talledor wrapper is reused or created
		/// without taking the reference.
		/// </summary>
		static void n_LaunchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Torvodor.Whisplib.Talledor p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LaunchViaShellExecute (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature names the lowercase Java class "talledor", while the C# type is Talledor.
		/// The string must match the Java name.
		/// </summary>
		static IntPtr id_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='launchViaShellExecute' and count(parameter)=2 and parameter[1][@type='com.torvodor.whisplib.talledor'] and parameter[2][@type='java.lang.String']]"
		[Register ("launchViaShellExecute", "(Lcom/torvodor/whisplib/talledor;Ljava/lang/String;)V", "GetLaunchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_Handler")]
		public virtual unsafe void LaunchViaShellExecute (global::Com.Torvodor.Whisplib.Talledor p0, string p1)
		{
			if (id_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_ == IntPtr.Zero)
				id_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "launchViaShellExecute", "(Lcom/torvodor/whisplib/talledor;Ljava/lang/String;)V");
			// Only the string gets a temporary reference. p0 is passed by its existing handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_launchViaShellExecute_Lcom_torvodor_whisplib_talledor_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "launchViaShellExecute", "(Lcom/torvodor/whisplib/talledor;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 reachable until the call has finished, in the same finally block that
				// frees the string.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the replace callback.
		/// </summary>
		static Delegate cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReplace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// All three Java strings are copied into C# strings before the override runs. Its result
		/// is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_Replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Replace (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to Java's replace, which takes three strings and returns one. The C# method only
		/// marshals the arguments; any replacing is done by the Java code.
		/// </summary>
		static IntPtr id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='replace' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("replace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetReplace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string Replace (string p0, string p1, string p2)
		{
			if (id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "replace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Three local references are created before try, and the finally block releases all of
			// them after the result has been converted.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				string __ret;
				// The returned Java string is converted, and GetString releases its local
				// reference because of TransferLocalRef.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_replace_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "replace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for run. When Java calls run() on a C# subclass, for instance through the
		/// IRunnable interface this class implements, n_Run forwards to the override.
		/// </summary>
		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Locates the C# peer for the Java object and calls its Run.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.CHandler __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Run implements IRunnable by calling Java's run(). A plain CHandler runs the Java body
		/// virtually.
		/// </summary>
		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/package[@name='com.torvodor.whisplib']/class[@name='CHandler']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			// A subclass that calls base.Run() lands here with GetType() different from
			// ThresholdType, so CHandler's Java run() is called non-virtually instead of the
			// override being re-entered.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_run);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
		}

	}
}
