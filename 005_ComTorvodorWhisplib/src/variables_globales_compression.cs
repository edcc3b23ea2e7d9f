/*
 * Exposes the static array fields of a Java class to C# as static list properties. The arrays hold
 * ints, chars, strings, arrays of booleans and arrays of bytes. Every property follows one
 * pattern: on first use it looks up and caches the field's JNI ID, using the class handle from
 * class_ref. The getter reads the field and wraps the returned reference with
 * JavaArray<T>.FromJniHandle. The setter turns the list into a local Java array, stores it in the
 * static field and then deletes the local reference. Because the data lives in Java static fields,
 * every instance and every caller shares the same values.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_compression']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/variables_globales_compression", DoNotGenerateAcw=true)]
	public class Variables_globales_compression : global::Java.Lang.Object {
			
		/// <summary>
		/// Cached JNI field ID for the int array field; zero means it has not been looked up yet,
		/// and both accessors fill it on first use.
		/// </summary>
		static IntPtr ParsingActions_index_file_jfieldId;

		[global::Android.Runtime.Register ("ParsingActions_index_file")]
		public static global::System.Collections.Generic.IList<int>? ParsingActionsIndexFile {
			get {
				if (ParsingActions_index_file_jfieldId == IntPtr.Zero)
					ParsingActions_index_file_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ParsingActions_index_file", "[I");
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the wrapper, so the getter does not delete it itself.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, ParsingActions_index_file_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ParsingActions_index_file_jfieldId == IntPtr.Zero)
					ParsingActions_index_file_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ParsingActions_index_file", "[I");
				// A local Java int array is built from the list so it can be stored in the static
				// field.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, ParsingActions_index_file_jfieldId, native_value);
				} finally {
						// The static field keeps its own reference to the array, so the local one
						// is deleted even if SetStaticField throws.
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID cache for the second int array field, filled the same lazy way as the one
		/// above.
		/// </summary>
		static IntPtr ParsingActions_index_run_jfieldId;

		[global::Android.Runtime.Register ("ParsingActions_index_run")]
		public static global::System.Collections.Generic.IList<int>? ParsingActionsIndexRun {
			get {
				if (ParsingActions_index_run_jfieldId == IntPtr.Zero)
					ParsingActions_index_run_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ParsingActions_index_run", "[I");
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, ParsingActions_index_run_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ParsingActions_index_run_jfieldId == IntPtr.Zero)
					ParsingActions_index_run_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ParsingActions_index_run", "[I");
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, ParsingActions_index_run_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The signature [[Z marks an array of boolean arrays, so each element of the list is a
		/// bool[].
		/// </summary>
		static IntPtr bool_les_bits_jfieldId;

		[global::Android.Runtime.Register ("bool_les_bits")]
		public static global::System.Collections.Generic.IList<bool[]>? BoolLesBits {
			get {
				if (bool_les_bits_jfieldId == IntPtr.Zero)
					bool_les_bits_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bool_les_bits", "[[Z");
				// Reads the array of boolean arrays and wraps it as a list of bool[].
				return global::Android.Runtime.JavaArray<bool[]>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, bool_les_bits_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (bool_les_bits_jfieldId == IntPtr.Zero)
					bool_les_bits_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bool_les_bits", "[[Z");
				IntPtr native_value = global::Android.Runtime.JavaArray<bool[]>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, bool_les_bits_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the char array field (signature [C).
		/// </summary>
		static IntPtr caractere_substitution_jfieldId;

		[global::Android.Runtime.Register ("caractere_substitution")]
		public static global::System.Collections.Generic.IList<char>? CaractereSubstitution {
			get {
				if (caractere_substitution_jfieldId == IntPtr.Zero)
					caractere_substitution_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "caractere_substitution", "[C");
				return global::Android.Runtime.JavaArray<char>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, caractere_substitution_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (caractere_substitution_jfieldId == IntPtr.Zero)
					caractere_substitution_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "caractere_substitution", "[C");
				// The char list is copied into a local Java char array before it is stored.
				IntPtr native_value = global::Android.Runtime.JavaArray<char>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, caractere_substitution_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the String array field, whose JNI signature names java.lang.String.
		/// </summary>
		static IntPtr chaine_a_rechercher_jfieldId;

		[global::Android.Runtime.Register ("chaine_a_rechercher")]
		public static global::System.Collections.Generic.IList<string>? ChaineARechercher {
			get {
				if (chaine_a_rechercher_jfieldId == IntPtr.Zero)
					chaine_a_rechercher_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "chaine_a_rechercher", "[Ljava/lang/String;");
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, chaine_a_rechercher_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (chaine_a_rechercher_jfieldId == IntPtr.Zero)
					chaine_a_rechercher_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "chaine_a_rechercher", "[Ljava/lang/String;");
				// Each string in the list becomes an element of a local Java String array, which
				// is released after the store.
				IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, chaine_a_rechercher_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The signature [[B marks an array of byte arrays, so each element of the list is a
		/// byte[].
		/// </summary>
		static IntPtr les_bits_jfieldId;

		[global::Android.Runtime.Register ("les_bits")]
		public static global::System.Collections.Generic.IList<byte[]>? LesBits {
			get {
				if (les_bits_jfieldId == IntPtr.Zero)
					les_bits_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "les_bits", "[[B");
				return global::Android.Runtime.JavaArray<byte[]>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, les_bits_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (les_bits_jfieldId == IntPtr.Zero)
					les_bits_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "les_bits", "[[B");
				// The byte arrays are packed into a local Java array of arrays before they are
				// stored.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte[]>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, les_bits_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of another int array field, resolved on the first get or set.
		/// </summary>
		static IntPtr longueur_chaines_jfieldId;

		[global::Android.Runtime.Register ("longueur_chaines")]
		public static global::System.Collections.Generic.IList<int>? LongueurChaines {
			get {
				if (longueur_chaines_jfieldId == IntPtr.Zero)
					longueur_chaines_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "longueur_chaines", "[I");
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, longueur_chaines_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (longueur_chaines_jfieldId == IntPtr.Zero)
					longueur_chaines_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "longueur_chaines", "[I");
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, longueur_chaines_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the last int array field; the property name keeps the field's spelling as
		/// it stands.
		/// </summary>
		static IntPtr nombre_stars_dans_chaine_substution_jfieldId;

		[global::Android.Runtime.Register ("nombre_stars_dans_chaine_substution")]
		public static global::System.Collections.Generic.IList<int>? NombreStarsDansChaineSubstution {
			get {
				if (nombre_stars_dans_chaine_substution_jfieldId == IntPtr.Zero)
					nombre_stars_dans_chaine_substution_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "nombre_stars_dans_chaine_substution", "[I");
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, nombre_stars_dans_chaine_substution_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (nombre_stars_dans_chaine_substution_jfieldId == IntPtr.Zero)
					nombre_stars_dans_chaine_substution_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "nombre_stars_dans_chaine_substution", "[I");
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
						JNIEnv.SetStaticField (class_ref, nombre_stars_dans_chaine_substution_jfieldId, native_value);
				} finally {
						JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Class handle shared by every field lookup and by the constructor, filled by FindClass on
		/// first access.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Every property calls this before its field ID exists, so the class lookup always
				// happens before any field lookup.
				return JNIEnv.FindClass ("com/torvodor/whisplib/variables_globales_compression", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base binding the Java class so it can tell this type apart from managed
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Variables_globales_compression); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether it takes over the
		/// given reference.
		/// </summary>
		protected Variables_globales_compression (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='variables_globales_compression']/constructor[@name='variables_globales_compression']"
		[Register (".ctor", "()V", "")]
		public unsafe Variables_globales_compression () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer is already attached, so no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the subclass type with the
				// no-argument signature.
				if (GetType () != typeof (Variables_globales_compression)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up once and reused on later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
