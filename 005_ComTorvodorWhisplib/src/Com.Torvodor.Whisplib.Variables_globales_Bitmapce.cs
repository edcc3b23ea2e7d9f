using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Torvodor.Whisplib {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']"
	[Register ("com/torvodor/whisplib/variables_globales_bitmapce", DoNotGenerateAcw=true)]
	public class Variables_globales_bitmapce : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='NT']"
		[Register ("NT")]
		public static IList<int> Nt {
			// A zero field ID means no lookup has happened yet; the first read or write fills
			// NT_jfieldId and later accesses skip GetStaticFieldID.
			get {
				if (NT_jfieldId == IntPtr.Zero)
					NT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NT", "[I");
				// GetStaticObjectField returns a local reference; TransferLocalRef hands it to the
				// returned JavaArray wrapper, which is why the getter does not delete it.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, NT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The ID lookup comes before ToLocalJniHandle, so if it throws no local reference
				// has been created yet and nothing is left to delete.
				if (NT_jfieldId == IntPtr.Zero)
					NT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NT", "[I");
				// ToLocalJniHandle turns the list into a local reference to a Java int[]; the
				// finally deletes only that local handle, because the static field holds its own
				// reference to the array.
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, NT_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by the getter and setter of Nt; field IDs stay valid while the class is loaded,
		/// so the cached value is never refreshed.
		/// </summary>
		static IntPtr NT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='NT_T']"
		[Register ("NT_T")]
		public static IList<int> NtT {
			// Bound to the separate Java field NT_T; its ID is cached apart from NT's, so using
			// one property never resolves the other.
			get {
				if (NT_T_jfieldId == IntPtr.Zero)
					NT_T_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NT_T", "[I");
				// Example: after NtT = new[] { 1, 2, 3 }, this read wraps a three-element Java
				// int[] and Count is 3.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, NT_T_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NT_T_jfieldId == IntPtr.Zero)
					NT_T_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NT_T", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					// Replacing the field changes what Java code sees on its next read of NT_T; a
					// list returned by an earlier get still refers to the array it wrapped at that
					// time.
					JNIEnv.SetStaticField (class_ref, NT_T_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr NT_T_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='Q']"
		[Register ("Q")]
		public static IList<int> Q {
			// The first GetStaticFieldID on this class makes the JVM initialize it if it is not
			// yet initialized, so Java static initializers have run before Q is first read.
			get {
				if (Q_jfieldId == IntPtr.Zero)
					Q_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Q", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, Q_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Q_jfieldId == IntPtr.Zero)
					Q_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Q", "[I");
				// The try covers only SetStaticField because native_value exists from here on; if
				// the store throws, the finally still deletes the local handle.
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, Q_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr Q_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='QCHR']"
		[Register ("QCHR")]
		public static IList<int> Qchr {
			// The field name and signature are checked only at run time, when GetStaticFieldID
			// first runs; a mismatch with the Java class fails on first access, not at build time.
			get {
				if (QCHR_jfieldId == IntPtr.Zero)
					QCHR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QCHR", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, QCHR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (QCHR_jfieldId == IntPtr.Zero)
					QCHR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QCHR", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, QCHR_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr QCHR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='Z']"
		[Register ("Z")]
		public static IList<int> Z {
			// Each get crosses into Java again; a caller that reads Z in a loop can keep the
			// returned list instead of reading the property for every element.
			get {
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Z", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, Z_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Z", "[I");
				// The setter takes any IList<int>, such as an int[] or List<int>, and
				// ToLocalJniHandle produces the Java int[] stored in Z.
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, Z_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr Z_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='cb_i_034414']"
		[Register ("cb_i_034414")]
		public static IList<float> CbI034414 {
			// [F is Java float[], whose 32-bit elements map to C# float with no conversion.
			get {
				if (cb_i_034414_jfieldId == IntPtr.Zero)
					cb_i_034414_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cb_i_034414", "[F");
				return JavaArray<float>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, cb_i_034414_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cb_i_034414_jfieldId == IntPtr.Zero)
					cb_i_034414_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cb_i_034414", "[F");
				// JavaArray<float> matches the [F signature looked up above; the element type used
				// here and in the getter has to agree with that signature.
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, cb_i_034414_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr cb_i_034414_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='cb_i_1722']"
		[Register ("cb_i_1722")]
		public static IList<float> CbI1722 {
			// The digits are part of the Java field name and must match it exactly in
			// GetStaticFieldID, or the first access fails.
			get {
				if (cb_i_1722_jfieldId == IntPtr.Zero)
					cb_i_1722_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cb_i_1722", "[F");
				return JavaArray<float>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, cb_i_1722_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cb_i_1722_jfieldId == IntPtr.Zero)
					cb_i_1722_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cb_i_1722", "[F");
				// As in the other setters, the value first becomes a local Java array handle that
				// is deleted once the static field holds the array.
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, cb_i_1722_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr cb_i_1722_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='cr_i_071414']"
		[Register ("cr_i_071414")]
		public static IList<float> CrI071414 {
			// Float array read the same way as CbI034414, with its own cached ID in
			// cr_i_071414_jfieldId.
			get {
				if (cr_i_071414_jfieldId == IntPtr.Zero)
					cr_i_071414_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cr_i_071414", "[F");
				return JavaArray<float>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, cr_i_071414_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cr_i_071414_jfieldId == IntPtr.Zero)
					cr_i_071414_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cr_i_071414", "[F");
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, cr_i_071414_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr cr_i_071414_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='cr_i_1402']"
		[Register ("cr_i_1402")]
		public static IList<float> CrI1402 {
			get {
				// A zero ID makes the first access do the lookup; two threads reaching this first
				// may both look it up and store the same ID.
				if (cr_i_1402_jfieldId == IntPtr.Zero)
					cr_i_1402_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cr_i_1402", "[F");
				return JavaArray<float>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, cr_i_1402_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cr_i_1402_jfieldId == IntPtr.Zero)
					cr_i_1402_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cr_i_1402", "[F");
				// Replaces the whole Java field; to change what Java code reads from cr_i_1402,
				// assign the property instead of keeping the result of an earlier get.
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, cr_i_1402_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr cr_i_1402_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple17']"
		[Register ("multiple17")]
		public static IList<int> Multiple17 {
			// The get returns whatever array the Java field holds right now, including one that
			// Java code assigned after the last C# write.
			get {
				if (multiple17_jfieldId == IntPtr.Zero)
					multiple17_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple17", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple17_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple17_jfieldId == IntPtr.Zero)
					multiple17_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple17", "[I");
				// Example: Multiple17 = new List<int> { 5, 6 } stores a two-element int[] in the
				// Java field, and a later get reports Count 2.
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple17_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple17_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple18']"
		[Register ("multiple18")]
		public static IList<int> Multiple18 {
			get {
				// Each multiple property resolves its own field ID, so the first use of each one
				// costs one lookup even when others are already cached.
				if (multiple18_jfieldId == IntPtr.Zero)
					multiple18_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple18", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple18_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple18_jfieldId == IntPtr.Zero)
					multiple18_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple18", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple18_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple18_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple21']"
		[Register ("multiple21")]
		public static IList<int> Multiple21 {
			get {
				// Same int[] read path as the other multiple properties; only the name passed to
				// GetStaticFieldID and the cache field differ.
				if (multiple21_jfieldId == IntPtr.Zero)
					multiple21_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple21", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple21_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple21_jfieldId == IntPtr.Zero)
					multiple21_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple21", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple21_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple21_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple24']"
		[Register ("multiple24")]
		public static IList<int> Multiple24 {
			get {
				if (multiple24_jfieldId == IntPtr.Zero)
					multiple24_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple24", "[I");
				// The get is declared as IList<int> rather than int[], so callers index through
				// the JavaArray wrapper, not a managed array.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple24_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple24_jfieldId == IntPtr.Zero)
					multiple24_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple24", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple24_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple24_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple26']"
		[Register ("multiple26")]
		public static IList<int> Multiple26 {
			get {
				if (multiple26_jfieldId == IntPtr.Zero)
					multiple26_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple26", "[I");
				// TransferLocalRef again gives the wrapper the local reference, so the caller has
				// nothing to release for this read.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple26_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple26_jfieldId == IntPtr.Zero)
					multiple26_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple26", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple26_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple26_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple47']"
		[Register ("multiple47")]
		public static IList<int> Multiple47 {
			get {
				if (multiple47_jfieldId == IntPtr.Zero)
					multiple47_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple47", "[I");
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple47_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple47_jfieldId == IntPtr.Zero)
					multiple47_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple47", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple47_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple47_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple56']"
		[Register ("multiple56")]
		public static IList<int> Multiple56 {
			get {
				if (multiple56_jfieldId == IntPtr.Zero)
					multiple56_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple56", "[I");
				// Reading and writing both go through class_ref, so the Java class is located
				// before the first ID lookup here.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple56_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple56_jfieldId == IntPtr.Zero)
					multiple56_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple56", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple56_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple56_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple66']"
		[Register ("multiple66")]
		public static IList<int> Multiple66 {
			get {
				if (multiple66_jfieldId == IntPtr.Zero)
					multiple66_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple66", "[I");
				// Same lazily cached ID as the other fields; multiple66_jfieldId stays set for the
				// rest of the process.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple66_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple66_jfieldId == IntPtr.Zero)
					multiple66_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple66", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple66_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple66_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='multiple99']"
		[Register ("multiple99")]
		public static IList<int> Multiple99 {
			get {
				if (multiple99_jfieldId == IntPtr.Zero)
					multiple99_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple99", "[I");
				// Last int[] property; its read and write follow the same order as the others: ID
				// lookup, JNI access, then deleting the local reference on write.
				return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, multiple99_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiple99_jfieldId == IntPtr.Zero)
					multiple99_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "multiple99", "[I");
				IntPtr native_value = JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, multiple99_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr multiple99_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/field[@name='tab_mask']"
		[Register ("tab_mask")]
		public static IList<char> TabMask {
			// [C is Java char[], whose 16-bit UTF-16 units map straight to C# char.
			get {
				if (tab_mask_jfieldId == IntPtr.Zero)
					tab_mask_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tab_mask", "[C");
				return JavaArray<char>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, tab_mask_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (tab_mask_jfieldId == IntPtr.Zero)
					tab_mask_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tab_mask", "[C");
				// JavaArray<char> turns the list into a Java char[] for the static field tab_mask.
				IntPtr native_value = JavaArray<char>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, tab_mask_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr tab_mask_jfieldId;
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every property and the constructor go through class_ref, so the first use of any member
		/// locates the Java class and caches it in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/variables_globales_bitmapce", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this binding's Java and
		/// C# types; the class declares no instance methods of its own.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Variables_globales_bitmapce); }
		}

		/// <summary>
		/// Used to wrap an existing Java instance; transfer tells the base whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected Variables_globales_bitmapce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_bitmapce']/constructor[@name='variables_globales_bitmapce' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Variables_globales_bitmapce () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and only the managed peer
			// is being built, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java type, so construction goes through
				// GetType() and not through this class's cached constructor ID.
				if (GetType () != typeof (Variables_globales_bitmapce)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and cached in id_ctor, the same way as the
				// field IDs above.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
