/*
 * Exposes the Java class service_diffusion to C# as the peer type Service_diffusion, whose
 * instances forward work across JNI through a handle. Field properties cache a JNI field ID in a
 * static on first use, then read or write that field on Handle; methods cache method IDs and pass
 * arguments in a stack buffer of JValue. Each overridable method has a static n_ callback, named
 * through its Register attribute, that lets Java calls reach a managed override. A GetType() test
 * against ThresholdType picks virtual or nonvirtual Java dispatch, and finally blocks release the
 * local references made for string and array arguments.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvodor.Whisplib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']"
	[global::Android.Runtime.Register ("com/torvodor/whisplib/service_diffusion", DoNotGenerateAcw=true)]
	public class Service_diffusion : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Cached JNI field IDs for BBSite and Cache; IntPtr.Zero means the ID has not been looked
		/// up yet. A field ID belongs to the Java class, not to one object, so one static serves
		/// every instance. Two threads reaching the first access together may both do the lookup,
		/// and each then stores an ID for the same field.
		/// </summary>
		static IntPtr BB_site_jfieldId;
		static IntPtr Cache_jfieldId;

		/// <summary>
		/// Compile-time constants; Register records the Java field name each one stands for. As C#
		/// const values they are read without any JNI call and are copied into calling assemblies
		/// when those build, so a changed value here reaches a caller only after that caller is
		/// rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("MAX_LENGTH_TRAME")]
		public const int MaxLengthTrame = 4096;

		/// <summary>
		/// StHttp through StUnicast form one group whose values cover 1 to 6 once each: StPerBcast
		/// 1, StRqBcast 2, StUnicast 3, StTransac 4, StHttp 5, StHttps 6. They are listed by name,
		/// not by value, so the order of declaration says nothing about the order of the numbers.
		/// </summary>
		[global::Android.Runtime.Register ("ST_HTTP")]
		public const int StHttp = 5;

		[global::Android.Runtime.Register ("ST_HTTPS")]
		public const int StHttps = 6;

		[global::Android.Runtime.Register ("ST_PER_BCAST")]
		public const int StPerBcast = 1;

		[global::Android.Runtime.Register ("ST_RQ_BCAST")]
		public const int StRqBcast = 2;

		[global::Android.Runtime.Register ("ST_TRANSAC")]
		public const int StTransac = 4;

		[global::Android.Runtime.Register ("ST_UNICAST")]
		public const int StUnicast = 3;

		/// <summary>
		/// The S group covers 0 to 5, with SOk at 0. Its numbers overlap the St group (SXpathstring
		/// and StHttp are both 5), so an int alone does not tell which group produced it; compare a
		/// value only against constants of the group it came from.
		/// </summary>
		[global::Android.Runtime.Register ("S_EMPTYNAME")]
		public const int SEmptyname = 1;

		[global::Android.Runtime.Register ("S_IOERROR")]
		public const int SIoerror = 3;

		[global::Android.Runtime.Register ("S_OK")]
		public const int SOk = 0;

		[global::Android.Runtime.Register ("S_XMLFORMAT")]
		public const int SXmlformat = 2;

		[global::Android.Runtime.Register ("S_XPATHNODES")]
		public const int SXpathnodes = 4;

		[global::Android.Runtime.Register ("S_XPATHSTRING")]
		public const int SXpathstring = 5;

		/// <summary>
		/// Each version exists as a string and as an int: TalledorWersion210 is 210, the digits of
		/// Version210 "2.1.0" without the dots, and TalledorWersion400 is 400 from Version400
		/// "4.0.0". Nothing in this class converts one form into the other, so editing one constant
		/// leaves its partner unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("VERSION210")]
		public const string Version210 = "2.1.0";

		[global::Android.Runtime.Register ("VERSION400")]
		public const string Version400 = "4.0.0";

		[global::Android.Runtime.Register ("TALLEDOR_WERSION_210")]
		public const int TalledorWersion210 = 210;

		[global::Android.Runtime.Register ("TALLEDOR_WERSION_400")]
		public const int TalledorWersion400 = 400;

		/// <summary>
		/// Wraps the Java object field BB_site. The JNI type string
		/// "Lcom/torvodor/whisplib/BBsite;" names the field's Java class with slashes in place of
		/// package dots and must match the Java declaration exactly, or the field ID lookup fails
		/// at the first access rather than at build time.
		/// </summary>
		[global::Android.Runtime.Register ("BB_site")]
		public global::Com.Torvodor.Whisplib.BBsite? BBSite {
			get {
				// The ID is looked up from class_ref only while the static is still zero; every
				// later get or set reuses it.
				if (BB_site_jfieldId == IntPtr.Zero)
					BB_site_jfieldId = JNIEnv.GetFieldID (class_ref, "BB_site", "Lcom/torvodor/whisplib/BBsite;");
				// GetObjectField yields a new local reference to whatever the field holds.
				// TransferLocalRef on the next line gives that reference to GetObject, which
				// becomes responsible for releasing it, so this getter has no DeleteLocalRef of
				// its own.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, BB_site_jfieldId);
				// GetObject returns a managed wrapper for the Java object the field refers to; the
				// property type is nullable because the Java field can hold null.
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.BBsite> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				// The set path repeats the lazy lookup, since a set can be the first access to
				// this field.
				if (BB_site_jfieldId == IntPtr.Zero)
					BB_site_jfieldId = JNIEnv.GetFieldID (class_ref, "BB_site", "Lcom/torvodor/whisplib/BBsite;");
				// The null-forgiving mark only quiets the nullability check; it does not test
				// value. ToLocalJniHandle gives a fresh local reference to the wrapper's Java
				// object, and SetField stores that object into the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, BB_site_jfieldId, native_value);
				} finally {
					// The temporary local reference is deleted in finally, so this runs even when
					// SetField throws. The Java field keeps its own reference to the stored
					// object, so the delete does not release it; without the delete each set would
					// leave one more local reference in the current native frame, whose table is
					// limited in size.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean fields use the JNI type "Z". A Java boolean passes by value, so neither the get
		/// nor the set path creates a reference that has to be released.
		/// </summary>
		[global::Android.Runtime.Register ("Cache")]
		public bool Cache {
			get {
				if (Cache_jfieldId == IntPtr.Zero)
					Cache_jfieldId = JNIEnv.GetFieldID (class_ref, "Cache", "Z");
				// Each read calls into Java; nothing is held on the managed side, so a value
				// changed by Java code shows up on the next read.
				return JNIEnv.GetBooleanField (Handle, Cache_jfieldId);
			} set {
				if (Cache_jfieldId == IntPtr.Zero)
					Cache_jfieldId = JNIEnv.GetFieldID (class_ref, "Cache", "Z");
				// Passing a bool selects the SetField overload for boolean fields; the managed
				// type must match the "Z" used for the lookup.
				JNIEnv.SetField (Handle, Cache_jfieldId, value);
			}
		}

		static IntPtr address_diff_jfieldId;

		/// <summary>
		/// Direct access to the Java string field address_diff. Get_address_diff and
		/// Put_address_diff further down are Java method calls; this property bypasses them and
		/// runs no Java code beyond the field access itself.
		/// </summary>
		[global::Android.Runtime.Register ("address_diff")]
		public string? AddressDiff {
			get {
				if (address_diff_jfieldId == IntPtr.Zero)
					address_diff_jfieldId = JNIEnv.GetFieldID (class_ref, "address_diff", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, address_diff_jfieldId);
				// GetString copies the Java characters into a managed string and, given
				// TransferLocalRef, releases the local reference returned by GetObjectField.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (address_diff_jfieldId == IntPtr.Zero)
					address_diff_jfieldId = JNIEnv.GetFieldID (class_ref, "address_diff", "Ljava/lang/String;");
				// NewString makes a Java copy of value as a new local reference. SetField stores
				// it, and the finally block then drops the local reference, leaving the field as
				// the holder of the Java string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, address_diff_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr askforstop_crclt_jfieldId;

		/// <summary>
		/// The askforstop_ group is six independent boolean fields. This wrapper adds no locking: a
		/// write from one thread and a read from another each go straight to the Java field, and
		/// any ordering between them comes from the Java side, not from this code.
		/// </summary>
		[global::Android.Runtime.Register ("askforstop_crclt")]
		public bool AskforstopCrclt {
			get {
				if (askforstop_crclt_jfieldId == IntPtr.Zero)
					askforstop_crclt_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_crclt", "Z");
				// A false result cannot be told apart from a field that was never assigned,
				// because a Java boolean field starts out false.
				return JNIEnv.GetBooleanField (Handle, askforstop_crclt_jfieldId);
			} set {
				if (askforstop_crclt_jfieldId == IntPtr.Zero)
					askforstop_crclt_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_crclt", "Z");
				JNIEnv.SetField (Handle, askforstop_crclt_jfieldId, value);
			}
		}

		static IntPtr askforstop_diff_jfieldId;

		/// <summary>
		/// Same access pattern as AskforstopCrclt with its own cached ID; each field keeps a
		/// separate static, so the lookup for one flag never fills another's.
		/// </summary>
		[global::Android.Runtime.Register ("askforstop_diff")]
		public bool AskforstopDiff {
			get {
				if (askforstop_diff_jfieldId == IntPtr.Zero)
					askforstop_diff_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_diff", "Z");
				return JNIEnv.GetBooleanField (Handle, askforstop_diff_jfieldId);
			} set {
				if (askforstop_diff_jfieldId == IntPtr.Zero)
					askforstop_diff_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_diff", "Z");
				JNIEnv.SetField (Handle, askforstop_diff_jfieldId, value);
			}
		}

		static IntPtr askforstop_receive_jfieldId;

		[global::Android.Runtime.Register ("askforstop_receive")]
		public bool AskforstopReceive {
			get {
				if (askforstop_receive_jfieldId == IntPtr.Zero)
					askforstop_receive_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_receive", "Z");
				// The jboolean read from Java comes back as a managed bool, so callers test it
				// directly without comparing against 0 or 1.
				return JNIEnv.GetBooleanField (Handle, askforstop_receive_jfieldId);
			} set {
				if (askforstop_receive_jfieldId == IntPtr.Zero)
					askforstop_receive_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_receive", "Z");
				JNIEnv.SetField (Handle, askforstop_receive_jfieldId, value);
			}
		}

		static IntPtr askforstop_request_jfieldId;

		/// <summary>
		/// Setting this flag only writes the field and calls no Java method.
		/// </summary>
		[global::Android.Runtime.Register ("askforstop_request")]
		public bool AskforstopRequest {
			get {
				if (askforstop_request_jfieldId == IntPtr.Zero)
					askforstop_request_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_request", "Z");
				return JNIEnv.GetBooleanField (Handle, askforstop_request_jfieldId);
			} set {
				if (askforstop_request_jfieldId == IntPtr.Zero)
					askforstop_request_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_request", "Z");
				JNIEnv.SetField (Handle, askforstop_request_jfieldId, value);
			}
		}

		static IntPtr askforstop_tcp_jfieldId;

		/// <summary>
		/// AskforstopTcp, ThreadtcpStatus and TcpMode share part of a name but are separate Java
		/// fields with separate cached IDs; writing one leaves the others as they were.
		/// </summary>
		[global::Android.Runtime.Register ("askforstop_tcp")]
		public bool AskforstopTcp {
			get {
				if (askforstop_tcp_jfieldId == IntPtr.Zero)
					askforstop_tcp_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_tcp", "Z");
				return JNIEnv.GetBooleanField (Handle, askforstop_tcp_jfieldId);
			} set {
				if (askforstop_tcp_jfieldId == IntPtr.Zero)
					askforstop_tcp_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_tcp", "Z");
				JNIEnv.SetField (Handle, askforstop_tcp_jfieldId, value);
			}
		}

		static IntPtr askforstop_update_jfieldId;

		/// <summary>
		/// Field access only; the update-related methods further down, such as Do_update and
		/// Is_update_requested, are Java method calls this property never makes.
		/// </summary>
		[global::Android.Runtime.Register ("askforstop_update")]
		public bool AskforstopUpdate {
			get {
				if (askforstop_update_jfieldId == IntPtr.Zero)
					askforstop_update_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_update", "Z");
				return JNIEnv.GetBooleanField (Handle, askforstop_update_jfieldId);
			} set {
				if (askforstop_update_jfieldId == IntPtr.Zero)
					askforstop_update_jfieldId = JNIEnv.GetFieldID (class_ref, "askforstop_update", "Z");
				JNIEnv.SetField (Handle, askforstop_update_jfieldId, value);
			}
		}

		static IntPtr cache_size_jfieldId;

		/// <summary>
		/// cache_size is a 32-bit Java int ("I"), so every C# int value passes both ways unchanged.
		/// Nothing in this wrapper ties it to the Cache flag above.
		/// </summary>
		[global::Android.Runtime.Register ("cache_size")]
		public int CacheSize {
			get {
				if (cache_size_jfieldId == IntPtr.Zero)
					cache_size_jfieldId = JNIEnv.GetFieldID (class_ref, "cache_size", "I");
				return JNIEnv.GetIntField (Handle, cache_size_jfieldId);
			} set {
				if (cache_size_jfieldId == IntPtr.Zero)
					cache_size_jfieldId = JNIEnv.GetFieldID (class_ref, "cache_size", "I");
				JNIEnv.SetField (Handle, cache_size_jfieldId, value);
			}
		}

		static IntPtr changes_jfieldId;

		/// <summary>
		/// Writing Changes sets the Java field directly and calls no Java method, so whatever
		/// Set_change_data or Reset_change_data further down do inside Java does not run on this
		/// path.
		/// </summary>
		[global::Android.Runtime.Register ("changes")]
		public bool Changes {
			get {
				if (changes_jfieldId == IntPtr.Zero)
					changes_jfieldId = JNIEnv.GetFieldID (class_ref, "changes", "Z");
				return JNIEnv.GetBooleanField (Handle, changes_jfieldId);
			} set {
				if (changes_jfieldId == IntPtr.Zero)
					changes_jfieldId = JNIEnv.GetFieldID (class_ref, "changes", "Z");
				JNIEnv.SetField (Handle, changes_jfieldId, value);
			}
		}

		static IntPtr channel_transac_jfieldId;

		/// <summary>
		/// Object field of type TCPsocket. Every read is a fresh GetObjectField call with its own
		/// local reference, released by GetObject through TransferLocalRef.
		/// </summary>
		[global::Android.Runtime.Register ("channel_transac")]
		public global::Com.Torvodor.Whisplib.TCPsocket? ChannelTransac {
			get {
				if (channel_transac_jfieldId == IntPtr.Zero)
					channel_transac_jfieldId = JNIEnv.GetFieldID (class_ref, "channel_transac", "Lcom/torvodor/whisplib/TCPsocket;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, channel_transac_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.TCPsocket> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (channel_transac_jfieldId == IntPtr.Zero)
					channel_transac_jfieldId = JNIEnv.GetFieldID (class_ref, "channel_transac", "Lcom/torvodor/whisplib/TCPsocket;");
				// As with BBSite, value! passes a possibly null wrapper into ToLocalJniHandle
				// without a check.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, channel_transac_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr crclt_mode_jfieldId;

		/// <summary>
		/// Read directly here, or through Get_crclt_mode below, which is a Java method call; this
		/// property never calls that method.
		/// </summary>
		[global::Android.Runtime.Register ("crclt_mode")]
		public bool CrcltMode {
			get {
				if (crclt_mode_jfieldId == IntPtr.Zero)
					crclt_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "crclt_mode", "Z");
				return JNIEnv.GetBooleanField (Handle, crclt_mode_jfieldId);
			} set {
				if (crclt_mode_jfieldId == IntPtr.Zero)
					crclt_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "crclt_mode", "Z");
				JNIEnv.SetField (Handle, crclt_mode_jfieldId, value);
			}
		}

		static IntPtr cs_msg_error_jfieldId;

		/// <summary>
		/// Direct string field; Get_msg_error, Put_msg_error and Reset_msg_error below are Java
		/// method calls and a separate path from this property.
		/// </summary>
		[global::Android.Runtime.Register ("cs_msg_error")]
		public string? CsMsgError {
			get {
				if (cs_msg_error_jfieldId == IntPtr.Zero)
					cs_msg_error_jfieldId = JNIEnv.GetFieldID (class_ref, "cs_msg_error", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, cs_msg_error_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (cs_msg_error_jfieldId == IntPtr.Zero)
					cs_msg_error_jfieldId = JNIEnv.GetFieldID (class_ref, "cs_msg_error", "Ljava/lang/String;");
				// The new Java string lives on in the field after its local reference is deleted
				// in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, cs_msg_error_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr debug_mode_jfieldId;

		/// <summary>
		/// Integer field "I". Get_debug_mode and Put_debug_mode below are Java method calls; this
		/// property uses the field directly and skips them.
		/// </summary>
		[global::Android.Runtime.Register ("debug_mode")]
		public int DebugMode {
			get {
				if (debug_mode_jfieldId == IntPtr.Zero)
					debug_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "debug_mode", "I");
				return JNIEnv.GetIntField (Handle, debug_mode_jfieldId);
			} set {
				if (debug_mode_jfieldId == IntPtr.Zero)
					debug_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "debug_mode", "I");
				JNIEnv.SetField (Handle, debug_mode_jfieldId, value);
			}
		}

		static IntPtr diffuse_jfieldId;

		/// <summary>
		/// Diffuse is a bool while DiffuseData below is an int; they are distinct Java fields with
		/// distinct cached IDs.
		/// </summary>
		[global::Android.Runtime.Register ("diffuse")]
		public bool Diffuse {
			get {
				if (diffuse_jfieldId == IntPtr.Zero)
					diffuse_jfieldId = JNIEnv.GetFieldID (class_ref, "diffuse", "Z");
				return JNIEnv.GetBooleanField (Handle, diffuse_jfieldId);
			} set {
				if (diffuse_jfieldId == IntPtr.Zero)
					diffuse_jfieldId = JNIEnv.GetFieldID (class_ref, "diffuse", "Z");
				JNIEnv.SetField (Handle, diffuse_jfieldId, value);
			}
		}

		static IntPtr diffuse_data_jfieldId;

		/// <summary>
		/// The int arrives by value from GetIntField, so no reference management is needed on
		/// either path.
		/// </summary>
		[global::Android.Runtime.Register ("diffuse_data")]
		public int DiffuseData {
			get {
				if (diffuse_data_jfieldId == IntPtr.Zero)
					diffuse_data_jfieldId = JNIEnv.GetFieldID (class_ref, "diffuse_data", "I");
				return JNIEnv.GetIntField (Handle, diffuse_data_jfieldId);
			} set {
				if (diffuse_data_jfieldId == IntPtr.Zero)
					diffuse_data_jfieldId = JNIEnv.GetFieldID (class_ref, "diffuse_data", "I");
				JNIEnv.SetField (Handle, diffuse_data_jfieldId, value);
			}
		}

		static IntPtr diffusion_thread_jfieldId;

		/// <summary>
		/// DiffusionThread and DiffusionThreadId are ints, not Thread objects; the only Java Thread
		/// reference here is the Thread property further down.
		/// </summary>
		[global::Android.Runtime.Register ("diffusion_thread")]
		public int DiffusionThread {
			get {
				if (diffusion_thread_jfieldId == IntPtr.Zero)
					diffusion_thread_jfieldId = JNIEnv.GetFieldID (class_ref, "diffusion_thread", "I");
				return JNIEnv.GetIntField (Handle, diffusion_thread_jfieldId);
			} set {
				if (diffusion_thread_jfieldId == IntPtr.Zero)
					diffusion_thread_jfieldId = JNIEnv.GetFieldID (class_ref, "diffusion_thread", "I");
				JNIEnv.SetField (Handle, diffusion_thread_jfieldId, value);
			}
		}

		static IntPtr diffusion_thread_id_jfieldId;

		/// <summary>
		/// A separate field from DiffusionThread, with its own static ID; a copy of this block must
		/// rename both the static and the field name string.
		/// </summary>
		[global::Android.Runtime.Register ("diffusion_thread_id")]
		public int DiffusionThreadId {
			get {
				if (diffusion_thread_id_jfieldId == IntPtr.Zero)
					diffusion_thread_id_jfieldId = JNIEnv.GetFieldID (class_ref, "diffusion_thread_id", "I");
				return JNIEnv.GetIntField (Handle, diffusion_thread_id_jfieldId);
			} set {
				if (diffusion_thread_id_jfieldId == IntPtr.Zero)
					diffusion_thread_id_jfieldId = JNIEnv.GetFieldID (class_ref, "diffusion_thread_id", "I");
				JNIEnv.SetField (Handle, diffusion_thread_id_jfieldId, value);
			}
		}

		static IntPtr download_dir_jfieldId;

		/// <summary>
		/// String field read and written directly; Get_download_directory and
		/// Put_download_directory below are Java method calls and are not used here.
		/// </summary>
		[global::Android.Runtime.Register ("download_dir")]
		public string? DownloadDir {
			get {
				if (download_dir_jfieldId == IntPtr.Zero)
					download_dir_jfieldId = JNIEnv.GetFieldID (class_ref, "download_dir", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, download_dir_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (download_dir_jfieldId == IntPtr.Zero)
					download_dir_jfieldId = JNIEnv.GetFieldID (class_ref, "download_dir", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, download_dir_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr download_inprogress_nb_jfieldId;

		/// <summary>
		/// Plain int field; Download_inprogress below returns a bool from a Java method and is a
		/// separate path from this value.
		/// </summary>
		[global::Android.Runtime.Register ("download_inprogress_nb")]
		public int DownloadInprogressNb {
			get {
				if (download_inprogress_nb_jfieldId == IntPtr.Zero)
					download_inprogress_nb_jfieldId = JNIEnv.GetFieldID (class_ref, "download_inprogress_nb", "I");
				return JNIEnv.GetIntField (Handle, download_inprogress_nb_jfieldId);
			} set {
				if (download_inprogress_nb_jfieldId == IntPtr.Zero)
					download_inprogress_nb_jfieldId = JNIEnv.GetFieldID (class_ref, "download_inprogress_nb", "I");
				JNIEnv.SetField (Handle, download_inprogress_nb_jfieldId, value);
			}
		}

		static IntPtr enable_download_mode_jfieldId;

		/// <summary>
		/// Direct boolean access; Download_enable further down is a Java method call and is not
		/// used by this property.
		/// </summary>
		[global::Android.Runtime.Register ("enable_download_mode")]
		public bool EnableDownloadMode {
			get {
				if (enable_download_mode_jfieldId == IntPtr.Zero)
					enable_download_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "enable_download_mode", "Z");
				return JNIEnv.GetBooleanField (Handle, enable_download_mode_jfieldId);
			} set {
				if (enable_download_mode_jfieldId == IntPtr.Zero)
					enable_download_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "enable_download_mode", "Z");
				JNIEnv.SetField (Handle, enable_download_mode_jfieldId, value);
			}
		}

		static IntPtr index_user_jfieldId;

		/// <summary>
		/// IndexUser and SessIndexUser further down are two different int fields, each with its own
		/// ID static.
		/// </summary>
		[global::Android.Runtime.Register ("index_user")]
		public int IndexUser {
			get {
				if (index_user_jfieldId == IntPtr.Zero)
					index_user_jfieldId = JNIEnv.GetFieldID (class_ref, "index_user", "I");
				return JNIEnv.GetIntField (Handle, index_user_jfieldId);
			} set {
				if (index_user_jfieldId == IntPtr.Zero)
					index_user_jfieldId = JNIEnv.GetFieldID (class_ref, "index_user", "I");
				JNIEnv.SetField (Handle, index_user_jfieldId, value);
			}
		}

		static IntPtr modif_cause_jfieldId;

		/// <summary>
		/// Get_modif_cause and Set_modif_cause (which returns an int) form the method path; this
		/// property writes the field and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("modif_cause")]
		public int ModifCause {
			get {
				if (modif_cause_jfieldId == IntPtr.Zero)
					modif_cause_jfieldId = JNIEnv.GetFieldID (class_ref, "modif_cause", "I");
				return JNIEnv.GetIntField (Handle, modif_cause_jfieldId);
			} set {
				if (modif_cause_jfieldId == IntPtr.Zero)
					modif_cause_jfieldId = JNIEnv.GetFieldID (class_ref, "modif_cause", "I");
				JNIEnv.SetField (Handle, modif_cause_jfieldId, value);
			}
		}

		static IntPtr my_services_jfieldId;

		/// <summary>
		/// The getter wraps the Vector object the field refers to, so adding or removing elements
		/// through the returned wrapper changes the list the Java object sees. Setting MyServices
		/// replaces which Vector the field points at.
		/// </summary>
		[global::Android.Runtime.Register ("my_services")]
		public global::Java.Util.Vector? MyServices {
			get {
				if (my_services_jfieldId == IntPtr.Zero)
					my_services_jfieldId = JNIEnv.GetFieldID (class_ref, "my_services", "Ljava/util/Vector;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, my_services_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Vector> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (my_services_jfieldId == IntPtr.Zero)
					my_services_jfieldId = JNIEnv.GetFieldID (class_ref, "my_services", "Ljava/util/Vector;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, my_services_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr nb_services_jfieldId;

		/// <summary>
		/// Nothing in this wrapper keeps NbServices in step with the size of MyServices; they are
		/// separate fields, each read and written on its own.
		/// </summary>
		[global::Android.Runtime.Register ("nb_services")]
		public int NbServices {
			get {
				if (nb_services_jfieldId == IntPtr.Zero)
					nb_services_jfieldId = JNIEnv.GetFieldID (class_ref, "nb_services", "I");
				return JNIEnv.GetIntField (Handle, nb_services_jfieldId);
			} set {
				if (nb_services_jfieldId == IntPtr.Zero)
					nb_services_jfieldId = JNIEnv.GetFieldID (class_ref, "nb_services", "I");
				JNIEnv.SetField (Handle, nb_services_jfieldId, value);
			}
		}

		static IntPtr num_port_jfieldId;

		/// <summary>
		/// Writing NumPort stores the int with no Java method involved, unlike Put_num_port further
		/// down, which calls a Java method and returns an int.
		/// </summary>
		[global::Android.Runtime.Register ("num_port")]
		public int NumPort {
			get {
				if (num_port_jfieldId == IntPtr.Zero)
					num_port_jfieldId = JNIEnv.GetFieldID (class_ref, "num_port", "I");
				return JNIEnv.GetIntField (Handle, num_port_jfieldId);
			} set {
				if (num_port_jfieldId == IntPtr.Zero)
					num_port_jfieldId = JNIEnv.GetFieldID (class_ref, "num_port", "I");
				JNIEnv.SetField (Handle, num_port_jfieldId, value);
			}
		}

		static IntPtr object_update_jfieldId;

		/// <summary>
		/// ObjectUpdate and ObjectUpdateMode differ only by the _mode suffix; each has its own
		/// cached ID, so the two blocks must keep distinct statics and distinct field name strings.
		/// </summary>
		[global::Android.Runtime.Register ("object_update")]
		public bool ObjectUpdate {
			get {
				if (object_update_jfieldId == IntPtr.Zero)
					object_update_jfieldId = JNIEnv.GetFieldID (class_ref, "object_update", "Z");
				return JNIEnv.GetBooleanField (Handle, object_update_jfieldId);
			} set {
				if (object_update_jfieldId == IntPtr.Zero)
					object_update_jfieldId = JNIEnv.GetFieldID (class_ref, "object_update", "Z");
				JNIEnv.SetField (Handle, object_update_jfieldId, value);
			}
		}

		static IntPtr object_update_mode_jfieldId;

		[global::Android.Runtime.Register ("object_update_mode")]
		public bool ObjectUpdateMode {
			get {
				if (object_update_mode_jfieldId == IntPtr.Zero)
					object_update_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "object_update_mode", "Z");
				return JNIEnv.GetBooleanField (Handle, object_update_mode_jfieldId);
			} set {
				if (object_update_mode_jfieldId == IntPtr.Zero)
					object_update_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "object_update_mode", "Z");
				JNIEnv.SetField (Handle, object_update_mode_jfieldId, value);
			}
		}

		static IntPtr quota_jfieldId;

		/// <summary>
		/// Direct int field; Get_quota and Put_quota below are Java method calls and separate from
		/// this property.
		/// </summary>
		[global::Android.Runtime.Register ("quota")]
		public int Quota {
			get {
				if (quota_jfieldId == IntPtr.Zero)
					quota_jfieldId = JNIEnv.GetFieldID (class_ref, "quota", "I");
				return JNIEnv.GetIntField (Handle, quota_jfieldId);
			} set {
				if (quota_jfieldId == IntPtr.Zero)
					quota_jfieldId = JNIEnv.GetFieldID (class_ref, "quota", "I");
				JNIEnv.SetField (Handle, quota_jfieldId, value);
			}
		}

		static IntPtr receive_thread_jfieldId;

		/// <summary>
		/// ReceiveThread and ReceiveThreadId are two int fields, parallel to the DiffusionThread
		/// pair above.
		/// </summary>
		[global::Android.Runtime.Register ("receive_thread")]
		public int ReceiveThread {
			get {
				if (receive_thread_jfieldId == IntPtr.Zero)
					receive_thread_jfieldId = JNIEnv.GetFieldID (class_ref, "receive_thread", "I");
				return JNIEnv.GetIntField (Handle, receive_thread_jfieldId);
			} set {
				if (receive_thread_jfieldId == IntPtr.Zero)
					receive_thread_jfieldId = JNIEnv.GetFieldID (class_ref, "receive_thread", "I");
				JNIEnv.SetField (Handle, receive_thread_jfieldId, value);
			}
		}

		static IntPtr receive_thread_id_jfieldId;

		[global::Android.Runtime.Register ("receive_thread_id")]
		public int ReceiveThreadId {
			get {
				if (receive_thread_id_jfieldId == IntPtr.Zero)
					receive_thread_id_jfieldId = JNIEnv.GetFieldID (class_ref, "receive_thread_id", "I");
				return JNIEnv.GetIntField (Handle, receive_thread_id_jfieldId);
			} set {
				if (receive_thread_id_jfieldId == IntPtr.Zero)
					receive_thread_id_jfieldId = JNIEnv.GetFieldID (class_ref, "receive_thread_id", "I");
				JNIEnv.SetField (Handle, receive_thread_id_jfieldId, value);
			}
		}

		static IntPtr receiving_jfieldId;

		/// <summary>
		/// A boolean read straight from the Java object; it changes only when something writes the
		/// field, since this property itself caches nothing.
		/// </summary>
		[global::Android.Runtime.Register ("receiving")]
		public bool Receiving {
			get {
				if (receiving_jfieldId == IntPtr.Zero)
					receiving_jfieldId = JNIEnv.GetFieldID (class_ref, "receiving", "Z");
				return JNIEnv.GetBooleanField (Handle, receiving_jfieldId);
			} set {
				if (receiving_jfieldId == IntPtr.Zero)
					receiving_jfieldId = JNIEnv.GetFieldID (class_ref, "receiving", "Z");
				JNIEnv.SetField (Handle, receiving_jfieldId, value);
			}
		}

		static IntPtr request_thread_status_jfieldId;

		/// <summary>
		/// Direct boolean field, not tied here to any thread object; reading it makes one JNI call.
		/// </summary>
		[global::Android.Runtime.Register ("request_thread_status")]
		public bool RequestThreadStatus {
			get {
				if (request_thread_status_jfieldId == IntPtr.Zero)
					request_thread_status_jfieldId = JNIEnv.GetFieldID (class_ref, "request_thread_status", "Z");
				return JNIEnv.GetBooleanField (Handle, request_thread_status_jfieldId);
			} set {
				if (request_thread_status_jfieldId == IntPtr.Zero)
					request_thread_status_jfieldId = JNIEnv.GetFieldID (class_ref, "request_thread_status", "Z");
				JNIEnv.SetField (Handle, request_thread_status_jfieldId, value);
			}
		}

		static IntPtr resume_jfieldId;

		/// <summary>
		/// Field resume, a bool; Resume_connection and Suspend_connection further down are separate
		/// Java method calls.
		/// </summary>
		[global::Android.Runtime.Register ("resume")]
		public bool Resume {
			get {
				if (resume_jfieldId == IntPtr.Zero)
					resume_jfieldId = JNIEnv.GetFieldID (class_ref, "resume", "Z");
				return JNIEnv.GetBooleanField (Handle, resume_jfieldId);
			} set {
				if (resume_jfieldId == IntPtr.Zero)
					resume_jfieldId = JNIEnv.GetFieldID (class_ref, "resume", "Z");
				JNIEnv.SetField (Handle, resume_jfieldId, value);
			}
		}

		static IntPtr resume_event_jfieldId;

		/// <summary>
		/// An int field; its value has no link in this wrapper to the Resume flag above.
		/// </summary>
		[global::Android.Runtime.Register ("resume_event")]
		public int ResumeEvent {
			get {
				if (resume_event_jfieldId == IntPtr.Zero)
					resume_event_jfieldId = JNIEnv.GetFieldID (class_ref, "resume_event", "I");
				return JNIEnv.GetIntField (Handle, resume_event_jfieldId);
			} set {
				if (resume_event_jfieldId == IntPtr.Zero)
					resume_event_jfieldId = JNIEnv.GetFieldID (class_ref, "resume_event", "I");
				JNIEnv.SetField (Handle, resume_event_jfieldId, value);
			}
		}

		static IntPtr send_id_jfieldId;

		/// <summary>
		/// Direct int field; Get_send_id and Put_send_id below go through Java methods instead.
		/// </summary>
		[global::Android.Runtime.Register ("send_id")]
		public int SendId {
			get {
				if (send_id_jfieldId == IntPtr.Zero)
					send_id_jfieldId = JNIEnv.GetFieldID (class_ref, "send_id", "I");
				return JNIEnv.GetIntField (Handle, send_id_jfieldId);
			} set {
				if (send_id_jfieldId == IntPtr.Zero)
					send_id_jfieldId = JNIEnv.GetFieldID (class_ref, "send_id", "I");
				JNIEnv.SetField (Handle, send_id_jfieldId, value);
			}
		}

		static IntPtr sess_index_user_jfieldId;

		/// <summary>
		/// A separate int field from IndexUser, with its own ID.
		/// </summary>
		[global::Android.Runtime.Register ("sess_index_user")]
		public int SessIndexUser {
			get {
				if (sess_index_user_jfieldId == IntPtr.Zero)
					sess_index_user_jfieldId = JNIEnv.GetFieldID (class_ref, "sess_index_user", "I");
				return JNIEnv.GetIntField (Handle, sess_index_user_jfieldId);
			} set {
				if (sess_index_user_jfieldId == IntPtr.Zero)
					sess_index_user_jfieldId = JNIEnv.GetFieldID (class_ref, "sess_index_user", "I");
				JNIEnv.SetField (Handle, sess_index_user_jfieldId, value);
			}
		}

		static IntPtr silent_jfieldId;

		/// <summary>
		/// One boolean field, read and written with no side effects beyond the JNI field access.
		/// </summary>
		[global::Android.Runtime.Register ("silent")]
		public bool Silent {
			get {
				if (silent_jfieldId == IntPtr.Zero)
					silent_jfieldId = JNIEnv.GetFieldID (class_ref, "silent", "Z");
				return JNIEnv.GetBooleanField (Handle, silent_jfieldId);
			} set {
				if (silent_jfieldId == IntPtr.Zero)
					silent_jfieldId = JNIEnv.GetFieldID (class_ref, "silent", "Z");
				JNIEnv.SetField (Handle, silent_jfieldId, value);
			}
		}

		static IntPtr tcp_mode_jfieldId;

		/// <summary>
		/// Direct boolean field; the CrcltMode property and TcpMode are independent.
		/// </summary>
		[global::Android.Runtime.Register ("tcp_mode")]
		public bool TcpMode {
			get {
				if (tcp_mode_jfieldId == IntPtr.Zero)
					tcp_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "tcp_mode", "Z");
				return JNIEnv.GetBooleanField (Handle, tcp_mode_jfieldId);
			} set {
				if (tcp_mode_jfieldId == IntPtr.Zero)
					tcp_mode_jfieldId = JNIEnv.GetFieldID (class_ref, "tcp_mode", "Z");
				JNIEnv.SetField (Handle, tcp_mode_jfieldId, value);
			}
		}

		static IntPtr thread_jfieldId;

		/// <summary>
		/// Inside this class a bare Thread names this property, so the Java thread type has to be
		/// written with its full global:: path.
		/// </summary>
		[global::Android.Runtime.Register ("thread")]
		public global::Java.Lang.Thread? Thread {
			get {
				if (thread_jfieldId == IntPtr.Zero)
					thread_jfieldId = JNIEnv.GetFieldID (class_ref, "thread", "Ljava/lang/Thread;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, thread_jfieldId);
				// The returned wrapper refers to the Java Thread object the field holds; setting
				// the property stores a reference and does not start or stop any thread.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (thread_jfieldId == IntPtr.Zero)
					thread_jfieldId = JNIEnv.GetFieldID (class_ref, "thread", "Ljava/lang/Thread;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, thread_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr threadcrclt_status_jfieldId;

		/// <summary>
		/// ThreadcrcltStatus, ThreaddiffStatus, ThreadreceiveStatus and ThreadtcpStatus are four
		/// separate boolean fields; reading all four is four JNI calls, not one snapshot, so Java
		/// code may change one between reads.
		/// </summary>
		[global::Android.Runtime.Register ("threadcrclt_status")]
		public bool ThreadcrcltStatus {
			get {
				if (threadcrclt_status_jfieldId == IntPtr.Zero)
					threadcrclt_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threadcrclt_status", "Z");
				return JNIEnv.GetBooleanField (Handle, threadcrclt_status_jfieldId);
			} set {
				if (threadcrclt_status_jfieldId == IntPtr.Zero)
					threadcrclt_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threadcrclt_status", "Z");
				JNIEnv.SetField (Handle, threadcrclt_status_jfieldId, value);
			}
		}

		static IntPtr threaddiff_status_jfieldId;

		[global::Android.Runtime.Register ("threaddiff_status")]
		public bool ThreaddiffStatus {
			get {
				if (threaddiff_status_jfieldId == IntPtr.Zero)
					threaddiff_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threaddiff_status", "Z");
				return JNIEnv.GetBooleanField (Handle, threaddiff_status_jfieldId);
			} set {
				if (threaddiff_status_jfieldId == IntPtr.Zero)
					threaddiff_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threaddiff_status", "Z");
				JNIEnv.SetField (Handle, threaddiff_status_jfieldId, value);
			}
		}

		static IntPtr threadreceive_status_jfieldId;

		[global::Android.Runtime.Register ("threadreceive_status")]
		public bool ThreadreceiveStatus {
			get {
				if (threadreceive_status_jfieldId == IntPtr.Zero)
					threadreceive_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threadreceive_status", "Z");
				return JNIEnv.GetBooleanField (Handle, threadreceive_status_jfieldId);
			} set {
				if (threadreceive_status_jfieldId == IntPtr.Zero)
					threadreceive_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threadreceive_status", "Z");
				JNIEnv.SetField (Handle, threadreceive_status_jfieldId, value);
			}
		}

		static IntPtr threadtcp_status_jfieldId;

		[global::Android.Runtime.Register ("threadtcp_status")]
		public bool ThreadtcpStatus {
			get {
				if (threadtcp_status_jfieldId == IntPtr.Zero)
					threadtcp_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threadtcp_status", "Z");
				return JNIEnv.GetBooleanField (Handle, threadtcp_status_jfieldId);
			} set {
				if (threadtcp_status_jfieldId == IntPtr.Zero)
					threadtcp_status_jfieldId = JNIEnv.GetFieldID (class_ref, "threadtcp_status", "Z");
				JNIEnv.SetField (Handle, threadtcp_status_jfieldId, value);
			}
		}

		static IntPtr timer_jfieldId;

		/// <summary>
		/// Object field of type CThreadTimer; TimerKeepAlive below has the same type but is a
		/// different field with its own ID.
		/// </summary>
		[global::Android.Runtime.Register ("timer")]
		public global::Com.Torvodor.Whisplib.CThreadTimer? Timer {
			get {
				if (timer_jfieldId == IntPtr.Zero)
					timer_jfieldId = JNIEnv.GetFieldID (class_ref, "timer", "Lcom/torvodor/whisplib/CThreadTimer;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, timer_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CThreadTimer> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (timer_jfieldId == IntPtr.Zero)
					timer_jfieldId = JNIEnv.GetFieldID (class_ref, "timer", "Lcom/torvodor/whisplib/CThreadTimer;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, timer_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr timer_keep_alive_jfieldId;

		/// <summary>
		/// The get releases its local reference through TransferLocalRef and the set deletes its
		/// temporary one in finally, as with Timer.
		/// </summary>
		[global::Android.Runtime.Register ("timer_keep_alive")]
		public global::Com.Torvodor.Whisplib.CThreadTimer? TimerKeepAlive {
			get {
				if (timer_keep_alive_jfieldId == IntPtr.Zero)
					timer_keep_alive_jfieldId = JNIEnv.GetFieldID (class_ref, "timer_keep_alive", "Lcom/torvodor/whisplib/CThreadTimer;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, timer_keep_alive_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CThreadTimer> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (timer_keep_alive_jfieldId == IntPtr.Zero)
					timer_keep_alive_jfieldId = JNIEnv.GetFieldID (class_ref, "timer_keep_alive", "Lcom/torvodor/whisplib/CThreadTimer;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, timer_keep_alive_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr tout_est_recu_jfieldId;

		/// <summary>
		/// Backed by a Java static field: the ID comes from GetStaticFieldID, and reads and writes
		/// target class_ref rather than Handle, so the value is shared by all instances and the
		/// property needs no object at all.
		/// </summary>
		[global::Android.Runtime.Register ("tout_est_recu")]
		public static bool ToutEstRecu {
			get {
				if (tout_est_recu_jfieldId == IntPtr.Zero)
					tout_est_recu_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tout_est_recu", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, tout_est_recu_jfieldId);
			} set {
				if (tout_est_recu_jfieldId == IntPtr.Zero)
					tout_est_recu_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tout_est_recu", "Z");
				JNIEnv.SetStaticField (class_ref, tout_est_recu_jfieldId, value);
			}
		}

		static IntPtr update_status_jfieldId;

		/// <summary>
		/// Plain boolean field; UpdateStatus and ObjectUpdate are distinct fields with distinct
		/// IDs.
		/// </summary>
		[global::Android.Runtime.Register ("update_status")]
		public bool UpdateStatus {
			get {
				if (update_status_jfieldId == IntPtr.Zero)
					update_status_jfieldId = JNIEnv.GetFieldID (class_ref, "update_status", "Z");
				return JNIEnv.GetBooleanField (Handle, update_status_jfieldId);
			} set {
				if (update_status_jfieldId == IntPtr.Zero)
					update_status_jfieldId = JNIEnv.GetFieldID (class_ref, "update_status", "Z");
				JNIEnv.SetField (Handle, update_status_jfieldId, value);
			}
		}

		static IntPtr user_id_jfieldId;

		/// <summary>
		/// Direct field; Get_user_id and Put_user_id below are Java method calls and separate from
		/// this property.
		/// </summary>
		[global::Android.Runtime.Register ("user_id")]
		public int UserId {
			get {
				if (user_id_jfieldId == IntPtr.Zero)
					user_id_jfieldId = JNIEnv.GetFieldID (class_ref, "user_id", "I");
				return JNIEnv.GetIntField (Handle, user_id_jfieldId);
			} set {
				if (user_id_jfieldId == IntPtr.Zero)
					user_id_jfieldId = JNIEnv.GetFieldID (class_ref, "user_id", "I");
				JNIEnv.SetField (Handle, user_id_jfieldId, value);
			}
		}

		static IntPtr w_user_status_jfieldId;

		/// <summary>
		/// The signature names talledor_user in lower case, as the Java class is named, while the
		/// managed type is Talledor_user. The signature must follow the Java spelling.
		/// </summary>
		[global::Android.Runtime.Register ("w_user_status")]
		public global::Com.Torvodor.Whisplib.Talledor_user? WUserStatus {
			// Object field handled like BBSite: GetObjectField's local reference passes to
			// GetObject, and the set path deletes its temporary reference in finally.
			get {
				if (w_user_status_jfieldId == IntPtr.Zero)
					w_user_status_jfieldId = JNIEnv.GetFieldID (class_ref, "w_user_status", "Lcom/torvodor/whisplib/talledor_user;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, w_user_status_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Talledor_user> (__ret, JniHandleOwnership.TransferLocalRef);
			} set {
				if (w_user_status_jfieldId == IntPtr.Zero)
					w_user_status_jfieldId = JNIEnv.GetFieldID (class_ref, "w_user_status", "Lcom/torvodor/whisplib/talledor_user;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value!);
				try {
					JNIEnv.SetField (Handle, w_user_status_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the class reference once FindClass has found it; class_ref passes it by ref so the
		/// first call fills it and later calls return it. Every ID lookup in this class, field or
		/// method, static or instance, starts from class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/service_diffusion", ref java_class_handle);
			}
		}

		/// <summary>
		/// Methods compare GetType() with ThresholdType: equal means the object is exactly
		/// Service_diffusion and the Java call dispatches virtually; anything else means a managed
		/// subclass, and the call goes nonvirtually to the Java method of ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Fixed to typeof(Service_diffusion), so any subclass that does not override this property
		/// always differs from it and takes the nonvirtual branch in every method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Service_diffusion); }
		}

		/// <summary>
		/// Wraps an existing Java object without creating one; transfer tells the base class
		/// whether the new peer takes over javaReference or makes its own reference.
		/// </summary>
		protected Service_diffusion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only on the path that builds an
		/// exact Service_diffusion.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/constructor[@name='service_diffusion' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Service_diffusion () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, for example when Java code
			// built it and the managed peer is being attached, so a second Java instance must not
			// be made.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a method taking no parameters and returning nothing,
			// which is the shape of this constructor.
			const string __id = "()V";
			try {
				// A managed subclass has its own Java counterpart type, so the instance is created
				// from GetType() and not from class_ref; building a plain service_diffusion here
				// would leave Java calls unable to reach the subclass's overrides.
				if (GetType () != typeof (Service_diffusion)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor on the object
					// StartCreateInstance allocated; SetHandle between the two makes Handle valid
					// for that call.
					JNIEnv.FinishCreateInstance (Handle, __id);
					return;
				}

				// For an exact Service_diffusion the cached "<init>" ID is used, so only the first
				// construction pays for the lookup.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The handle stored by SetHandle comes from a local reference handed over with
				// TransferLocalRef, so the peer owns it from here on.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for n_GetHandler. Keeping it in a static keeps it reachable, so it is
		/// not collected while Java can still call through it.
		/// </summary>
		static Delegate? cb_GetHandler;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Handler getter; the runtime looks it up by that
		/// string when it links the Java method to managed code, so renaming it means changing the
		/// attribute too.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_GetHandler == null)
				cb_GetHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_GetHandler;
		}

		/// <summary>
		/// Java reaches this callback from the Java counterpart of a managed subclass.
		/// DoNotTransfer is used because native__this belongs to the calling Java frame, so finding
		/// the peer must not take or delete it.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference as the result; the JVM takes it back
			// when the native call returns to Java.
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for GetHandler, cached on first use of the Handler getter.
		/// </summary>
		static IntPtr id_GetHandler;
		/// <summary>
		/// A virtual property over the Java method GetHandler. A subclass override changes both
		/// what C# callers get and, through n_GetHandler, what Java callers of GetHandler receive.
		/// </summary>
		public virtual unsafe global::Com.Torvodor.Whisplib.CHandler Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='GetHandler' and count(parameter)=0]"
			[global::Android.Runtime.Register ("GetHandler", "()Lcom/torvodor/whisplib/CHandler;", "GetGetHandlerHandler")]
			get {
				if (id_GetHandler == IntPtr.Zero)
					id_GetHandler = JNIEnv.GetMethodID (class_ref, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;");

				// For an exact Service_diffusion, CallObjectMethod dispatches virtually. For a
				// subclass, virtual dispatch would reach the subclass's Java override, which calls
				// n_GetHandler and then the managed override again, so a base.Handler call there
				// would loop; the subclass branch calls the Java base method nonvirtually instead,
				// looking up its ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.CallObjectMethod  (Handle, id_GetHandler), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.CHandler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetHandler", "()Lcom/torvodor/whisplib/CHandler;")), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for n_GetRemainingObjects, kept static for the same reason as
		/// cb_GetHandler.
		/// </summary>
		static Delegate? cb_GetRemainingObjects;
#pragma warning disable 0169
		static Delegate GetGetRemainingObjectsHandler ()
		{
			if (cb_GetRemainingObjects == null)
				cb_GetRemainingObjects = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRemainingObjects);
			return cb_GetRemainingObjects;
		}

		/// <summary>
		/// Java-facing entry for GetRemainingObjects; the int result passes back by value with no
		/// conversion.
		/// </summary>
		static int n_GetRemainingObjects (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RemainingObjects;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for GetRemainingObjects, signature "()I": no parameters, int result.
		/// </summary>
		static IntPtr id_GetRemainingObjects;
		public virtual unsafe int RemainingObjects {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='GetRemainingObjects' and count(parameter)=0]"
			[global::Android.Runtime.Register ("GetRemainingObjects", "()I", "GetGetRemainingObjectsHandler")]
			get {
				if (id_GetRemainingObjects == IntPtr.Zero)
					id_GetRemainingObjects = JNIEnv.GetMethodID (class_ref, "GetRemainingObjects", "()I");

				// An int result needs no reference handling on either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_GetRemainingObjects);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "GetRemainingObjects", "()I"));
			}
		}

		/// <summary>
		/// Cached delegate for the A2T callback, a byte array in and a string out.
		/// </summary>
		static Delegate? cb_A2T_arrayB;
#pragma warning disable 0169
		static Delegate GetA2T_arrayBHandler ()
		{
			if (cb_A2T_arrayB == null)
				cb_A2T_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_A2T_arrayB);
			return cb_A2T_arrayB;
		}

		/// <summary>
		/// Java passes a byte array. GetArray copies it into a new managed array, the override runs
		/// on that copy, and CopyArray then writes the copy back into the Java array so bytes the
		/// override changed reach the Java caller.
		/// </summary>
		static IntPtr n_A2T_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewString turns the managed result into a new Java string reference, which becomes
			// the callback's return value.
			var __ret = JNIEnv.NewString (__this.A2T (p0));
			// The write-back is skipped for a null array, since there is no Java array to write
			// to.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for A2T, signature "([B)Ljava/lang/String;": one byte array in, one string
		/// out.
		/// </summary>
		static IntPtr id_A2T_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='A2T' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("A2T", "([B)Ljava/lang/String;", "GetA2T_arrayBHandler")]
		public virtual unsafe string? A2T (byte[]? p0)
		{
			if (id_A2T_arrayB == IntPtr.Zero)
				id_A2T_arrayB = JNIEnv.GetMethodID (class_ref, "A2T", "([B)Ljava/lang/String;");
			// NewArray copies p0 into a fresh Java byte array; the Java method works on that copy,
			// not on p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// stackalloc puts the one-slot argument buffer on the stack, so no heap allocation
				// is made for arguments; the buffer is valid only until this method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString  (JNIEnv.CallObjectMethod (Handle, id_A2T_arrayB, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					__ret = JNIEnv.GetString  (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "A2T", "([B)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			} finally {
				// After the call CopyArray brings any bytes the Java method wrote back into p0, so
				// callers see in-place changes: if Java sets element 0 of a 4-byte array to 65,
				// p0[0] is 65 afterwards. This runs in finally, so it happens even when the call
				// throws; a null p0 skips both steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the DocumentToString callback; the argument is a W3C DOM Document.
		/// </summary>
		static Delegate? cb_DocumentToString_Lorg_w3c_dom_Document_;
#pragma warning disable 0169
		static Delegate GetDocumentToString_Lorg_w3c_dom_Document_Handler ()
		{
			if (cb_DocumentToString_Lorg_w3c_dom_Document_ == null)
				cb_DocumentToString_Lorg_w3c_dom_Document_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DocumentToString_Lorg_w3c_dom_Document_);
			return cb_DocumentToString_Lorg_w3c_dom_Document_;
		}

		/// <summary>
		/// The Document arrives as a Java reference owned by the caller; GetObject with
		/// DoNotTransfer wraps it as an IDocument without taking that reference.
		/// </summary>
		static IntPtr n_DocumentToString_Lorg_w3c_dom_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.W3c.Dom.IDocument? p0 = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DocumentToString (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for DocumentToString, signature "(Lorg/w3c/dom/Document;)Ljava/lang/String;".
		/// </summary>
		static IntPtr id_DocumentToString_Lorg_w3c_dom_Document_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='DocumentToString' and count(parameter)=1 and parameter[1][@type='org.w3c.dom.Document']]"
		[global::Android.Runtime.Register ("DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;", "GetDocumentToString_Lorg_w3c_dom_Document_Handler")]
		public virtual unsafe string? DocumentToString (global::Org.W3c.Dom.IDocument? p0)
		{
			if (id_DocumentToString_Lorg_w3c_dom_Document_ == IntPtr.Zero)
				id_DocumentToString_Lorg_w3c_dom_Document_ = JNIEnv.GetMethodID (class_ref, "DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// JValue(p0) stores only the handle of the existing wrapper, so no local reference is
			// created and none has to be deleted, unlike the string and array methods.
			__args [0] = new JValue (p0);
			string __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString  (JNIEnv.CallObjectMethod (Handle, id_DocumentToString_Lorg_w3c_dom_Document_, __args), JniHandleOwnership.TransferLocalRef)!;
			else
				__ret = JNIEnv.GetString  (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DocumentToString", "(Lorg/w3c/dom/Document;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef)!;
			// GC.KeepAlive keeps p0 reachable until the Java call has returned; without it the
			// wrapper could be collected once its handle was copied into __args, and the handle
			// the call is using could be released mid-call.
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the T2A callback, a string in and a byte array out.
		/// </summary>
		static Delegate? cb_T2A_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetT2A_Ljava_lang_String_Handler ()
		{
			if (cb_T2A_Ljava_lang_String_ == null)
				cb_T2A_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_T2A_Ljava_lang_String_);
			return cb_T2A_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument is converted with DoNotTransfer because its reference belongs to the
		/// Java caller.
		/// </summary>
		static IntPtr n_T2A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed result into a new Java byte array returned to the Java
			// caller as a local reference.
			return JNIEnv.NewArray (__this.T2A (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for T2A, signature "(Ljava/lang/String;)[B".
		/// </summary>
		static IntPtr id_T2A_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='T2A' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("T2A", "(Ljava/lang/String;)[B", "GetT2A_Ljava_lang_String_Handler")]
		public virtual unsafe byte[]? T2A (string? p0)
		{
			if (id_T2A_Ljava_lang_String_ == IntPtr.Zero)
				id_T2A_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "T2A", "(Ljava/lang/String;)[B");
			// A string argument needs no copy-back: Java strings cannot be changed in place, so
			// only the local reference is deleted afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				byte[]? __ret;
				if (GetType () == ThresholdType)
					__ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_T2A_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					__ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "T2A", "(Ljava/lang/String;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the _itoa callback, which takes an int, a byte array and an int and
		/// returns nothing.
		/// </summary>
		static Delegate? cb__itoa_IarrayBI;
#pragma warning disable 0169
		static Delegate Get_itoa_IarrayBIHandler ()
		{
			if (cb__itoa_IarrayBI == null)
				cb__itoa_IarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_V) n__itoa_IarrayBI);
			return cb__itoa_IarrayBI;
		}

		static void n__itoa_IarrayBI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed copy of the array is what the override sees; the int arguments arrive by
			// value.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this._itoa (p0, p1, p2);
			// With a void result, this copy-back is the only way bytes written by the override
			// reach the Java caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for _itoa, signature "(I[BI)V".
		/// </summary>
		static IntPtr id__itoa_IarrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='_itoa' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("_itoa", "(I[BI)V", "Get_itoa_IarrayBIHandler")]
		public virtual unsafe void _itoa (int p0, byte[]? p1, int p2)
		{
			if (id__itoa_IarrayBI == IntPtr.Zero)
				id__itoa_IarrayBI = JNIEnv.GetMethodID (class_ref, "_itoa", "(I[BI)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// Three-slot argument buffer in the order of "(I[BI)V": p0, the array handle, then
				// p2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id__itoa_IarrayBI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_itoa", "(I[BI)V"), __args);
			} finally {
				// As with A2T, bytes the Java method wrote into its copy come back into p1 before
				// the local reference is deleted.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the _tcscpy callback: two strings in, one string out.
		/// </summary>
		static Delegate? cb__tcscpy_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate Get_tcscpy_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb__tcscpy_Ljava_lang_String_Ljava_lang_String_ == null)
				cb__tcscpy_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n__tcscpy_Ljava_lang_String_Ljava_lang_String_);
			return cb__tcscpy_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n__tcscpy_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both Java strings are converted with DoNotTransfer, since their references belong to
			// the Java caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this._tcscpy (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for _tcscpy, signature
		/// "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;".
		/// </summary>
		static IntPtr id__tcscpy_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='_tcscpy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("_tcscpy", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "Get_tcscpy_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? _tcscpy (string? p0, string? p1)
		{
			if (id__tcscpy_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id__tcscpy_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "_tcscpy", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Both local references are made before the try; the finally block deletes each of
			// them after the call, returned or thrown.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString  (JNIEnv.CallObjectMethod (Handle, id__tcscpy_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					__ret = JNIEnv.GetString  (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_tcscpy", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef)!;
				// GetString has already released the result's local reference through
				// TransferLocalRef, so only the two argument references remain for finally.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for ack_update, a call with no arguments and no result.
		/// </summary>
		static Delegate? cb_ack_update;
#pragma warning disable 0169
		static Delegate GetAck_updateHandler ()
		{
			// _JniMarshal_PP_V is the form for no arguments and no result; each parameterless void
			// method in this class uses it.
			if (cb_ack_update == null)
				cb_ack_update = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Ack_update);
			return cb_ack_update;
		}

		/// <summary>
		/// Entry point for Java calls to ack_update on a subclass; it finds the peer and calls the
		/// managed Ack_update, which an override can replace.
		/// </summary>
		static void n_Ack_update (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Ack_update ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for ack_update, signature "()V".
		/// </summary>
		static IntPtr id_ack_update;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='ack_update' and count(parameter)=0]"
		[global::Android.Runtime.Register ("ack_update", "()V", "GetAck_updateHandler")]
		public virtual unsafe void Ack_update ()
		{
			if (id_ack_update == IntPtr.Zero)
				id_ack_update = JNIEnv.GetMethodID (class_ref, "ack_update", "()V");

			// The cached id_ack_update is used only on the virtual branch; the subclass branch
			// looks its ID up from ThresholdClass each time.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_ack_update);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ack_update", "()V"));
		}

		/// <summary>
		/// Cached delegate for the atoi callback, byte array in and int out.
		/// </summary>
		static Delegate? cb_atoi_arrayB;
#pragma warning disable 0169
		static Delegate GetAtoi_arrayBHandler ()
		{
			if (cb_atoi_arrayB == null)
				cb_atoi_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Atoi_arrayB);
			return cb_atoi_arrayB;
		}

		/// <summary>
		/// The array goes through copy-back even though the result is an int, because the
		/// marshalling cannot know whether the override changed the bytes.
		/// </summary>
		static int n_Atoi_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.Atoi (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for atoi, signature "([B)I".
		/// </summary>
		static IntPtr id_atoi_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='atoi' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("atoi", "([B)I", "GetAtoi_arrayBHandler")]
		public virtual unsafe int Atoi (byte[]? p0)
		{
			if (id_atoi_arrayB == IntPtr.Zero)
				id_atoi_arrayB = JNIEnv.GetMethodID (class_ref, "atoi", "([B)I");
			// The Java array made here is a copy of p0; with a null p0 the finally block skips the
			// copy-back and delete.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_atoi_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "atoi", "([B)I"), __args);
				return __ret;
			} finally {
				// Copy-back and delete run in that order, as the copy needs the reference still
				// alive.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for change_data, which takes nothing and returns a boolean.
		/// </summary>
		static Delegate? cb_change_data;
#pragma warning disable 0169
		static Delegate GetChange_dataHandler ()
		{
			// _JniMarshal_PP_Z: environment and this pointers with a boolean result, Z.
			if (cb_change_data == null)
				cb_change_data = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Change_data);
			return cb_change_data;
		}

		static bool n_Change_data (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Change_data ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for change_data, signature "()Z".
		/// </summary>
		static IntPtr id_change_data;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='change_data' and count(parameter)=0]"
		[global::Android.Runtime.Register ("change_data", "()Z", "GetChange_dataHandler")]
		public virtual unsafe bool Change_data ()
		{
			if (id_change_data == IntPtr.Zero)
				id_change_data = JNIEnv.GetMethodID (class_ref, "change_data", "()Z");

			// CallBooleanMethod returns the Java boolean as a managed bool with no further
			// conversion.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_change_data);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "change_data", "()Z"));
		}

		/// <summary>
		/// Cached delegate for crclt_off, a void call with no arguments.
		/// </summary>
		static Delegate? cb_crclt_off;
#pragma warning disable 0169
		static Delegate GetCrclt_offHandler ()
		{
			if (cb_crclt_off == null)
				cb_crclt_off = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Crclt_off);
			return cb_crclt_off;
		}

		/// <summary>
		/// Lets Java calls to crclt_off reach a managed override.
		/// </summary>
		static void n_Crclt_off (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Crclt_off ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for crclt_off; the pair crclt_off and crclt_on are separate Java methods, each
		/// with its own ID.
		/// </summary>
		static IntPtr id_crclt_off;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='crclt_off' and count(parameter)=0]"
		[global::Android.Runtime.Register ("crclt_off", "()V", "GetCrclt_offHandler")]
		public virtual unsafe void Crclt_off ()
		{
			if (id_crclt_off == IntPtr.Zero)
				id_crclt_off = JNIEnv.GetMethodID (class_ref, "crclt_off", "()V");

			// Both branches call the Java method with no arguments, so no argument buffer is
			// built.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_crclt_off);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "crclt_off", "()V"));
		}

		/// <summary>
		/// Cached delegate for crclt_on.
		/// </summary>
		static Delegate? cb_crclt_on;
#pragma warning disable 0169
		static Delegate GetCrclt_onHandler ()
		{
			if (cb_crclt_on == null)
				cb_crclt_on = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Crclt_on);
			return cb_crclt_on;
		}

		static void n_Crclt_on (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Crclt_on ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for crclt_on, signature "()V".
		/// </summary>
		static IntPtr id_crclt_on;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='crclt_on' and count(parameter)=0]"
		[global::Android.Runtime.Register ("crclt_on", "()V", "GetCrclt_onHandler")]
		public virtual unsafe void Crclt_on ()
		{
			if (id_crclt_on == IntPtr.Zero)
				id_crclt_on = JNIEnv.GetMethodID (class_ref, "crclt_on", "()V");

			// The Java call does not change any managed state here; what it does to fields such as
			// CrcltMode is up to the Java method, and later reads of those properties fetch the
			// current values.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_crclt_on);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "crclt_on", "()V"));
		}

		/// <summary>
		/// Cached delegate for the Java method delete, which returns an int.
		/// </summary>
		static Delegate? cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Entry for Java calls to delete; the int result passes back by value.
		/// </summary>
		static int n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Delete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delete only calls the Java method delete and returns its int; it does nothing to this
		/// peer's Handle, and releasing the peer is the job of Dispose.
		/// </summary>
		static IntPtr id_delete;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='delete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("delete", "()I", "GetDeleteHandler")]
		public virtual unsafe int Delete ()
		{
			if (id_delete == IntPtr.Zero)
				id_delete = JNIEnv.GetMethodID (class_ref, "delete", "()I");

			// The int comes straight from CallIntMethod with no reference handling.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_delete);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "()I"));
		}

		/// <summary>
		/// Cached delegate for do_update, which takes one boolean.
		/// </summary>
		static Delegate? cb_do_update_Z;
#pragma warning disable 0169
		static Delegate GetDo_update_ZHandler ()
		{
			// _JniMarshal_PPZ_V: environment, this, one boolean argument, void result.
			if (cb_do_update_Z == null)
				cb_do_update_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Do_update_Z);
			return cb_do_update_Z;
		}

		/// <summary>
		/// The boolean arrives by value and passes straight to the managed Do_update.
		/// </summary>
		static void n_Do_update_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Do_update (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for do_update, signature "(Z)V".
		/// </summary>
		static IntPtr id_do_update_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='do_update' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("do_update", "(Z)V", "GetDo_update_ZHandler")]
		public virtual unsafe void Do_update (bool p0)
		{
			if (id_do_update_Z == IntPtr.Zero)
				id_do_update_Z = JNIEnv.GetMethodID (class_ref, "do_update", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(bool) passes p0 as a JNI boolean; no reference is involved, so there is no
			// try/finally.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_do_update_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "do_update", "(Z)V"), __args);
		}

		/// <summary>
		/// Cached delegate for download_enable, a boolean result with no arguments.
		/// </summary>
		static Delegate? cb_download_enable;
#pragma warning disable 0169
		static Delegate GetDownload_enableHandler ()
		{
			if (cb_download_enable == null)
				cb_download_enable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Download_enable);
			return cb_download_enable;
		}

		static bool n_Download_enable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Download_enable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for download_enable, signature "()Z".
		/// </summary>
		static IntPtr id_download_enable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='download_enable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("download_enable", "()Z", "GetDownload_enableHandler")]
		public virtual unsafe bool Download_enable ()
		{
			if (id_download_enable == IntPtr.Zero)
				id_download_enable = JNIEnv.GetMethodID (class_ref, "download_enable", "()Z");

			// A method call into Java, distinct from the EnableDownloadMode property, which reads
			// a field without running any Java method.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_download_enable);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "download_enable", "()Z"));
		}

		/// <summary>
		/// Cached delegate for download_inprogress.
		/// </summary>
		static Delegate? cb_download_inprogress;
#pragma warning disable 0169
		static Delegate GetDownload_inprogressHandler ()
		{
			if (cb_download_inprogress == null)
				cb_download_inprogress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Download_inprogress);
			return cb_download_inprogress;
		}

		static bool n_Download_inprogress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Download_inprogress ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for download_inprogress, signature "()Z".
		/// </summary>
		static IntPtr id_download_inprogress;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='download_inprogress' and count(parameter)=0]"
		[global::Android.Runtime.Register ("download_inprogress", "()Z", "GetDownload_inprogressHandler")]
		public virtual unsafe bool Download_inprogress ()
		{
			if (id_download_inprogress == IntPtr.Zero)
				id_download_inprogress = JNIEnv.GetMethodID (class_ref, "download_inprogress", "()Z");

			// Returns the Java method's boolean; the DownloadInprogressNb field is a separate int
			// and is not read here.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_download_inprogress);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "download_inprogress", "()Z"));
		}

		/// <summary>
		/// Cached delegate for end_reception.
		/// </summary>
		static Delegate? cb_end_reception;
#pragma warning disable 0169
		static Delegate GetEnd_receptionHandler ()
		{
			if (cb_end_reception == null)
				cb_end_reception = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_End_reception);
			return cb_end_reception;
		}

		static void n_End_reception (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.End_reception ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for end_reception, signature "()V".
		/// </summary>
		static IntPtr id_end_reception;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='end_reception' and count(parameter)=0]"
		[global::Android.Runtime.Register ("end_reception", "()V", "GetEnd_receptionHandler")]
		public virtual unsafe void End_reception ()
		{
			if (id_end_reception == IntPtr.Zero)
				id_end_reception = JNIEnv.GetMethodID (class_ref, "end_reception", "()V");

			// A void call with no arguments; any effect shows only in Java state that later
			// property reads or method calls observe.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_end_reception);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "end_reception", "()V"));
		}

		/// <summary>
		/// Cached delegate for file_download_start.
		/// </summary>
		static Delegate? cb_file_download_start;
#pragma warning disable 0169
		static Delegate GetFile_download_startHandler ()
		{
			if (cb_file_download_start == null)
				cb_file_download_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_File_download_start);
			return cb_file_download_start;
		}

		static void n_File_download_start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.File_download_start ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for file_download_start, signature "()V".
		/// </summary>
		static IntPtr id_file_download_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='file_download_start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("file_download_start", "()V", "GetFile_download_startHandler")]
		public virtual unsafe void File_download_start ()
		{
			if (id_file_download_start == IntPtr.Zero)
				id_file_download_start = JNIEnv.GetMethodID (class_ref, "file_download_start", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_file_download_start);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "file_download_start", "()V"));
		}

		/// <summary>
		/// Cached delegate for get_address_diff, a string result with no arguments.
		/// </summary>
		static Delegate? cb_get_address_diff;
#pragma warning disable 0169
		static Delegate GetGet_address_diffHandler ()
		{
			if (cb_get_address_diff == null)
				cb_get_address_diff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_address_diff);
			return cb_get_address_diff;
		}

		static IntPtr n_Get_address_diff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is converted by NewString into a new Java string reference for
			// the Java caller.
			return JNIEnv.NewString (__this.Get_address_diff ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_address_diff, signature "()Ljava/lang/String;".
		/// </summary>
		static IntPtr id_get_address_diff;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_address_diff' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_address_diff", "()Ljava/lang/String;", "GetGet_address_diffHandler")]
		public virtual unsafe string? Get_address_diff ()
		{
			if (id_get_address_diff == IntPtr.Zero)
				id_get_address_diff = JNIEnv.GetMethodID (class_ref, "get_address_diff", "()Ljava/lang/String;");

			// The result is declared string? and carries no null-forgiving mark, so callers should
			// expect null when the Java method returns null.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_address_diff), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_address_diff", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for get_crclt_mode.
		/// </summary>
		static Delegate? cb_get_crclt_mode;
#pragma warning disable 0169
		static Delegate GetGet_crclt_modeHandler ()
		{
			if (cb_get_crclt_mode == null)
				cb_get_crclt_mode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Get_crclt_mode);
			return cb_get_crclt_mode;
		}

		static bool n_Get_crclt_mode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_crclt_mode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_crclt_mode, signature "()Z".
		/// </summary>
		static IntPtr id_get_crclt_mode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_crclt_mode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_crclt_mode", "()Z", "GetGet_crclt_modeHandler")]
		public virtual unsafe bool Get_crclt_mode ()
		{
			if (id_get_crclt_mode == IntPtr.Zero)
				id_get_crclt_mode = JNIEnv.GetMethodID (class_ref, "get_crclt_mode", "()Z");

			// Runs the Java method, unlike the CrcltMode property, which reads the crclt_mode
			// field directly.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_get_crclt_mode);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_crclt_mode", "()Z"));
		}

		/// <summary>
		/// Cached delegate for get_debug_mode, an int result.
		/// </summary>
		static Delegate? cb_get_debug_mode;
#pragma warning disable 0169
		static Delegate GetGet_debug_modeHandler ()
		{
			if (cb_get_debug_mode == null)
				cb_get_debug_mode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_debug_mode);
			return cb_get_debug_mode;
		}

		static int n_Get_debug_mode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_debug_mode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_debug_mode, signature "()I".
		/// </summary>
		static IntPtr id_get_debug_mode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_debug_mode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_debug_mode", "()I", "GetGet_debug_modeHandler")]
		public virtual unsafe int Get_debug_mode ()
		{
			if (id_get_debug_mode == IntPtr.Zero)
				id_get_debug_mode = JNIEnv.GetMethodID (class_ref, "get_debug_mode", "()I");

			// A Java method call; the DebugMode property reads the debug_mode field without
			// calling it.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_debug_mode);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_debug_mode", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_download_directory, which takes a string and returns nothing.
		/// </summary>
		static Delegate? cb_get_download_directory_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGet_download_directory_Ljava_lang_String_Handler ()
		{
			if (cb_get_download_directory_Ljava_lang_String_ == null)
				cb_get_download_directory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Get_download_directory_Ljava_lang_String_);
			return cb_get_download_directory_Ljava_lang_String_;
		}

		static void n_Get_download_directory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string argument arrives owned by the Java caller, hence DoNotTransfer.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Get_download_directory (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_download_directory, signature "(Ljava/lang/String;)V": despite the
		/// get_ prefix the method takes a string and returns nothing.
		/// </summary>
		static IntPtr id_get_download_directory_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_download_directory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("get_download_directory", "(Ljava/lang/String;)V", "GetGet_download_directory_Ljava_lang_String_Handler")]
		public virtual unsafe void Get_download_directory (string? p0)
		{
			if (id_get_download_directory_Ljava_lang_String_ == IntPtr.Zero)
				id_get_download_directory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get_download_directory", "(Ljava/lang/String;)V");
			// The local reference for p0 is deleted in finally whether or not the Java call
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_get_download_directory_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_download_directory", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for get_modif_cause.
		/// </summary>
		static Delegate? cb_get_modif_cause;
#pragma warning disable 0169
		static Delegate GetGet_modif_causeHandler ()
		{
			if (cb_get_modif_cause == null)
				cb_get_modif_cause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_modif_cause);
			return cb_get_modif_cause;
		}

		static int n_Get_modif_cause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_modif_cause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_modif_cause, signature "()I".
		/// </summary>
		static IntPtr id_get_modif_cause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_modif_cause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_modif_cause", "()I", "GetGet_modif_causeHandler")]
		public virtual unsafe int Get_modif_cause ()
		{
			if (id_get_modif_cause == IntPtr.Zero)
				id_get_modif_cause = JNIEnv.GetMethodID (class_ref, "get_modif_cause", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_modif_cause);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_modif_cause", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_msg_error.
		/// </summary>
		static Delegate? cb_get_msg_error;
#pragma warning disable 0169
		static Delegate GetGet_msg_errorHandler ()
		{
			if (cb_get_msg_error == null)
				cb_get_msg_error = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_msg_error);
			return cb_get_msg_error;
		}

		static IntPtr n_Get_msg_error (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Get_msg_error ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_msg_error, signature "()Ljava/lang/String;".
		/// </summary>
		static IntPtr id_get_msg_error;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_msg_error' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_msg_error", "()Ljava/lang/String;", "GetGet_msg_errorHandler")]
		public virtual unsafe string? Get_msg_error ()
		{
			if (id_get_msg_error == IntPtr.Zero)
				id_get_msg_error = JNIEnv.GetMethodID (class_ref, "get_msg_error", "()Ljava/lang/String;");

			// GetString with TransferLocalRef copies the Java string and releases the reference
			// CallObjectMethod returned.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_get_msg_error), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_msg_error", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for get_nb_pages_max.
		/// </summary>
		static Delegate? cb_get_nb_pages_max;
#pragma warning disable 0169
		static Delegate GetGet_nb_pages_maxHandler ()
		{
			if (cb_get_nb_pages_max == null)
				cb_get_nb_pages_max = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_nb_pages_max);
			return cb_get_nb_pages_max;
		}

		static int n_Get_nb_pages_max (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_nb_pages_max ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_nb_pages_max, signature "()I".
		/// </summary>
		static IntPtr id_get_nb_pages_max;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_nb_pages_max' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_nb_pages_max", "()I", "GetGet_nb_pages_maxHandler")]
		public virtual unsafe int Get_nb_pages_max ()
		{
			if (id_get_nb_pages_max == IntPtr.Zero)
				id_get_nb_pages_max = JNIEnv.GetMethodID (class_ref, "get_nb_pages_max", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_nb_pages_max);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_nb_pages_max", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_num_port.
		/// </summary>
		static Delegate? cb_get_num_port;
#pragma warning disable 0169
		static Delegate GetGet_num_portHandler ()
		{
			if (cb_get_num_port == null)
				cb_get_num_port = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_num_port);
			return cb_get_num_port;
		}

		static int n_Get_num_port (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_num_port ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_num_port, signature "()I".
		/// </summary>
		static IntPtr id_get_num_port;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_num_port' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_num_port", "()I", "GetGet_num_portHandler")]
		public virtual unsafe int Get_num_port ()
		{
			if (id_get_num_port == IntPtr.Zero)
				id_get_num_port = JNIEnv.GetMethodID (class_ref, "get_num_port", "()I");

			// A Java method call; the NumPort property reads the num_port field directly instead.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_num_port);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_num_port", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_num_service_name, byte array in and int out.
		/// </summary>
		static Delegate? cb_get_num_service_name_arrayB;
#pragma warning disable 0169
		static Delegate GetGet_num_service_name_arrayBHandler ()
		{
			if (cb_get_num_service_name_arrayB == null)
				cb_get_num_service_name_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Get_num_service_name_arrayB);
			return cb_get_num_service_name_arrayB;
		}

		static int n_Get_num_service_name_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override receives a managed copy of the array; the copy is written back to the
			// Java array afterwards.
			var __ret = __this.Get_num_service_name (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_num_service_name, signature "([B)I".
		/// </summary>
		static IntPtr id_get_num_service_name_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_num_service_name' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("get_num_service_name", "([B)I", "GetGet_num_service_name_arrayBHandler")]
		public virtual unsafe int Get_num_service_name (byte[]? p0)
		{
			if (id_get_num_service_name_arrayB == IntPtr.Zero)
				id_get_num_service_name_arrayB = JNIEnv.GetMethodID (class_ref, "get_num_service_name", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_get_num_service_name_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_num_service_name", "([B)I"), __args);
				return __ret;
			} finally {
				// Copy-back into p0 happens before the delete, and only when p0 is not null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for get_number_objects.
		/// </summary>
		static Delegate? cb_get_number_objects;
#pragma warning disable 0169
		static Delegate GetGet_number_objectsHandler ()
		{
			if (cb_get_number_objects == null)
				cb_get_number_objects = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_number_objects);
			return cb_get_number_objects;
		}

		static int n_Get_number_objects (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_number_objects ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_number_objects, signature "()I".
		/// </summary>
		static IntPtr id_get_number_objects;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_number_objects' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_number_objects", "()I", "GetGet_number_objectsHandler")]
		public virtual unsafe int Get_number_objects ()
		{
			if (id_get_number_objects == IntPtr.Zero)
				id_get_number_objects = JNIEnv.GetMethodID (class_ref, "get_number_objects", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_number_objects);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_number_objects", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_quota.
		/// </summary>
		static Delegate? cb_get_quota;
#pragma warning disable 0169
		static Delegate GetGet_quotaHandler ()
		{
			if (cb_get_quota == null)
				cb_get_quota = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_quota);
			return cb_get_quota;
		}

		static int n_Get_quota (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_quota ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_quota, signature "()I".
		/// </summary>
		static IntPtr id_get_quota;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_quota' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_quota", "()I", "GetGet_quotaHandler")]
		public virtual unsafe int Get_quota ()
		{
			if (id_get_quota == IntPtr.Zero)
				id_get_quota = JNIEnv.GetMethodID (class_ref, "get_quota", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_quota);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_quota", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_send_id.
		/// </summary>
		static Delegate? cb_get_send_id;
#pragma warning disable 0169
		static Delegate GetGet_send_idHandler ()
		{
			if (cb_get_send_id == null)
				cb_get_send_id = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_send_id);
			return cb_get_send_id;
		}

		static int n_Get_send_id (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_send_id ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_send_id, signature "()I".
		/// </summary>
		static IntPtr id_get_send_id;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_send_id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_send_id", "()I", "GetGet_send_idHandler")]
		public virtual unsafe int Get_send_id ()
		{
			if (id_get_send_id == IntPtr.Zero)
				id_get_send_id = JNIEnv.GetMethodID (class_ref, "get_send_id", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_send_id);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_send_id", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_tt_number_objects.
		/// </summary>
		static Delegate? cb_get_tt_number_objects;
#pragma warning disable 0169
		static Delegate GetGet_tt_number_objectsHandler ()
		{
			if (cb_get_tt_number_objects == null)
				cb_get_tt_number_objects = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_tt_number_objects);
			return cb_get_tt_number_objects;
		}

		static int n_Get_tt_number_objects (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_tt_number_objects ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_tt_number_objects, signature "()I"; a separate Java method from
		/// get_number_objects.
		/// </summary>
		static IntPtr id_get_tt_number_objects;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_tt_number_objects' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_tt_number_objects", "()I", "GetGet_tt_number_objectsHandler")]
		public virtual unsafe int Get_tt_number_objects ()
		{
			if (id_get_tt_number_objects == IntPtr.Zero)
				id_get_tt_number_objects = JNIEnv.GetMethodID (class_ref, "get_tt_number_objects", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_tt_number_objects);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_tt_number_objects", "()I"));
		}

		/// <summary>
		/// Cached delegate for get_user_id.
		/// </summary>
		static Delegate? cb_get_user_id;
#pragma warning disable 0169
		static Delegate GetGet_user_idHandler ()
		{
			if (cb_get_user_id == null)
				cb_get_user_id = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Get_user_id);
			return cb_get_user_id;
		}

		static int n_Get_user_id (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get_user_id ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for get_user_id, signature "()I".
		/// </summary>
		static IntPtr id_get_user_id;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='get_user_id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get_user_id", "()I", "GetGet_user_idHandler")]
		public virtual unsafe int Get_user_id ()
		{
			if (id_get_user_id == IntPtr.Zero)
				id_get_user_id = JNIEnv.GetMethodID (class_ref, "get_user_id", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_get_user_id);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get_user_id", "()I"));
		}

		/// <summary>
		/// Cached delegate for init_reception.
		/// </summary>
		static Delegate? cb_init_reception;
#pragma warning disable 0169
		static Delegate GetInit_receptionHandler ()
		{
			if (cb_init_reception == null)
				cb_init_reception = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Init_reception);
			return cb_init_reception;
		}

		static bool n_Init_reception (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Init_reception ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for init_reception, signature "()Z".
		/// </summary>
		static IntPtr id_init_reception;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='init_reception' and count(parameter)=0]"
		[global::Android.Runtime.Register ("init_reception", "()Z", "GetInit_receptionHandler")]
		public virtual unsafe bool Init_reception ()
		{
			if (id_init_reception == IntPtr.Zero)
				id_init_reception = JNIEnv.GetMethodID (class_ref, "init_reception", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_init_reception);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init_reception", "()Z"));
		}

		/// <summary>
		/// Cached delegate for init_serv_ident, string in and int out.
		/// </summary>
		static Delegate? cb_init_serv_ident_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInit_serv_ident_Ljava_lang_String_Handler ()
		{
			if (cb_init_serv_ident_Ljava_lang_String_ == null)
				cb_init_serv_ident_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Init_serv_ident_Ljava_lang_String_);
			return cb_init_serv_ident_Ljava_lang_String_;
		}

		static int n_Init_serv_ident_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Init_serv_ident (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for init_serv_ident, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_init_serv_ident_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='init_serv_ident' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("init_serv_ident", "(Ljava/lang/String;)I", "GetInit_serv_ident_Ljava_lang_String_Handler")]
		public virtual unsafe int Init_serv_ident (string? p0)
		{
			if (id_init_serv_ident_Ljava_lang_String_ == IntPtr.Zero)
				id_init_serv_ident_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "init_serv_ident", "(Ljava/lang/String;)I");
			// A string argument needs no copy-back; only its local reference is deleted after the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_init_serv_ident_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init_serv_ident", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for init_site_name.
		/// </summary>
		static Delegate? cb_init_site_name_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInit_site_name_Ljava_lang_String_Handler ()
		{
			if (cb_init_site_name_Ljava_lang_String_ == null)
				cb_init_site_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Init_site_name_Ljava_lang_String_);
			return cb_init_site_name_Ljava_lang_String_;
		}

		static int n_Init_site_name_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Init_site_name (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for init_site_name, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_init_site_name_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='init_site_name' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("init_site_name", "(Ljava/lang/String;)I", "GetInit_site_name_Ljava_lang_String_Handler")]
		public virtual unsafe int Init_site_name (string? p0)
		{
			if (id_init_site_name_Ljava_lang_String_ == IntPtr.Zero)
				id_init_site_name_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "init_site_name", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_init_site_name_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init_site_name", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the static Java method isRunning, found with GetStaticMethodID because a
		/// static method has no instance.
		/// </summary>
		static IntPtr id_isRunning_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='isRunning' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isRunning", "(I)Z", "")]
		public static unsafe bool IsRunning (int p0)
		{
			// The handler name in Register is empty, and there is no n_ callback: a static method
			// cannot be overridden, so a Java call never needs to reach managed code here.
			if (id_isRunning_I == IntPtr.Zero)
				id_isRunning_I = JNIEnv.GetStaticMethodID (class_ref, "isRunning", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallStaticBooleanMethod calls on class_ref with no instance and no virtual dispatch,
			// so the GetType() test used elsewhere does not apply.
			bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_isRunning_I, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for is_extern_update.
		/// </summary>
		static Delegate? cb_is_extern_update;
#pragma warning disable 0169
		static Delegate GetIs_extern_updateHandler ()
		{
			if (cb_is_extern_update == null)
				cb_is_extern_update = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Is_extern_update);
			return cb_is_extern_update;
		}

		static bool n_Is_extern_update (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Is_extern_update ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for is_extern_update, signature "()Z".
		/// </summary>
		static IntPtr id_is_extern_update;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='is_extern_update' and count(parameter)=0]"
		[global::Android.Runtime.Register ("is_extern_update", "()Z", "GetIs_extern_updateHandler")]
		public virtual unsafe bool Is_extern_update ()
		{
			if (id_is_extern_update == IntPtr.Zero)
				id_is_extern_update = JNIEnv.GetMethodID (class_ref, "is_extern_update", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_is_extern_update);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "is_extern_update", "()Z"));
		}

		/// <summary>
		/// Cached delegate for is_update_object_removed.
		/// </summary>
		static Delegate? cb_is_update_object_removed;
#pragma warning disable 0169
		static Delegate GetIs_update_object_removedHandler ()
		{
			if (cb_is_update_object_removed == null)
				cb_is_update_object_removed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Is_update_object_removed);
			return cb_is_update_object_removed;
		}

		static bool n_Is_update_object_removed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Is_update_object_removed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for is_update_object_removed, signature "()Z".
		/// </summary>
		static IntPtr id_is_update_object_removed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='is_update_object_removed' and count(parameter)=0]"
		[global::Android.Runtime.Register ("is_update_object_removed", "()Z", "GetIs_update_object_removedHandler")]
		public virtual unsafe bool Is_update_object_removed ()
		{
			if (id_is_update_object_removed == IntPtr.Zero)
				id_is_update_object_removed = JNIEnv.GetMethodID (class_ref, "is_update_object_removed", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_is_update_object_removed);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "is_update_object_removed", "()Z"));
		}

		/// <summary>
		/// Cached delegate for is_update_requested.
		/// </summary>
		static Delegate? cb_is_update_requested;
#pragma warning disable 0169
		static Delegate GetIs_update_requestedHandler ()
		{
			if (cb_is_update_requested == null)
				cb_is_update_requested = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Is_update_requested);
			return cb_is_update_requested;
		}

		static bool n_Is_update_requested (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Is_update_requested ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for is_update_requested, signature "()Z".
		/// </summary>
		static IntPtr id_is_update_requested;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='is_update_requested' and count(parameter)=0]"
		[global::Android.Runtime.Register ("is_update_requested", "()Z", "GetIs_update_requestedHandler")]
		public virtual unsafe bool Is_update_requested ()
		{
			if (id_is_update_requested == IntPtr.Zero)
				id_is_update_requested = JNIEnv.GetMethodID (class_ref, "is_update_requested", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_is_update_requested);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "is_update_requested", "()Z"));
		}

		/// <summary>
		/// Cached delegate for isfile_downloaded.
		/// </summary>
		static Delegate? cb_isfile_downloaded;
#pragma warning disable 0169
		static Delegate GetIsfile_downloadedHandler ()
		{
			if (cb_isfile_downloaded == null)
				cb_isfile_downloaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Isfile_downloaded);
			return cb_isfile_downloaded;
		}

		static bool n_Isfile_downloaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Isfile_downloaded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for isfile_downloaded, signature "()Z".
		/// </summary>
		static IntPtr id_isfile_downloaded;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='isfile_downloaded' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isfile_downloaded", "()Z", "GetIsfile_downloadedHandler")]
		public virtual unsafe bool Isfile_downloaded ()
		{
			if (id_isfile_downloaded == IntPtr.Zero)
				id_isfile_downloaded = JNIEnv.GetMethodID (class_ref, "isfile_downloaded", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_isfile_downloaded);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isfile_downloaded", "()Z"));
		}

		/// <summary>
		/// Cached delegate for itoa, which takes an int and a byte array and returns a byte array.
		/// </summary>
		static Delegate? cb_itoa_IarrayB;
#pragma warning disable 0169
		static Delegate GetItoa_IarrayBHandler ()
		{
			if (cb_itoa_IarrayB == null)
				cb_itoa_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_Itoa_IarrayB);
			return cb_itoa_IarrayB;
		}

		static IntPtr n_Itoa_IarrayB (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Two arrays are in play: the result is a new Java array made from the managed return
			// value, while the argument array is written back after the override runs.
			var __ret = JNIEnv.NewArray (__this.Itoa (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for itoa, signature "(I[B)[B"; a different Java method from _itoa, which
		/// returns void.
		/// </summary>
		static IntPtr id_itoa_IarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='itoa' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("itoa", "(I[B)[B", "GetItoa_IarrayBHandler")]
		public virtual unsafe byte[]? Itoa (int p0, byte[]? p1)
		{
			if (id_itoa_IarrayB == IntPtr.Zero)
				id_itoa_IarrayB = JNIEnv.GetMethodID (class_ref, "itoa", "(I[B)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				// Argument order follows "(I[B)[B": p0 first, then the array handle.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				byte[]? __ret;
				if (GetType () == ThresholdType)
					__ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_itoa_IarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					__ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "itoa", "(I[B)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __ret;
			} finally {
				// The returned array and p1 are separate: p1 receives the Java method's in-place
				// changes, and the result is a fresh managed copy of whatever array Java returned.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Cached delegate for load, string in and int out.
		/// </summary>
		static Delegate? cb_load_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoad_Ljava_lang_String_Handler ()
		{
			if (cb_load_Ljava_lang_String_ == null)
				cb_load_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Load_Ljava_lang_String_);
			return cb_load_Ljava_lang_String_;
		}

		static int n_Load_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Load (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for load, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_load_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='load' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("load", "(Ljava/lang/String;)I", "GetLoad_Ljava_lang_String_Handler")]
		public virtual unsafe int Load (string? p0)
		{
			if (id_load_Ljava_lang_String_ == IntPtr.Zero)
				id_load_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "load", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_load_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "load", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for p_receive_thread, whose argument is another service_diffusion.
		/// </summary>
		static Delegate? cb_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_;
#pragma warning disable 0169
		static Delegate GetP_receive_thread_Lcom_torvodor_whisplib_service_diffusion_Handler ()
		{
			if (cb_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_ == null)
				cb_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_P_receive_thread_Lcom_torvodor_whisplib_service_diffusion_);
			return cb_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_;
		}

		static int n_P_receive_thread_Lcom_torvodor_whisplib_service_diffusion_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped as a Service_diffusion peer without taking its reference; it
			// may or may not be the same object as __this.
			global::Com.Torvodor.Whisplib.Service_diffusion? p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.P_receive_thread (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for p_receive_thread; the JNI signature names the class in the Java spelling
		/// service_diffusion, while the managed type is Service_diffusion.
		/// </summary>
		static IntPtr id_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='p_receive_thread' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.service_diffusion']]"
		[global::Android.Runtime.Register ("p_receive_thread", "(Lcom/torvodor/whisplib/service_diffusion;)I", "GetP_receive_thread_Lcom_torvodor_whisplib_service_diffusion_Handler")]
		public virtual unsafe int P_receive_thread (global::Com.Torvodor.Whisplib.Service_diffusion? p0)
		{
			if (id_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_ == IntPtr.Zero)
				id_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_ = JNIEnv.GetMethodID (class_ref, "p_receive_thread", "(Lcom/torvodor/whisplib/service_diffusion;)I");
			JValue* __args = stackalloc JValue [1];
			// The peer is passed by handle without a new local reference, and GC.KeepAlive after
			// the call keeps p0 from being collected while Java uses that handle.
			__args [0] = new JValue (p0);
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_p_receive_thread_Lcom_torvodor_whisplib_service_diffusion_, __args);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "p_receive_thread", "(Lcom/torvodor/whisplib/service_diffusion;)I"), __args);
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for put_address_diff.
		/// </summary>
		static Delegate? cb_put_address_diff_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPut_address_diff_Ljava_lang_String_Handler ()
		{
			if (cb_put_address_diff_Ljava_lang_String_ == null)
				cb_put_address_diff_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Put_address_diff_Ljava_lang_String_);
			return cb_put_address_diff_Ljava_lang_String_;
		}

		static int n_Put_address_diff_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Put_address_diff (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_address_diff, signature "(Ljava/lang/String;)I"; unlike the
		/// AddressDiff setter it runs a Java method and returns an int.
		/// </summary>
		static IntPtr id_put_address_diff_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_address_diff' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("put_address_diff", "(Ljava/lang/String;)I", "GetPut_address_diff_Ljava_lang_String_Handler")]
		public virtual unsafe int Put_address_diff (string? p0)
		{
			if (id_put_address_diff_Ljava_lang_String_ == IntPtr.Zero)
				id_put_address_diff_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "put_address_diff", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_put_address_diff_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_address_diff", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for put_debug_mode, one int in, nothing out.
		/// </summary>
		static Delegate? cb_put_debug_mode_I;
#pragma warning disable 0169
		static Delegate GetPut_debug_mode_IHandler ()
		{
			if (cb_put_debug_mode_I == null)
				cb_put_debug_mode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Put_debug_mode_I);
			return cb_put_debug_mode_I;
		}

		static void n_Put_debug_mode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Put_debug_mode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_debug_mode, signature "(I)V".
		/// </summary>
		static IntPtr id_put_debug_mode_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_debug_mode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("put_debug_mode", "(I)V", "GetPut_debug_mode_IHandler")]
		public virtual unsafe void Put_debug_mode (int p0)
		{
			if (id_put_debug_mode_I == IntPtr.Zero)
				id_put_debug_mode_I = JNIEnv.GetMethodID (class_ref, "put_debug_mode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// An int argument goes by value, so no reference cleanup follows.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_put_debug_mode_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_debug_mode", "(I)V"), __args);
		}

		/// <summary>
		/// Cached delegate for put_download_directory.
		/// </summary>
		static Delegate? cb_put_download_directory_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPut_download_directory_Ljava_lang_String_Handler ()
		{
			if (cb_put_download_directory_Ljava_lang_String_ == null)
				cb_put_download_directory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Put_download_directory_Ljava_lang_String_);
			return cb_put_download_directory_Ljava_lang_String_;
		}

		static void n_Put_download_directory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Put_download_directory (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_download_directory, signature "(Ljava/lang/String;)V".
		/// </summary>
		static IntPtr id_put_download_directory_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_download_directory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("put_download_directory", "(Ljava/lang/String;)V", "GetPut_download_directory_Ljava_lang_String_Handler")]
		public virtual unsafe void Put_download_directory (string? p0)
		{
			if (id_put_download_directory_Ljava_lang_String_ == IntPtr.Zero)
				id_put_download_directory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "put_download_directory", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_put_download_directory_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_download_directory", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for put_msg_error.
		/// </summary>
		static Delegate? cb_put_msg_error_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPut_msg_error_Ljava_lang_String_Handler ()
		{
			if (cb_put_msg_error_Ljava_lang_String_ == null)
				cb_put_msg_error_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Put_msg_error_Ljava_lang_String_);
			return cb_put_msg_error_Ljava_lang_String_;
		}

		static void n_Put_msg_error_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Put_msg_error (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_msg_error, signature "(Ljava/lang/String;)V".
		/// </summary>
		static IntPtr id_put_msg_error_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_msg_error' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("put_msg_error", "(Ljava/lang/String;)V", "GetPut_msg_error_Ljava_lang_String_Handler")]
		public virtual unsafe void Put_msg_error (string? p0)
		{
			if (id_put_msg_error_Ljava_lang_String_ == IntPtr.Zero)
				id_put_msg_error_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "put_msg_error", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_put_msg_error_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_msg_error", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for put_num_port, int in and int out.
		/// </summary>
		static Delegate? cb_put_num_port_I;
#pragma warning disable 0169
		static Delegate GetPut_num_port_IHandler ()
		{
			if (cb_put_num_port_I == null)
				cb_put_num_port_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Put_num_port_I);
			return cb_put_num_port_I;
		}

		static int n_Put_num_port_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Put_num_port (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_num_port, signature "(I)I"; the int result comes from the Java method,
		/// while writing the NumPort property returns nothing.
		/// </summary>
		static IntPtr id_put_num_port_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_num_port' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("put_num_port", "(I)I", "GetPut_num_port_IHandler")]
		public virtual unsafe int Put_num_port (int p0)
		{
			if (id_put_num_port_I == IntPtr.Zero)
				id_put_num_port_I = JNIEnv.GetMethodID (class_ref, "put_num_port", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_put_num_port_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_num_port", "(I)I"), __args);
		}

		/// <summary>
		/// Cached delegate for put_quota.
		/// </summary>
		static Delegate? cb_put_quota_I;
#pragma warning disable 0169
		static Delegate GetPut_quota_IHandler ()
		{
			if (cb_put_quota_I == null)
				cb_put_quota_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Put_quota_I);
			return cb_put_quota_I;
		}

		static int n_Put_quota_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Put_quota (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_quota, signature "(I)I".
		/// </summary>
		static IntPtr id_put_quota_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_quota' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("put_quota", "(I)I", "GetPut_quota_IHandler")]
		public virtual unsafe int Put_quota (int p0)
		{
			if (id_put_quota_I == IntPtr.Zero)
				id_put_quota_I = JNIEnv.GetMethodID (class_ref, "put_quota", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_put_quota_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_quota", "(I)I"), __args);
		}

		/// <summary>
		/// Cached delegate for put_send_id.
		/// </summary>
		static Delegate? cb_put_send_id_I;
#pragma warning disable 0169
		static Delegate GetPut_send_id_IHandler ()
		{
			if (cb_put_send_id_I == null)
				cb_put_send_id_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Put_send_id_I);
			return cb_put_send_id_I;
		}

		static void n_Put_send_id_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Put_send_id (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_send_id, signature "(I)V".
		/// </summary>
		static IntPtr id_put_send_id_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_send_id' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("put_send_id", "(I)V", "GetPut_send_id_IHandler")]
		public virtual unsafe void Put_send_id (int p0)
		{
			if (id_put_send_id_I == IntPtr.Zero)
				id_put_send_id_I = JNIEnv.GetMethodID (class_ref, "put_send_id", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_put_send_id_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_send_id", "(I)V"), __args);
		}

		/// <summary>
		/// Cached delegate for put_url_diff, which takes a Connexion object.
		/// </summary>
		static Delegate? cb_put_url_diff_Lcom_torvodor_whisplib_Connexion_;
#pragma warning disable 0169
		static Delegate GetPut_url_diff_Lcom_torvodor_whisplib_Connexion_Handler ()
		{
			if (cb_put_url_diff_Lcom_torvodor_whisplib_Connexion_ == null)
				cb_put_url_diff_Lcom_torvodor_whisplib_Connexion_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Put_url_diff_Lcom_torvodor_whisplib_Connexion_);
			return cb_put_url_diff_Lcom_torvodor_whisplib_Connexion_;
		}

		static void n_Put_url_diff_Lcom_torvodor_whisplib_Connexion_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Connexion argument is wrapped without taking the caller's reference, as with the
			// DocumentToString callback.
			global::Com.Torvodor.Whisplib.Connexion? p0 = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Connexion> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Put_url_diff (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_url_diff, signature "(Lcom/torvodor/whisplib/Connexion;)V".
		/// </summary>
		static IntPtr id_put_url_diff_Lcom_torvodor_whisplib_Connexion_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_url_diff' and count(parameter)=1 and parameter[1][@type='com.torvodor.whisplib.Connexion']]"
		[global::Android.Runtime.Register ("put_url_diff", "(Lcom/torvodor/whisplib/Connexion;)V", "GetPut_url_diff_Lcom_torvodor_whisplib_Connexion_Handler")]
		public virtual unsafe void Put_url_diff (global::Com.Torvodor.Whisplib.Connexion? p0)
		{
			if (id_put_url_diff_Lcom_torvodor_whisplib_Connexion_ == IntPtr.Zero)
				id_put_url_diff_Lcom_torvodor_whisplib_Connexion_ = JNIEnv.GetMethodID (class_ref, "put_url_diff", "(Lcom/torvodor/whisplib/Connexion;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_put_url_diff_Lcom_torvodor_whisplib_Connexion_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_url_diff", "(Lcom/torvodor/whisplib/Connexion;)V"), __args);
			// Keeps p0 reachable until the Java call is done, because __args holds only its raw
			// handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for put_user_id.
		/// </summary>
		static Delegate? cb_put_user_id_I;
#pragma warning disable 0169
		static Delegate GetPut_user_id_IHandler ()
		{
			if (cb_put_user_id_I == null)
				cb_put_user_id_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Put_user_id_I);
			return cb_put_user_id_I;
		}

		static void n_Put_user_id_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Put_user_id (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for put_user_id, signature "(I)V".
		/// </summary>
		static IntPtr id_put_user_id_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='put_user_id' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("put_user_id", "(I)V", "GetPut_user_id_IHandler")]
		public virtual unsafe void Put_user_id (int p0)
		{
			if (id_put_user_id_I == IntPtr.Zero)
				id_put_user_id_I = JNIEnv.GetMethodID (class_ref, "put_user_id", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_put_user_id_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "put_user_id", "(I)V"), __args);
		}

		/// <summary>
		/// Cached delegate for reset_change_data.
		/// </summary>
		static Delegate? cb_reset_change_data;
#pragma warning disable 0169
		static Delegate GetReset_change_dataHandler ()
		{
			if (cb_reset_change_data == null)
				cb_reset_change_data = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset_change_data);
			return cb_reset_change_data;
		}

		static void n_Reset_change_data (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset_change_data ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for reset_change_data, signature "()V".
		/// </summary>
		static IntPtr id_reset_change_data;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='reset_change_data' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset_change_data", "()V", "GetReset_change_dataHandler")]
		public virtual unsafe void Reset_change_data ()
		{
			if (id_reset_change_data == IntPtr.Zero)
				id_reset_change_data = JNIEnv.GetMethodID (class_ref, "reset_change_data", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_reset_change_data);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset_change_data", "()V"));
		}

		/// <summary>
		/// Cached delegate for reset_extern_update.
		/// </summary>
		static Delegate? cb_reset_extern_update;
#pragma warning disable 0169
		static Delegate GetReset_extern_updateHandler ()
		{
			if (cb_reset_extern_update == null)
				cb_reset_extern_update = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset_extern_update);
			return cb_reset_extern_update;
		}

		static void n_Reset_extern_update (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset_extern_update ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for reset_extern_update, signature "()V".
		/// </summary>
		static IntPtr id_reset_extern_update;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='reset_extern_update' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset_extern_update", "()V", "GetReset_extern_updateHandler")]
		public virtual unsafe void Reset_extern_update ()
		{
			if (id_reset_extern_update == IntPtr.Zero)
				id_reset_extern_update = JNIEnv.GetMethodID (class_ref, "reset_extern_update", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_reset_extern_update);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset_extern_update", "()V"));
		}

		/// <summary>
		/// Cached delegate for reset_msg_error.
		/// </summary>
		static Delegate? cb_reset_msg_error;
#pragma warning disable 0169
		static Delegate GetReset_msg_errorHandler ()
		{
			if (cb_reset_msg_error == null)
				cb_reset_msg_error = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset_msg_error);
			return cb_reset_msg_error;
		}

		static void n_Reset_msg_error (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset_msg_error ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for reset_msg_error, signature "()V".
		/// </summary>
		static IntPtr id_reset_msg_error;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='reset_msg_error' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reset_msg_error", "()V", "GetReset_msg_errorHandler")]
		public virtual unsafe void Reset_msg_error ()
		{
			if (id_reset_msg_error == IntPtr.Zero)
				id_reset_msg_error = JNIEnv.GetMethodID (class_ref, "reset_msg_error", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_reset_msg_error);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset_msg_error", "()V"));
		}

		/// <summary>
		/// Cached delegate for resume_connection, an int result with no arguments.
		/// </summary>
		static Delegate? cb_resume_connection;
#pragma warning disable 0169
		static Delegate GetResume_connectionHandler ()
		{
			if (cb_resume_connection == null)
				cb_resume_connection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Resume_connection);
			return cb_resume_connection;
		}

		static int n_Resume_connection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Resume_connection ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for resume_connection, signature "()I".
		/// </summary>
		static IntPtr id_resume_connection;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='resume_connection' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resume_connection", "()I", "GetResume_connectionHandler")]
		public virtual unsafe int Resume_connection ()
		{
			if (id_resume_connection == IntPtr.Zero)
				id_resume_connection = JNIEnv.GetMethodID (class_ref, "resume_connection", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_resume_connection);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resume_connection", "()I"));
		}

		/// <summary>
		/// Cached delegate for run, the method behind the Java.Lang.IRunnable interface this class
		/// implements.
		/// </summary>
		static Delegate? cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		/// <summary>
		/// When a managed subclass overrides Run, its Java counterpart routes run, for example from
		/// a java.lang.Thread given this object, through here to that override.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for run, signature "()V".
		/// </summary>
		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");

			// An exact Service_diffusion runs the Java run virtually; a subclass calling base.Run
			// gets the Java base run through the nonvirtual branch, which avoids calling back into
			// its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_run);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
		}

		/// <summary>
		/// Cached delegate for save, string in and int out.
		/// </summary>
		static Delegate? cb_save_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSave_Ljava_lang_String_Handler ()
		{
			if (cb_save_Ljava_lang_String_ == null)
				cb_save_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Save_Ljava_lang_String_);
			return cb_save_Ljava_lang_String_;
		}

		static int n_Save_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Save (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for save, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_save_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='save' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("save", "(Ljava/lang/String;)I", "GetSave_Ljava_lang_String_Handler")]
		public virtual unsafe int Save (string? p0)
		{
			if (id_save_Ljava_lang_String_ == IntPtr.Zero)
				id_save_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "save", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_save_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "save", "(Ljava/lang/String;)I"), __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for set_change_data.
		/// </summary>
		static Delegate? cb_set_change_data;
#pragma warning disable 0169
		static Delegate GetSet_change_dataHandler ()
		{
			if (cb_set_change_data == null)
				cb_set_change_data = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Set_change_data);
			return cb_set_change_data;
		}

		static void n_Set_change_data (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_change_data ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for set_change_data, signature "()V"; it runs a Java method, unlike writing
		/// the Changes property.
		/// </summary>
		static IntPtr id_set_change_data;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='set_change_data' and count(parameter)=0]"
		[global::Android.Runtime.Register ("set_change_data", "()V", "GetSet_change_dataHandler")]
		public virtual unsafe void Set_change_data ()
		{
			if (id_set_change_data == IntPtr.Zero)
				id_set_change_data = JNIEnv.GetMethodID (class_ref, "set_change_data", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_change_data);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_change_data", "()V"));
		}

		/// <summary>
		/// Cached delegate for set_extern_update.
		/// </summary>
		static Delegate? cb_set_extern_update;
#pragma warning disable 0169
		static Delegate GetSet_extern_updateHandler ()
		{
			if (cb_set_extern_update == null)
				cb_set_extern_update = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Set_extern_update);
			return cb_set_extern_update;
		}

		static void n_Set_extern_update (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set_extern_update ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for set_extern_update, signature "()V".
		/// </summary>
		static IntPtr id_set_extern_update;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='set_extern_update' and count(parameter)=0]"
		[global::Android.Runtime.Register ("set_extern_update", "()V", "GetSet_extern_updateHandler")]
		public virtual unsafe void Set_extern_update ()
		{
			if (id_set_extern_update == IntPtr.Zero)
				id_set_extern_update = JNIEnv.GetMethodID (class_ref, "set_extern_update", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_extern_update);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_extern_update", "()V"));
		}

		/// <summary>
		/// Cached delegate for set_modif_cause, int in and int out.
		/// </summary>
		static Delegate? cb_set_modif_cause_I;
#pragma warning disable 0169
		static Delegate GetSet_modif_cause_IHandler ()
		{
			if (cb_set_modif_cause_I == null)
				cb_set_modif_cause_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Set_modif_cause_I);
			return cb_set_modif_cause_I;
		}

		static int n_Set_modif_cause_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Set_modif_cause (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for set_modif_cause, signature "(I)I".
		/// </summary>
		static IntPtr id_set_modif_cause_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='set_modif_cause' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("set_modif_cause", "(I)I", "GetSet_modif_cause_IHandler")]
		public virtual unsafe int Set_modif_cause (int p0)
		{
			if (id_set_modif_cause_I == IntPtr.Zero)
				id_set_modif_cause_I = JNIEnv.GetMethodID (class_ref, "set_modif_cause", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_set_modif_cause_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set_modif_cause", "(I)I"), __args);
		}

		/// <summary>
		/// Cached delegate for start_reception, boolean in and boolean out.
		/// </summary>
		static Delegate? cb_start_reception_Z;
#pragma warning disable 0169
		static Delegate GetStart_reception_ZHandler ()
		{
			if (cb_start_reception_Z == null)
				cb_start_reception_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_Start_reception_Z);
			return cb_start_reception_Z;
		}

		static bool n_Start_reception_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Start_reception (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for start_reception, signature "(Z)Z".
		/// </summary>
		static IntPtr id_start_reception_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='start_reception' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("start_reception", "(Z)Z", "GetStart_reception_ZHandler")]
		public virtual unsafe bool Start_reception (bool p0)
		{
			if (id_start_reception_Z == IntPtr.Zero)
				id_start_reception_Z = JNIEnv.GetMethodID (class_ref, "start_reception", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			// The boolean argument goes by value in a one-slot stack buffer; no cleanup is needed.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_start_reception_Z, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start_reception", "(Z)Z"), __args);
		}

		/// <summary>
		/// Cached delegate for stop_crclt.
		/// </summary>
		static Delegate? cb_stop_crclt;
#pragma warning disable 0169
		static Delegate GetStop_crcltHandler ()
		{
			if (cb_stop_crclt == null)
				cb_stop_crclt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Stop_crclt);
			return cb_stop_crclt;
		}

		static bool n_Stop_crclt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Stop_crclt ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for stop_crclt, signature "()Z".
		/// </summary>
		static IntPtr id_stop_crclt;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='stop_crclt' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop_crclt", "()Z", "GetStop_crcltHandler")]
		public virtual unsafe bool Stop_crclt ()
		{
			if (id_stop_crclt == IntPtr.Zero)
				id_stop_crclt = JNIEnv.GetMethodID (class_ref, "stop_crclt", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_stop_crclt);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop_crclt", "()Z"));
		}

		/// <summary>
		/// Cached delegate for stop_reception.
		/// </summary>
		static Delegate? cb_stop_reception;
#pragma warning disable 0169
		static Delegate GetStop_receptionHandler ()
		{
			if (cb_stop_reception == null)
				cb_stop_reception = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Stop_reception);
			return cb_stop_reception;
		}

		static bool n_Stop_reception (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Stop_reception ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for stop_reception, signature "()Z".
		/// </summary>
		static IntPtr id_stop_reception;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='stop_reception' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop_reception", "()Z", "GetStop_receptionHandler")]
		public virtual unsafe bool Stop_reception ()
		{
			if (id_stop_reception == IntPtr.Zero)
				id_stop_reception = JNIEnv.GetMethodID (class_ref, "stop_reception", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_stop_reception);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop_reception", "()Z"));
		}

		/// <summary>
		/// Cached delegate for strcmp, two byte arrays in and an int out.
		/// </summary>
		static Delegate? cb_strcmp_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetStrcmp_arrayBarrayBHandler ()
		{
			if (cb_strcmp_arrayBarrayB == null)
				cb_strcmp_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_Strcmp_arrayBarrayB);
			return cb_strcmp_arrayBarrayB;
		}

		static int n_Strcmp_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Both arrays are copied back after the override, p0 first and then p1, even though
			// only an int is returned.
			var __ret = __this.Strcmp (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for strcmp, signature "([B[B)I".
		/// </summary>
		static IntPtr id_strcmp_arrayBarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='strcmp' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("strcmp", "([B[B)I", "GetStrcmp_arrayBarrayBHandler")]
		public virtual unsafe int Strcmp (byte[]? p0, byte[]? p1)
		{
			if (id_strcmp_arrayBarrayB == IntPtr.Zero)
				id_strcmp_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "strcmp", "([B[B)I");
			// Each argument gets its own Java copy; with two arrays there are two local references
			// to release.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_strcmp_arrayBarrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "strcmp", "([B[B)I"), __args);
				return __ret;
			} finally {
				// Each array's copy-back and delete are guarded by its own null test, so one null
				// argument does not stop the other from being written back.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Cached delegate for strcpy, two byte arrays in and no result.
		/// </summary>
		static Delegate? cb_strcpy_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetStrcpy_arrayBarrayBHandler ()
		{
			if (cb_strcpy_arrayBarrayB == null)
				cb_strcpy_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Strcpy_arrayBarrayB);
			return cb_strcpy_arrayBarrayB;
		}

		static void n_Strcpy_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// With a void result, the copy-back of both arrays is how anything the override wrote
			// reaches the Java caller.
			__this.Strcpy (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for strcpy, signature "([B[B)V".
		/// </summary>
		static IntPtr id_strcpy_arrayBarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='strcpy' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("strcpy", "([B[B)V", "GetStrcpy_arrayBarrayBHandler")]
		public virtual unsafe void Strcpy (byte[]? p0, byte[]? p1)
		{
			if (id_strcpy_arrayBarrayB == IntPtr.Zero)
				id_strcpy_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "strcpy", "([B[B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_strcpy_arrayBarrayB, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "strcpy", "([B[B)V"), __args);
			} finally {
				// Strcpy returns nothing, so copying both arrays back is the only way bytes
				// written by Java reach the caller; a caller that passes a fresh array expression
				// keeps no reference to it and cannot see those bytes.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Cached delegate for strlen, byte array in and int out.
		/// </summary>
		static Delegate? cb_strlen_arrayB;
#pragma warning disable 0169
		static Delegate GetStrlen_arrayBHandler ()
		{
			if (cb_strlen_arrayB == null)
				cb_strlen_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Strlen_arrayB);
			return cb_strlen_arrayB;
		}

		static int n_Strlen_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.Strlen (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for strlen, signature "([B)I".
		/// </summary>
		static IntPtr id_strlen_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='strlen' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("strlen", "([B)I", "GetStrlen_arrayBHandler")]
		public virtual unsafe int Strlen (byte[]? p0)
		{
			if (id_strlen_arrayB == IntPtr.Zero)
				id_strlen_arrayB = JNIEnv.GetMethodID (class_ref, "strlen", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_strlen_arrayB, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "strlen", "([B)I"), __args);
				return __ret;
			} finally {
				// p0 is written back even though the result is an int, matching the other array
				// methods.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for suspend_connection.
		/// </summary>
		static Delegate? cb_suspend_connection;
#pragma warning disable 0169
		static Delegate GetSuspend_connectionHandler ()
		{
			if (cb_suspend_connection == null)
				cb_suspend_connection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Suspend_connection);
			return cb_suspend_connection;
		}

		static int n_Suspend_connection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Suspend_connection ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for suspend_connection, signature "()I".
		/// </summary>
		static IntPtr id_suspend_connection;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='suspend_connection' and count(parameter)=0]"
		[global::Android.Runtime.Register ("suspend_connection", "()I", "GetSuspend_connectionHandler")]
		public virtual unsafe int Suspend_connection ()
		{
			if (id_suspend_connection == IntPtr.Zero)
				id_suspend_connection = JNIEnv.GetMethodID (class_ref, "suspend_connection", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_suspend_connection);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "suspend_connection", "()I"));
		}

		/// <summary>
		/// Cached delegate for wcscpy, two strings in and a string out.
		/// </summary>
		static Delegate? cb_wcscpy_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWcscpy_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_wcscpy_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_wcscpy_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Wcscpy_Ljava_lang_String_Ljava_lang_String_);
			return cb_wcscpy_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_Wcscpy_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Torvodor.Whisplib.Service_diffusion __this = global::Java.Lang.Object.GetObject<global::Com.Torvodor.Whisplib.Service_diffusion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Both arguments were converted with DoNotTransfer, and the result leaves as a new
			// Java string from NewString.
			return JNIEnv.NewString (__this.Wcscpy (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for wcscpy, signature
		/// "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", the same shape as _tcscpy
		/// but a different Java method.
		/// </summary>
		static IntPtr id_wcscpy_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvodor.whisplib']/class[@name='service_diffusion']/method[@name='wcscpy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("wcscpy", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetWcscpy_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? Wcscpy (string? p0, string? p1)
		{
			if (id_wcscpy_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_wcscpy_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "wcscpy", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			// Two local string references are made; finally deletes both after the call, and
			// GetString has already released the result's reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString  (JNIEnv.CallObjectMethod (Handle, id_wcscpy_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					__ret = JNIEnv.GetString  (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "wcscpy", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
