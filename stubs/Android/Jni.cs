// Stand-in for the JNI layer of Mono.Android (Android.Runtime, Java.Lang.Object handles): a plain in-memory
// store with no Java VM. Objects, strings and arrays get handles; fields keep what is set (by handle and field
// id); method calls reach no Java code and return defaults, but for the void methods to which a stand-in of a Java
// library (not here) gives a body (JNIEnv.SetVoidMethod).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime {

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public partial interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public partial struct JValue {
		readonly long value;
		readonly IntPtr handle;

		public JValue (bool value) : this () { this.value = value ? 1 : 0; }
		public JValue (sbyte value) : this () { this.value = value; }
		public JValue (int value) : this () { this.value = value; }
		public JValue (long value) : this () { this.value = value; }
		public JValue (float value) : this () { this.value = BitConverter.SingleToInt32Bits (value); }
		public JValue (IntPtr value) : this () { handle = value; }
		public JValue (IJavaObject value) : this () { handle = value == null ? IntPtr.Zero : value.Handle; }

		internal IntPtr Handle => handle;
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
	public partial class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public partial class GeneratedEnumAttribute : Attribute {
	}

	public static partial class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate as it is; Mono.Android wraps it so that a managed exception thrown
		/// in a callback is passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static partial class ResourceIdManager {
		public static void UpdateIdValues () { }
	}

	public static partial class TypeManager {
		// No Java runtime asks this process for the type mappings of a package.
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
		}

		// mappings holds "javaType:managedType" entries.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.Length > javaType.Length && m [javaType.Length] == ':' && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}

	public partial class JavaArray<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var a = (T[]) JNIEnv.Take (handle, transfer);
			return a;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			if (value == null)
				return IntPtr.Zero;
			var a = new T [value.Count];
			value.CopyTo (a, 0);
			return JNIEnv.NewLocal (a);
		}
	}

	public partial class JavaList<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (IList<T>) JNIEnv.Take (handle, transfer);
		}
	}

	public static partial class JNIEnv {
		static readonly object sync = new object ();
		static long next = 0x1000;
		// handle -> what it refers to (a string, an array, a list, a Java.Lang.Object; a peer's own handle holds
		// its peer weakly, so that an object nothing keeps is collected as Java would collect it).
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, IntPtr> members = new Dictionary<string, IntPtr> ();
		// (object or class handle, field id) -> value; object fields hold the referred object itself.
		static readonly Dictionary<(IntPtr, IntPtr), object> fields = new Dictionary<(IntPtr, IntPtr), object> ();

		static IntPtr NewHandle ()
		{
			lock (sync)
				return new IntPtr (++next);
		}

		internal static IntPtr NewLocal (object target)
		{
			if (target == null)
				return IntPtr.Zero;
			var h = NewHandle ();
			lock (sync)
				refs [h] = target;
			return h;
		}

		internal static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (sync)
				return !refs.TryGetValue (handle, out var o) ? null : o is WeakReference w ? w.Target : o;
		}

		internal static object Take (IntPtr handle, JniHandleOwnership transfer)
		{
			var o = Deref (handle);
			// A TransferGlobalRef handle stays registered here, where Mono.Android would delete
			// that global reference.
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			return o;
		}

		internal static void Bind (IntPtr handle, Java.Lang.Object peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (sync)
				refs [handle] = new WeakReference (peer);
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (sync) {
				// A peer's own handle outlives the local references given out for it.
				if (refs.TryGetValue (handle, out var o) && !(o is WeakReference))
					refs.Remove (handle);
			}
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : NewLocal (value);
		}

		public static string GetJniName (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			return reg != null ? reg.Name : type.FullName.Replace ('.', '/').Replace ('+', '_');
		}

		// Classes and member ids

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle != IntPtr.Zero)
				return cachedJniClassHandle;
			lock (sync) {
				if (!classes.TryGetValue (classname, out var h)) {
					h = new IntPtr (++next);
					classes [classname] = h;
				}
				cachedJniClassHandle = h;
				return h;
			}
		}

		static IntPtr MemberID (string kind, IntPtr kls, string name, string signature)
		{
			string key = kind + ":" + kls + ":" + name + ":" + signature;
			lock (sync) {
				if (!members.TryGetValue (key, out var id)) {
					id = new IntPtr (++next);
					members [key] = id;
				}
				return id;
			}
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MemberID ("m", kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MemberID ("sm", kls, name, signature);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => MemberID ("f", kls, name, signature);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => MemberID ("sf", kls, name, signature);

		// Instances

		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => NewHandle ();
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => NewHandle ();
		public static unsafe IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) => NewHandle ();
		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) => NewHandle ();

		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) { }

		// Calls: no Java code is behind them, so they return defaults; a void method given a body runs it, with the
		// object and its first argument.

		static readonly Dictionary<IntPtr, Action<object, object>> bodies = new Dictionary<IntPtr, Action<object, object>> ();

		public static void SetVoidMethod (string classname, string name, string signature, Action<object, object> body)
		{
			IntPtr kls = IntPtr.Zero;
			IntPtr id = GetMethodID (FindClass (classname, ref kls), name, signature);
			lock (sync)
				bodies [id] = body;
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Action<object, object> body;
			lock (sync)
				bodies.TryGetValue (jmethod, out body);
			// Only a body set with SetVoidMethod runs, given the object behind jobject and the
			// object behind the first argument's handle; primitive values and later arguments
			// never reach it, and without a body the call does nothing.
			body?.Invoke (Deref (jobject), parms == null ? null : Deref (parms [0].Handle));
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => false;
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) => false;
		public static unsafe long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod) => 0;

		// Fields: instance fields by (object handle, field id), static fields by (class handle, field id).

		static T Get<T> (IntPtr owner, IntPtr field)
		{
			lock (sync)
				return fields.TryGetValue ((owner, field), out var v) ? (T) v : default (T);
		}

		static void Set (IntPtr owner, IntPtr field, object value)
		{
			lock (sync)
				fields [(owner, field)] = value;
		}

		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => Get<int> (jobject, jfieldID);
		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) => Get<bool> (jobject, jfieldID);
		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID) => Get<float> (jobject, jfieldID);
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => NewLocal (Get<object> (jobject, jfieldID));
		public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) => Get<int> (jclass, jfieldID);
		public static bool GetStaticBooleanField (IntPtr jclass, IntPtr jfieldID) => Get<bool> (jclass, jfieldID);
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => NewLocal (Get<object> (jclass, jfieldID));

		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) => Set (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) => Set (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, float val) => Set (jobject, jfieldID, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => Set (jobject, jfieldID, Deref (val));
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) => Set (jclass, jfieldID, val);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, bool val) => Set (jclass, jfieldID, val);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) => Set (jclass, jfieldID, Deref (val));

		// Strings and arrays

		public static IntPtr NewString (string text) => NewLocal (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) Take (value, transfer);

		public static IntPtr NewArray (byte[] array) => NewLocal (array == null ? null : (byte[]) array.Clone ());
		public static IntPtr NewArray (int[] array) => NewLocal (array == null ? null : (int[]) array.Clone ());
		public static IntPtr NewArray (char[] array) => NewLocal (array == null ? null : (char[]) array.Clone ());
		public static IntPtr NewArray<T> (T[] array) => NewLocal (array == null ? null : (T[]) array.Clone ());

		public static object GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var a = (Array) Take (array_ptr, transfer);
			return a == null ? null : a.Clone ();
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			// Copies only as many elements as both arrays hold, and skips a null source or a
			// handle that is not a T[]; Mono.Android copies the whole source and fails on a
			// shorter target.
			if (src != null && Deref (dest) is T[] d)
				Array.Copy (src, d, Math.Min (src.Length, d.Length));
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (dest != null && Deref (src) is T[] s)
				Array.Copy (s, dest, Math.Min (s.Length, dest.Length));
		}

		internal static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			var o = Take (handle, transfer);
			// An unknown or deleted handle gives null. For an interface or abstract T that the
			// stored object does not implement, this also gives null, where Mono.Android makes a
			// peer of the type's invoker.
			if (o == null || o is T)
				return (T) o;
			// Another wrapper of the same Java object: make a peer of the asked type over the handle.
			if (typeof (T).IsInterface || typeof (T).IsAbstract)
				return null;
			var ctor = typeof (T).GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, new[] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			// The new peer gets a handle of its own, so fields set through it are not seen through
			// the first wrapper, unlike one shared Java object.
			return ctor == null ? null : (T) ctor.Invoke (new object[] { NewLocal (o), JniHandleOwnership.DoNotTransfer });
		}
	}
}

namespace Java.Lang {
	using Android.Runtime;

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject {
		public IntPtr Handle { get; private set; }

		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			// The transfer mode is ignored, and the handle holds the peer only through a weak
			// reference.
			JNIEnv.Bind (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return JNIEnv.GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return JNIEnv.GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// Releases nothing: Handle keeps its value and stays registered until the peer is
		/// collected, while Mono.Android's Dispose releases the Java reference and sets Handle to
		/// zero.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public partial class Thread : Object {
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Object {
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public partial interface IRunnable : IJavaObject {
		void Run ();
	}
}
