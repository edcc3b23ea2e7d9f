/*
 * Exposes the resource identifiers of the Java class com.torvodor.whisplib.R to C# through JNI.
 * Each resource kind has its own sealed wrapper class nested inside R. Each nested class resolves
 * its own Java inner class lazily through class_ref. Each static property caches a JNI field ID on
 * first use and then reads or writes the Java static field directly, so values always come from
 * the Java side rather than from managed constants. Scalar members use the JNI signature "I",
 * while the Styleable arrays use "[I" and marshal through JavaArray<int>, releasing the temporary
 * local reference after every write.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Torvodor.Whisplib
{
	/// <summary>
	/// Wrapper class for Android resource IDs from com.torvodor.whisplib.R
	/// </summary>
	[global::Android.Runtime.Register ("com/torvodor/whisplib/R", DoNotGenerateAcw=true)]
	public sealed class R : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class handle for com/torvodor/whisplib/R once class_ref has resolved it;
		/// it starts as IntPtr.Zero, and because it is static and redeclared with new, R keeps a
		/// handle of its own that no nested wrapper shares.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Passes the handle field by reference so JNIEnv.FindClass can look the Java class up
		/// while the field is still zero and store the result there; for example, the first read
		/// finds and caches the class, and every later read returns the stored handle without
		/// another lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torvodor/whisplib/R", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper stands for; it only
		/// forwards to class_ref, so reading it first can be what triggers the class lookup.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Names R as the managed type that pairs with the Java class above; each nested wrapper
		/// overrides both members with its own Java class and its own typeof, and the two must stay
		/// consistent.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (R); }
		}

		/// <summary>
		/// Wraps an existing Java reference, with transfer telling the base class how to treat the
		/// JNI reference it is handed; since this is the only constructor and it is internal, code
		/// outside this assembly cannot create an R, and every useful member is static anyway.
		/// </summary>
		internal R (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Binds Attr to the Java inner class R$attr; DoNotGenerateAcw=true tells the
		/// Xamarin.Android build not to emit a Java callable wrapper, because a Java class with
		/// this exact name is expected to exist already.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$attr", DoNotGenerateAcw=true)]
		public sealed class Attr : global::Java.Lang.Object {
			/// <summary>
			/// Separate cache for the R$attr class handle, filled independently of R's handle, so
			/// resolving R does not resolve Attr or the other way round.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Inside Attr, the unqualified name class_ref resolves to this property rather than to
			/// R.class_ref, so every field lookup below targets R$attr; if it were renamed, the
			/// accessors would still compile but would look their fields up on the outer R class
			/// instead.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$attr", ref java_class_handle);
				}
			}

			/// <summary>
			/// Returns the R$attr handle so the base class ties Attr to that Java class and not to
			/// R.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Attr) with the R$attr handle above; the nested wrappers all follow this
			/// same two-override pattern.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Attr); }
			}

			/// <summary>
			/// Runtime wrapping constructor, as in R; Attr itself offers only static properties, so
			/// an instance adds nothing to them.
			/// </summary>
			internal Attr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached JNI ID of the static int field alpha in R$attr; IntPtr.Zero means not yet
			/// looked up, and the getter and setter share this one cache, so whichever runs first
			/// pays for the lookup.
			/// </summary>
			static IntPtr alpha_jfieldId;
			
			/// <summary>
			/// The registered name must equal the field-name string passed to GetStaticFieldID
			/// below; Alpha is only the managed spelling of the Java field alpha.
			/// </summary>
			[global::Android.Runtime.Register("alpha")]
			public static int Alpha {
				get {
					// Lazy lookup: for example, the first read finds alpha_jfieldId zero, asks JNI
					// for a field with signature "I" (a Java int) and stores the ID, and a second
					// read goes straight to GetStaticIntField. A failed lookup leaves the cache at
					// zero, either by throwing before the assignment or by storing zero, so the
					// next access tries again.
					if (alpha_jfieldId == IntPtr.Zero)
						alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "alpha", "I");
					// Reads the live value from the Java static field on every call; nothing is
					// held on the managed side, so a change made through the setter or from Java
					// is seen by the next read.
					return JNIEnv.GetStaticIntField (class_ref, alpha_jfieldId);
				}
				// The setter repeats the resolution step because it may be the first accessor ever
				// used; it relies on the same cached ID the getter fills.
				set {
					if (alpha_jfieldId == IntPtr.Zero)
						alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "alpha", "I");
					// Overwrites the Java static field itself, so the new value is what every
					// reader of R$attr.alpha in the process sees, Java code included, and not only
					// this wrapper.
					JNIEnv.SetStaticField (class_ref, alpha_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Field-ID cache for R$attr.coordinatorLayoutStyle, separate from every other
			/// property's cache, so resolving one attribute never resolves another; each property
			/// below pays one GetStaticFieldID call the first time it is touched.
			/// </summary>
			static IntPtr coordinatorLayoutStyle_jfieldId;
			
			[global::Android.Runtime.Register("coordinatorLayoutStyle")]
			public static int CoordinatorLayoutStyle {
				get {
					// Same check-then-fill step as in Alpha; the check runs on each access, but it
					// only calls into JNI while the cached ID is still zero.
					if (coordinatorLayoutStyle_jfieldId == IntPtr.Zero)
						coordinatorLayoutStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "coordinatorLayoutStyle", "I");
					return JNIEnv.GetStaticIntField (class_ref, coordinatorLayoutStyle_jfieldId);
				}
				set {
					if (coordinatorLayoutStyle_jfieldId == IntPtr.Zero)
						coordinatorLayoutStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "coordinatorLayoutStyle", "I");
					// Writes through the same cached ID the getter uses; after a set,
					// CoordinatorLayoutStyle returns the new value because the getter always
					// rereads the Java field.
					JNIEnv.SetStaticField (class_ref, coordinatorLayoutStyle_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Caches the ID of R$attr.font; the lookup names the type "I", so if the Java field
			/// were declared with another type, JNI would report the field as missing rather than
			/// hand back a field of the wrong kind.
			/// </summary>
			static IntPtr font_jfieldId;
			
			/// <summary>
			/// Register("font") ties the managed Font property to the Java member name; keep it and
			/// the strings in both GetStaticFieldID calls identical when renaming anything here.
			/// </summary>
			[global::Android.Runtime.Register("font")]
			public static int Font {
				get {
					if (font_jfieldId == IntPtr.Zero)
						font_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "font", "I");
					return JNIEnv.GetStaticIntField (class_ref, font_jfieldId);
				}
				set {
					if (font_jfieldId == IntPtr.Zero)
						font_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "font", "I");
					JNIEnv.SetStaticField (class_ref, font_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.fontProviderAuthority; the wrapper treats this field purely as
			/// an int with signature "I", whatever the attribute itself describes.
			/// </summary>
			static IntPtr fontProviderAuthority_jfieldId;
			
			[global::Android.Runtime.Register("fontProviderAuthority")]
			public static int FontProviderAuthority {
				get {
					if (fontProviderAuthority_jfieldId == IntPtr.Zero)
						fontProviderAuthority_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderAuthority", "I");
					// One JNI call per read once the ID is known; the value is returned unchanged
					// with no range check, so zero or negative values pass through exactly as the
					// Java field holds them.
					return JNIEnv.GetStaticIntField (class_ref, fontProviderAuthority_jfieldId);
				}
				set {
					if (fontProviderAuthority_jfieldId == IntPtr.Zero)
						fontProviderAuthority_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderAuthority", "I");
					JNIEnv.SetStaticField (class_ref, fontProviderAuthority_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Lazily filled ID for R$attr.fontProviderCerts; both accessors compare it against
			/// IntPtr.Zero rather than against a separate flag, so zero doubles as the marker for
			/// an unresolved ID.
			/// </summary>
			static IntPtr fontProviderCerts_jfieldId;
			
			[global::Android.Runtime.Register("fontProviderCerts")]
			public static int FontProviderCerts {
				get {
					if (fontProviderCerts_jfieldId == IntPtr.Zero)
						fontProviderCerts_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderCerts", "I");
					return JNIEnv.GetStaticIntField (class_ref, fontProviderCerts_jfieldId);
				}
				set {
					if (fontProviderCerts_jfieldId == IntPtr.Zero)
						fontProviderCerts_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderCerts", "I");
					// The setter needs class_ref as well as the field ID, so a first-ever write to
					// this property also triggers the R$attr class lookup through FindClass.
					JNIEnv.SetStaticField (class_ref, fontProviderCerts_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached field ID for R$attr.fontProviderFetchStrategy; a JNI field ID is tied to the
			/// class it was obtained from, which is why it is always used together with this nested
			/// class's own class_ref.
			/// </summary>
			static IntPtr fontProviderFetchStrategy_jfieldId;
			
			[global::Android.Runtime.Register("fontProviderFetchStrategy")]
			public static int FontProviderFetchStrategy {
				get {
					if (fontProviderFetchStrategy_jfieldId == IntPtr.Zero)
						fontProviderFetchStrategy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderFetchStrategy", "I");
					// After the first access, only this read reaches JNI; the earlier check is a
					// plain comparison of a managed static.
					return JNIEnv.GetStaticIntField (class_ref, fontProviderFetchStrategy_jfieldId);
				}
				set {
					if (fontProviderFetchStrategy_jfieldId == IntPtr.Zero)
						fontProviderFetchStrategy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderFetchStrategy", "I");
					JNIEnv.SetStaticField (class_ref, fontProviderFetchStrategy_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.fontProviderFetchTimeout; the property exposes whatever int the
			/// Java field holds, and it applies no unit or bound of its own.
			/// </summary>
			static IntPtr fontProviderFetchTimeout_jfieldId;
			
			[global::Android.Runtime.Register("fontProviderFetchTimeout")]
			public static int FontProviderFetchTimeout {
				get {
					if (fontProviderFetchTimeout_jfieldId == IntPtr.Zero)
						fontProviderFetchTimeout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderFetchTimeout", "I");
					return JNIEnv.GetStaticIntField (class_ref, fontProviderFetchTimeout_jfieldId);
				}
				set {
					if (fontProviderFetchTimeout_jfieldId == IntPtr.Zero)
						fontProviderFetchTimeout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderFetchTimeout", "I");
					// Assigning writes straight into the Java static; the previous value is not
					// kept anywhere, so restoring it later means reading it through the getter
					// before the write.
					JNIEnv.SetStaticField (class_ref, fontProviderFetchTimeout_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Holds the resolved ID of R$attr.fontProviderPackage after first access; since the
			/// field is static on a loaded class, the same ID is reused for every later get and
			/// set.
			/// </summary>
			static IntPtr fontProviderPackage_jfieldId;
			
			[global::Android.Runtime.Register("fontProviderPackage")]
			public static int FontProviderPackage {
				get {
					if (fontProviderPackage_jfieldId == IntPtr.Zero)
						fontProviderPackage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderPackage", "I");
					return JNIEnv.GetStaticIntField (class_ref, fontProviderPackage_jfieldId);
				}
				set {
					if (fontProviderPackage_jfieldId == IntPtr.Zero)
						fontProviderPackage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderPackage", "I");
					JNIEnv.SetStaticField (class_ref, fontProviderPackage_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Per-property ID cache for R$attr.fontProviderQuery; for example, reading
			/// FontProviderQuery twice costs one GetStaticFieldID call and two GetStaticIntField
			/// calls.
			/// </summary>
			static IntPtr fontProviderQuery_jfieldId;
			
			[global::Android.Runtime.Register("fontProviderQuery")]
			public static int FontProviderQuery {
				get {
					if (fontProviderQuery_jfieldId == IntPtr.Zero)
						fontProviderQuery_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderQuery", "I");
					return JNIEnv.GetStaticIntField (class_ref, fontProviderQuery_jfieldId);
				}
				set {
					if (fontProviderQuery_jfieldId == IntPtr.Zero)
						fontProviderQuery_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontProviderQuery", "I");
					// A write made before any read still resolves the ID first, so either order of
					// first use ends with the same cached value.
					JNIEnv.SetStaticField (class_ref, fontProviderQuery_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$attr.fontStyle; the managed FontStyle and the Java fontStyle differ
			/// only in capitalisation, and the Java spelling is the one the lookup needs, since JNI
			/// names are case-sensitive.
			/// </summary>
			static IntPtr fontStyle_jfieldId;
			
			[global::Android.Runtime.Register("fontStyle")]
			public static int FontStyle {
				get {
					if (fontStyle_jfieldId == IntPtr.Zero)
						fontStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontStyle", "I");
					return JNIEnv.GetStaticIntField (class_ref, fontStyle_jfieldId);
				}
				set {
					if (fontStyle_jfieldId == IntPtr.Zero)
						fontStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontStyle", "I");
					// Changes the Java-side int for fontStyle; any Java code reading
					// R$attr.fontStyle afterwards gets this value too.
					JNIEnv.SetStaticField (class_ref, fontStyle_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.fontVariationSettings; the getter and setter repeat the same
			/// resolution step so that either one can be the first member used.
			/// </summary>
			static IntPtr fontVariationSettings_jfieldId;
			
			[global::Android.Runtime.Register("fontVariationSettings")]
			public static int FontVariationSettings {
				get {
					if (fontVariationSettings_jfieldId == IntPtr.Zero)
						fontVariationSettings_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontVariationSettings", "I");
					// Returns the current int without translating it, so callers get exactly what
					// the Java field stores at the moment of the call.
					return JNIEnv.GetStaticIntField (class_ref, fontVariationSettings_jfieldId);
				}
				set {
					if (fontVariationSettings_jfieldId == IntPtr.Zero)
						fontVariationSettings_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontVariationSettings", "I");
					JNIEnv.SetStaticField (class_ref, fontVariationSettings_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached JNI ID of R$attr.fontWeight, resolved with signature "I" on whichever access
			/// comes first and kept for the life of the process.
			/// </summary>
			static IntPtr fontWeight_jfieldId;
			
			[global::Android.Runtime.Register("fontWeight")]
			public static int FontWeight {
				get {
					if (fontWeight_jfieldId == IntPtr.Zero)
						fontWeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontWeight", "I");
					return JNIEnv.GetStaticIntField (class_ref, fontWeight_jfieldId);
				}
				set {
					if (fontWeight_jfieldId == IntPtr.Zero)
						fontWeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "fontWeight", "I");
					// Uses the ID cached by either accessor; no locking surrounds the write, so
					// the value seen is whatever the Java field holds after the JNI call returns.
					JNIEnv.SetStaticField (class_ref, fontWeight_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID of R$attr.keylines, looked up as an int field;
			/// Styleable.CoordinatorLayoutKeylines is a different Java field, in R$styleable, with
			/// its own cache.
			/// </summary>
			static IntPtr keylines_jfieldId;
			
			[global::Android.Runtime.Register("keylines")]
			public static int Keylines {
				get {
					if (keylines_jfieldId == IntPtr.Zero)
						keylines_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "keylines", "I");
					// A plain int read; keylines here is not an array, unlike the "[I" members of
					// Styleable.
					return JNIEnv.GetStaticIntField (class_ref, keylines_jfieldId);
				}
				set {
					if (keylines_jfieldId == IntPtr.Zero)
						keylines_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "keylines", "I");
					JNIEnv.SetStaticField (class_ref, keylines_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Caches the ID of R$attr.layout_anchor; the Java name keeps its underscore while the
			/// managed property drops it, so search for the quoted string, not LayoutAnchor, when
			/// tracing the Java side.
			/// </summary>
			static IntPtr layout_anchor_jfieldId;
			
			[global::Android.Runtime.Register("layout_anchor")]
			public static int LayoutAnchor {
				get {
					if (layout_anchor_jfieldId == IntPtr.Zero)
						layout_anchor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_anchor", "I");
					// Resolved once, then read directly; the value comes from R$attr and not from
					// R$styleable, which has its own CoordinatorLayout_Layout_layout_anchor field.
					return JNIEnv.GetStaticIntField (class_ref, layout_anchor_jfieldId);
				}
				set {
					if (layout_anchor_jfieldId == IntPtr.Zero)
						layout_anchor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_anchor", "I");
					JNIEnv.SetStaticField (class_ref, layout_anchor_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.layout_anchorGravity; the mixed underscore-and-camelCase Java
			/// name must be kept exactly as written in both lookup strings.
			/// </summary>
			static IntPtr layout_anchorGravity_jfieldId;
			
			[global::Android.Runtime.Register("layout_anchorGravity")]
			public static int LayoutAnchorGravity {
				get {
					if (layout_anchorGravity_jfieldId == IntPtr.Zero)
						layout_anchorGravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_anchorGravity", "I");
					return JNIEnv.GetStaticIntField (class_ref, layout_anchorGravity_jfieldId);
				}
				set {
					if (layout_anchorGravity_jfieldId == IntPtr.Zero)
						layout_anchorGravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_anchorGravity", "I");
					// Writes the Java static through the shared cached ID; the getter below it
					// reads the very same field.
					JNIEnv.SetStaticField (class_ref, layout_anchorGravity_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$attr.layout_behavior; like every member here, it is read as a Java
			/// int regardless of what the attribute configures.
			/// </summary>
			static IntPtr layout_behavior_jfieldId;
			
			[global::Android.Runtime.Register("layout_behavior")]
			public static int LayoutBehavior {
				get {
					if (layout_behavior_jfieldId == IntPtr.Zero)
						layout_behavior_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_behavior", "I");
					return JNIEnv.GetStaticIntField (class_ref, layout_behavior_jfieldId);
				}
				set {
					if (layout_behavior_jfieldId == IntPtr.Zero)
						layout_behavior_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_behavior", "I");
					// A write resolves the ID first if needed, then stores value unchanged in the
					// Java static.
					JNIEnv.SetStaticField (class_ref, layout_behavior_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.layout_dodgeInsetEdges; zero marks it unresolved, and a
			/// successful lookup replaces zero with the JNI field ID.
			/// </summary>
			static IntPtr layout_dodgeInsetEdges_jfieldId;
			
			[global::Android.Runtime.Register("layout_dodgeInsetEdges")]
			public static int LayoutDodgeInsetEdges {
				get {
					if (layout_dodgeInsetEdges_jfieldId == IntPtr.Zero)
						layout_dodgeInsetEdges_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_dodgeInsetEdges", "I");
					// Each call re-enters JNI for the value itself, so reading this property in a
					// tight loop costs one native call per iteration even after the ID is cached.
					return JNIEnv.GetStaticIntField (class_ref, layout_dodgeInsetEdges_jfieldId);
				}
				set {
					if (layout_dodgeInsetEdges_jfieldId == IntPtr.Zero)
						layout_dodgeInsetEdges_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_dodgeInsetEdges", "I");
					JNIEnv.SetStaticField (class_ref, layout_dodgeInsetEdges_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$attr.layout_insetEdge; this is distinct from layout_dodgeInsetEdges
			/// above, and the two caches never share a value.
			/// </summary>
			static IntPtr layout_insetEdge_jfieldId;
			
			[global::Android.Runtime.Register("layout_insetEdge")]
			public static int LayoutInsetEdge {
				get {
					if (layout_insetEdge_jfieldId == IntPtr.Zero)
						layout_insetEdge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_insetEdge", "I");
					return JNIEnv.GetStaticIntField (class_ref, layout_insetEdge_jfieldId);
				}
				set {
					if (layout_insetEdge_jfieldId == IntPtr.Zero)
						layout_insetEdge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_insetEdge", "I");
					// Overwrites R$attr.layout_insetEdge for the whole process, not just for
					// callers of this wrapper.
					JNIEnv.SetStaticField (class_ref, layout_insetEdge_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.layout_keyline, the singular form; Keylines above binds the
			/// separate plural field keylines.
			/// </summary>
			static IntPtr layout_keyline_jfieldId;
			
			[global::Android.Runtime.Register("layout_keyline")]
			public static int LayoutKeyline {
				get {
					if (layout_keyline_jfieldId == IntPtr.Zero)
						layout_keyline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_keyline", "I");
					// Returns the Java value as-is; no managed fallback exists if the field cannot
					// be resolved, so a failed lookup surfaces on this access.
					return JNIEnv.GetStaticIntField (class_ref, layout_keyline_jfieldId);
				}
				set {
					if (layout_keyline_jfieldId == IntPtr.Zero)
						layout_keyline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "layout_keyline", "I");
					JNIEnv.SetStaticField (class_ref, layout_keyline_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$attr.statusBarBackground; it is resolved only on demand, so an app
			/// that never touches this property never looks the field up.
			/// </summary>
			static IntPtr statusBarBackground_jfieldId;
			
			[global::Android.Runtime.Register("statusBarBackground")]
			public static int StatusBarBackground {
				get {
					if (statusBarBackground_jfieldId == IntPtr.Zero)
						statusBarBackground_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "statusBarBackground", "I");
					return JNIEnv.GetStaticIntField (class_ref, statusBarBackground_jfieldId);
				}
				set {
					if (statusBarBackground_jfieldId == IntPtr.Zero)
						statusBarBackground_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "statusBarBackground", "I");
					// Stores value in the Java static through the cached ID; the next
					// StatusBarBackground read returns it.
					JNIEnv.SetStaticField (class_ref, statusBarBackground_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$attr.ttcIndex, the last Attr member; managed TtcIndex maps to the
			/// Java spelling ttcIndex.
			/// </summary>
			static IntPtr ttcIndex_jfieldId;
			
			[global::Android.Runtime.Register("ttcIndex")]
			public static int TtcIndex {
				get {
					if (ttcIndex_jfieldId == IntPtr.Zero)
						ttcIndex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ttcIndex", "I");
					// Reads with GetStaticIntField, matching the "I" signature used in the lookup;
					// a mismatched getter type would not suit this field.
					return JNIEnv.GetStaticIntField (class_ref, ttcIndex_jfieldId);
				}
				set {
					if (ttcIndex_jfieldId == IntPtr.Zero)
						ttcIndex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ttcIndex", "I");
					// Writes the int back through the shared ID; Attr has no other state that a
					// write could disturb.
					JNIEnv.SetStaticField (class_ref, ttcIndex_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Color to R$color; inside R, the simple name Color refers to this nested type, so
		/// code in R that means some other Color type has to qualify it.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$color", DoNotGenerateAcw=true)]
		public sealed class Color : global::Java.Lang.Object {
			/// <summary>
			/// R$color class-handle cache, zero until the first class_ref read in this nested
			/// class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves R$color lazily; unqualified class_ref inside Color means this property, so
			/// the seven lookups below all target R$color.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$color", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives the base class the R$color handle, taken from the cached lookup.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Color) with R$color, matching the pattern of the other wrappers.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Color); }
			}

			/// <summary>
			/// Runtime wrapping constructor; all Color data is reached through the static
			/// properties.
			/// </summary>
			internal Color (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$color.notification_action_color_filter; zero until the first get or
			/// set, which resolves it with signature "I".
			/// </summary>
			static IntPtr notification_action_color_filter_jfieldId;
			
			[global::Android.Runtime.Register("notification_action_color_filter")]
			public static int NotificationActionColorFilter {
				get {
					if (notification_action_color_filter_jfieldId == IntPtr.Zero)
						notification_action_color_filter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_color_filter", "I");
					// Returns the int stored in the Java field; it is handed back exactly as
					// stored, and nothing here turns it into a colour value.
					return JNIEnv.GetStaticIntField (class_ref, notification_action_color_filter_jfieldId);
				}
				set {
					if (notification_action_color_filter_jfieldId == IntPtr.Zero)
						notification_action_color_filter_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_color_filter", "I");
					// Overwrites the Java static, so every later reader, managed or Java, sees the
					// new int.
					JNIEnv.SetStaticField (class_ref, notification_action_color_filter_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$color.notification_icon_bg_color; its getter and setter share it, so
			/// the lookup happens once per process unless it fails.
			/// </summary>
			static IntPtr notification_icon_bg_color_jfieldId;
			
			[global::Android.Runtime.Register("notification_icon_bg_color")]
			public static int NotificationIconBgColor {
				get {
					if (notification_icon_bg_color_jfieldId == IntPtr.Zero)
						notification_icon_bg_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_icon_bg_color", "I");
					// One JNI read per call after the first; repeated reads do not repeat the
					// field lookup.
					return JNIEnv.GetStaticIntField (class_ref, notification_icon_bg_color_jfieldId);
				}
				set {
					if (notification_icon_bg_color_jfieldId == IntPtr.Zero)
						notification_icon_bg_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_icon_bg_color", "I");
					JNIEnv.SetStaticField (class_ref, notification_icon_bg_color_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$color.notification_material_background_media_default_color; the long
			/// Java name has to appear identically in the Register attribute and in both lookup
			/// strings.
			/// </summary>
			static IntPtr notification_material_background_media_default_color_jfieldId;
			
			[global::Android.Runtime.Register("notification_material_background_media_default_color")]
			public static int NotificationMaterialBackgroundMediaDefaultColor {
				get {
					if (notification_material_background_media_default_color_jfieldId == IntPtr.Zero)
						notification_material_background_media_default_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_material_background_media_default_color", "I");
					// Reads the current Java value; no managed copy exists to fall out of date.
					return JNIEnv.GetStaticIntField (class_ref, notification_material_background_media_default_color_jfieldId);
				}
				set {
					if (notification_material_background_media_default_color_jfieldId == IntPtr.Zero)
						notification_material_background_media_default_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_material_background_media_default_color", "I");
					JNIEnv.SetStaticField (class_ref, notification_material_background_media_default_color_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$color.primary_text_default_material_dark, resolved on first use by
			/// either accessor.
			/// </summary>
			static IntPtr primary_text_default_material_dark_jfieldId;
			
			[global::Android.Runtime.Register("primary_text_default_material_dark")]
			public static int PrimaryTextDefaultMaterialDark {
				get {
					if (primary_text_default_material_dark_jfieldId == IntPtr.Zero)
						primary_text_default_material_dark_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "primary_text_default_material_dark", "I");
					return JNIEnv.GetStaticIntField (class_ref, primary_text_default_material_dark_jfieldId);
				}
				set {
					if (primary_text_default_material_dark_jfieldId == IntPtr.Zero)
						primary_text_default_material_dark_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "primary_text_default_material_dark", "I");
					// Writes into R$color, not into R or another nested class, because class_ref
					// here is Color's own property.
					JNIEnv.SetStaticField (class_ref, primary_text_default_material_dark_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$color.ripple_material_light; zero means unresolved, and a failed
			/// lookup leaves it zero so the next access retries.
			/// </summary>
			static IntPtr ripple_material_light_jfieldId;
			
			[global::Android.Runtime.Register("ripple_material_light")]
			public static int RippleMaterialLight {
				get {
					if (ripple_material_light_jfieldId == IntPtr.Zero)
						ripple_material_light_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ripple_material_light", "I");
					// After resolution, only this native read runs on each access.
					return JNIEnv.GetStaticIntField (class_ref, ripple_material_light_jfieldId);
				}
				set {
					if (ripple_material_light_jfieldId == IntPtr.Zero)
						ripple_material_light_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ripple_material_light", "I");
					JNIEnv.SetStaticField (class_ref, ripple_material_light_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$color.secondary_text_default_material_dark, independent of the light
			/// variant's cache below.
			/// </summary>
			static IntPtr secondary_text_default_material_dark_jfieldId;
			
			[global::Android.Runtime.Register("secondary_text_default_material_dark")]
			public static int SecondaryTextDefaultMaterialDark {
				get {
					if (secondary_text_default_material_dark_jfieldId == IntPtr.Zero)
						secondary_text_default_material_dark_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "secondary_text_default_material_dark", "I");
					return JNIEnv.GetStaticIntField (class_ref, secondary_text_default_material_dark_jfieldId);
				}
				set {
					if (secondary_text_default_material_dark_jfieldId == IntPtr.Zero)
						secondary_text_default_material_dark_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "secondary_text_default_material_dark", "I");
					// Sets the dark variant only; SecondaryTextDefaultMaterialLight keeps its own
					// field and is unaffected.
					JNIEnv.SetStaticField (class_ref, secondary_text_default_material_dark_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$color.secondary_text_default_material_light, the last Color member.
			/// </summary>
			static IntPtr secondary_text_default_material_light_jfieldId;
			
			[global::Android.Runtime.Register("secondary_text_default_material_light")]
			public static int SecondaryTextDefaultMaterialLight {
				get {
					if (secondary_text_default_material_light_jfieldId == IntPtr.Zero)
						secondary_text_default_material_light_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "secondary_text_default_material_light", "I");
					// Returns the Java field's current int; any change made by the setter is
					// visible here.
					return JNIEnv.GetStaticIntField (class_ref, secondary_text_default_material_light_jfieldId);
				}
				set {
					if (secondary_text_default_material_light_jfieldId == IntPtr.Zero)
						secondary_text_default_material_light_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "secondary_text_default_material_light", "I");
					JNIEnv.SetStaticField (class_ref, secondary_text_default_material_light_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Dimen to R$dimen; every member is an int field read with signature "I", and the
		/// getters return that stored int with no conversion applied.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$dimen", DoNotGenerateAcw=true)]
		public sealed class Dimen : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$dimen, filled on the first class_ref read inside Dimen.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Dimen's own class_ref, so the 26 field lookups below resolve against R$dimen rather
			/// than against R.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$dimen", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports R$dimen to the base class via the cached handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Matches typeof(Dimen) to R$dimen.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Dimen); }
			}

			/// <summary>
			/// Runtime wrapping constructor; Dimen exposes only static members.
			/// </summary>
			internal Dimen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$dimen.compat_button_inset_horizontal_material; the first get or set
			/// fills it, and both reuse it afterwards.
			/// </summary>
			static IntPtr compat_button_inset_horizontal_material_jfieldId;
			
			[global::Android.Runtime.Register("compat_button_inset_horizontal_material")]
			public static int CompatButtonInsetHorizontalMaterial {
				get {
					if (compat_button_inset_horizontal_material_jfieldId == IntPtr.Zero)
						compat_button_inset_horizontal_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_inset_horizontal_material", "I");
					// Reads the int as stored; no density or unit handling takes place in this
					// wrapper.
					return JNIEnv.GetStaticIntField (class_ref, compat_button_inset_horizontal_material_jfieldId);
				}
				set {
					if (compat_button_inset_horizontal_material_jfieldId == IntPtr.Zero)
						compat_button_inset_horizontal_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_inset_horizontal_material", "I");
					JNIEnv.SetStaticField (class_ref, compat_button_inset_horizontal_material_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.compat_button_inset_vertical_material, separate from the
			/// horizontal variant's cache above.
			/// </summary>
			static IntPtr compat_button_inset_vertical_material_jfieldId;
			
			[global::Android.Runtime.Register("compat_button_inset_vertical_material")]
			public static int CompatButtonInsetVerticalMaterial {
				get {
					if (compat_button_inset_vertical_material_jfieldId == IntPtr.Zero)
						compat_button_inset_vertical_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_inset_vertical_material", "I");
					return JNIEnv.GetStaticIntField (class_ref, compat_button_inset_vertical_material_jfieldId);
				}
				set {
					if (compat_button_inset_vertical_material_jfieldId == IntPtr.Zero)
						compat_button_inset_vertical_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_inset_vertical_material", "I");
					// Changes only the vertical inset field; the horizontal one keeps its value.
					JNIEnv.SetStaticField (class_ref, compat_button_inset_vertical_material_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$dimen.compat_button_padding_horizontal_material, resolved with
			/// signature "I" on first use.
			/// </summary>
			static IntPtr compat_button_padding_horizontal_material_jfieldId;
			
			[global::Android.Runtime.Register("compat_button_padding_horizontal_material")]
			public static int CompatButtonPaddingHorizontalMaterial {
				get {
					if (compat_button_padding_horizontal_material_jfieldId == IntPtr.Zero)
						compat_button_padding_horizontal_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_padding_horizontal_material", "I");
					// One native read per call once resolved; the lookup string must match the
					// Java field exactly, underscores included.
					return JNIEnv.GetStaticIntField (class_ref, compat_button_padding_horizontal_material_jfieldId);
				}
				set {
					if (compat_button_padding_horizontal_material_jfieldId == IntPtr.Zero)
						compat_button_padding_horizontal_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_padding_horizontal_material", "I");
					JNIEnv.SetStaticField (class_ref, compat_button_padding_horizontal_material_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.compat_button_padding_vertical_material; zero until looked up.
			/// </summary>
			static IntPtr compat_button_padding_vertical_material_jfieldId;
			
			[global::Android.Runtime.Register("compat_button_padding_vertical_material")]
			public static int CompatButtonPaddingVerticalMaterial {
				get {
					if (compat_button_padding_vertical_material_jfieldId == IntPtr.Zero)
						compat_button_padding_vertical_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_padding_vertical_material", "I");
					return JNIEnv.GetStaticIntField (class_ref, compat_button_padding_vertical_material_jfieldId);
				}
				set {
					if (compat_button_padding_vertical_material_jfieldId == IntPtr.Zero)
						compat_button_padding_vertical_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_button_padding_vertical_material", "I");
					// Writes the Java static directly, so the change applies process-wide.
					JNIEnv.SetStaticField (class_ref, compat_button_padding_vertical_material_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$dimen.compat_control_corner_material; getter and setter share it.
			/// </summary>
			static IntPtr compat_control_corner_material_jfieldId;
			
			[global::Android.Runtime.Register("compat_control_corner_material")]
			public static int CompatControlCornerMaterial {
				get {
					if (compat_control_corner_material_jfieldId == IntPtr.Zero)
						compat_control_corner_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_control_corner_material", "I");
					// Returns the current Java int, rereading it on every call.
					return JNIEnv.GetStaticIntField (class_ref, compat_control_corner_material_jfieldId);
				}
				set {
					if (compat_control_corner_material_jfieldId == IntPtr.Zero)
						compat_control_corner_material_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_control_corner_material", "I");
					JNIEnv.SetStaticField (class_ref, compat_control_corner_material_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.compat_notification_large_icon_max_height; resolved
			/// independently of the max_width field below.
			/// </summary>
			static IntPtr compat_notification_large_icon_max_height_jfieldId;
			
			[global::Android.Runtime.Register("compat_notification_large_icon_max_height")]
			public static int CompatNotificationLargeIconMaxHeight {
				get {
					if (compat_notification_large_icon_max_height_jfieldId == IntPtr.Zero)
						compat_notification_large_icon_max_height_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_notification_large_icon_max_height", "I");
					return JNIEnv.GetStaticIntField (class_ref, compat_notification_large_icon_max_height_jfieldId);
				}
				set {
					if (compat_notification_large_icon_max_height_jfieldId == IntPtr.Zero)
						compat_notification_large_icon_max_height_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_notification_large_icon_max_height", "I");
					// Sets the height field only; CompatNotificationLargeIconMaxWidth reads a
					// different field.
					JNIEnv.SetStaticField (class_ref, compat_notification_large_icon_max_height_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$dimen.compat_notification_large_icon_max_width, zero until first
			/// access.
			/// </summary>
			static IntPtr compat_notification_large_icon_max_width_jfieldId;
			
			[global::Android.Runtime.Register("compat_notification_large_icon_max_width")]
			public static int CompatNotificationLargeIconMaxWidth {
				get {
					if (compat_notification_large_icon_max_width_jfieldId == IntPtr.Zero)
						compat_notification_large_icon_max_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_notification_large_icon_max_width", "I");
					// Plain int read through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, compat_notification_large_icon_max_width_jfieldId);
				}
				set {
					if (compat_notification_large_icon_max_width_jfieldId == IntPtr.Zero)
						compat_notification_large_icon_max_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "compat_notification_large_icon_max_width", "I");
					JNIEnv.SetStaticField (class_ref, compat_notification_large_icon_max_width_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_action_icon_size; like the others, it is a lazily
			/// filled static shared by both accessors.
			/// </summary>
			static IntPtr notification_action_icon_size_jfieldId;
			
			[global::Android.Runtime.Register("notification_action_icon_size")]
			public static int NotificationActionIconSize {
				get {
					if (notification_action_icon_size_jfieldId == IntPtr.Zero)
						notification_action_icon_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_icon_size", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_action_icon_size_jfieldId);
				}
				set {
					if (notification_action_icon_size_jfieldId == IntPtr.Zero)
						notification_action_icon_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_icon_size", "I");
					// Stores value in the Java field; there is no validation, so zero or negative
					// ints are written as given.
					JNIEnv.SetStaticField (class_ref, notification_action_icon_size_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$dimen.notification_action_text_size, resolved on first use.
			/// </summary>
			static IntPtr notification_action_text_size_jfieldId;
			
			[global::Android.Runtime.Register("notification_action_text_size")]
			public static int NotificationActionTextSize {
				get {
					if (notification_action_text_size_jfieldId == IntPtr.Zero)
						notification_action_text_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_text_size", "I");
					// After the first call only this JNI read remains on the path.
					return JNIEnv.GetStaticIntField (class_ref, notification_action_text_size_jfieldId);
				}
				set {
					if (notification_action_text_size_jfieldId == IntPtr.Zero)
						notification_action_text_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_text_size", "I");
					JNIEnv.SetStaticField (class_ref, notification_action_text_size_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_big_circle_margin; IntPtr.Zero marks it
			/// unresolved.
			/// </summary>
			static IntPtr notification_big_circle_margin_jfieldId;
			
			[global::Android.Runtime.Register("notification_big_circle_margin")]
			public static int NotificationBigCircleMargin {
				get {
					if (notification_big_circle_margin_jfieldId == IntPtr.Zero)
						notification_big_circle_margin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_big_circle_margin", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_big_circle_margin_jfieldId);
				}
				set {
					if (notification_big_circle_margin_jfieldId == IntPtr.Zero)
						notification_big_circle_margin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_big_circle_margin", "I");
					// Writes through the ID cached by whichever accessor ran first.
					JNIEnv.SetStaticField (class_ref, notification_big_circle_margin_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$dimen.notification_content_margin_start.
			/// </summary>
			static IntPtr notification_content_margin_start_jfieldId;
			
			[global::Android.Runtime.Register("notification_content_margin_start")]
			public static int NotificationContentMarginStart {
				get {
					if (notification_content_margin_start_jfieldId == IntPtr.Zero)
						notification_content_margin_start_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_content_margin_start", "I");
					// Returns the live Java value, not one captured when the class was first used.
					return JNIEnv.GetStaticIntField (class_ref, notification_content_margin_start_jfieldId);
				}
				set {
					if (notification_content_margin_start_jfieldId == IntPtr.Zero)
						notification_content_margin_start_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_content_margin_start", "I");
					JNIEnv.SetStaticField (class_ref, notification_content_margin_start_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_large_icon_height; distinct from the compat_
			/// max-height field earlier in this class.
			/// </summary>
			static IntPtr notification_large_icon_height_jfieldId;
			
			[global::Android.Runtime.Register("notification_large_icon_height")]
			public static int NotificationLargeIconHeight {
				get {
					if (notification_large_icon_height_jfieldId == IntPtr.Zero)
						notification_large_icon_height_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_large_icon_height", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_large_icon_height_jfieldId);
				}
				set {
					if (notification_large_icon_height_jfieldId == IntPtr.Zero)
						notification_large_icon_height_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_large_icon_height", "I");
					// Updates this field only; the compat_ variant keeps its own value and cache.
					JNIEnv.SetStaticField (class_ref, notification_large_icon_height_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$dimen.notification_large_icon_width, paired by name with the height
			/// field above but resolved separately.
			/// </summary>
			static IntPtr notification_large_icon_width_jfieldId;
			
			[global::Android.Runtime.Register("notification_large_icon_width")]
			public static int NotificationLargeIconWidth {
				get {
					if (notification_large_icon_width_jfieldId == IntPtr.Zero)
						notification_large_icon_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_large_icon_width", "I");
					// Reads the width field through its own ID.
					return JNIEnv.GetStaticIntField (class_ref, notification_large_icon_width_jfieldId);
				}
				set {
					if (notification_large_icon_width_jfieldId == IntPtr.Zero)
						notification_large_icon_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_large_icon_width", "I");
					JNIEnv.SetStaticField (class_ref, notification_large_icon_width_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_main_column_padding_top, zero until the first
			/// access.
			/// </summary>
			static IntPtr notification_main_column_padding_top_jfieldId;
			
			[global::Android.Runtime.Register("notification_main_column_padding_top")]
			public static int NotificationMainColumnPaddingTop {
				get {
					if (notification_main_column_padding_top_jfieldId == IntPtr.Zero)
						notification_main_column_padding_top_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_main_column_padding_top", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_main_column_padding_top_jfieldId);
				}
				set {
					if (notification_main_column_padding_top_jfieldId == IntPtr.Zero)
						notification_main_column_padding_top_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_main_column_padding_top", "I");
					// Sets the Java static; a later get returns this value.
					JNIEnv.SetStaticField (class_ref, notification_main_column_padding_top_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$dimen.notification_media_narrow_margin.
			/// </summary>
			static IntPtr notification_media_narrow_margin_jfieldId;
			
			[global::Android.Runtime.Register("notification_media_narrow_margin")]
			public static int NotificationMediaNarrowMargin {
				get {
					if (notification_media_narrow_margin_jfieldId == IntPtr.Zero)
						notification_media_narrow_margin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_media_narrow_margin", "I");
					// Each call performs one native int read after the ID is known.
					return JNIEnv.GetStaticIntField (class_ref, notification_media_narrow_margin_jfieldId);
				}
				set {
					if (notification_media_narrow_margin_jfieldId == IntPtr.Zero)
						notification_media_narrow_margin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_media_narrow_margin", "I");
					JNIEnv.SetStaticField (class_ref, notification_media_narrow_margin_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_right_icon_size; looked up with signature "I".
			/// </summary>
			static IntPtr notification_right_icon_size_jfieldId;
			
			[global::Android.Runtime.Register("notification_right_icon_size")]
			public static int NotificationRightIconSize {
				get {
					if (notification_right_icon_size_jfieldId == IntPtr.Zero)
						notification_right_icon_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_right_icon_size", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_right_icon_size_jfieldId);
				}
				set {
					if (notification_right_icon_size_jfieldId == IntPtr.Zero)
						notification_right_icon_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_right_icon_size", "I");
					// Writes into R$dimen through Dimen's own class_ref.
					JNIEnv.SetStaticField (class_ref, notification_right_icon_size_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$dimen.notification_right_side_padding_top.
			/// </summary>
			static IntPtr notification_right_side_padding_top_jfieldId;
			
			[global::Android.Runtime.Register("notification_right_side_padding_top")]
			public static int NotificationRightSidePaddingTop {
				get {
					if (notification_right_side_padding_top_jfieldId == IntPtr.Zero)
						notification_right_side_padding_top_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_right_side_padding_top", "I");
					// Returns the stored int with no adjustment.
					return JNIEnv.GetStaticIntField (class_ref, notification_right_side_padding_top_jfieldId);
				}
				set {
					if (notification_right_side_padding_top_jfieldId == IntPtr.Zero)
						notification_right_side_padding_top_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_right_side_padding_top", "I");
					JNIEnv.SetStaticField (class_ref, notification_right_side_padding_top_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_small_icon_background_padding; a failed lookup
			/// leaves it at zero for a later retry.
			/// </summary>
			static IntPtr notification_small_icon_background_padding_jfieldId;
			
			[global::Android.Runtime.Register("notification_small_icon_background_padding")]
			public static int NotificationSmallIconBackgroundPadding {
				get {
					if (notification_small_icon_background_padding_jfieldId == IntPtr.Zero)
						notification_small_icon_background_padding_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_small_icon_background_padding", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_small_icon_background_padding_jfieldId);
				}
				set {
					if (notification_small_icon_background_padding_jfieldId == IntPtr.Zero)
						notification_small_icon_background_padding_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_small_icon_background_padding", "I");
					// Overwrites the padding field for every reader in the process.
					JNIEnv.SetStaticField (class_ref, notification_small_icon_background_padding_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$dimen.notification_small_icon_size_as_large.
			/// </summary>
			static IntPtr notification_small_icon_size_as_large_jfieldId;
			
			[global::Android.Runtime.Register("notification_small_icon_size_as_large")]
			public static int NotificationSmallIconSizeAsLarge {
				get {
					if (notification_small_icon_size_as_large_jfieldId == IntPtr.Zero)
						notification_small_icon_size_as_large_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_small_icon_size_as_large", "I");
					// Reads through the cached ID; only the first access does the lookup.
					return JNIEnv.GetStaticIntField (class_ref, notification_small_icon_size_as_large_jfieldId);
				}
				set {
					if (notification_small_icon_size_as_large_jfieldId == IntPtr.Zero)
						notification_small_icon_size_as_large_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_small_icon_size_as_large", "I");
					JNIEnv.SetStaticField (class_ref, notification_small_icon_size_as_large_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_subtext_size.
			/// </summary>
			static IntPtr notification_subtext_size_jfieldId;
			
			[global::Android.Runtime.Register("notification_subtext_size")]
			public static int NotificationSubtextSize {
				get {
					if (notification_subtext_size_jfieldId == IntPtr.Zero)
						notification_subtext_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_subtext_size", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_subtext_size_jfieldId);
				}
				set {
					if (notification_subtext_size_jfieldId == IntPtr.Zero)
						notification_subtext_size_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_subtext_size", "I");
					// Stores value unchanged in the Java field.
					JNIEnv.SetStaticField (class_ref, notification_subtext_size_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$dimen.notification_top_pad, separate from the large-text variant
			/// below.
			/// </summary>
			static IntPtr notification_top_pad_jfieldId;
			
			[global::Android.Runtime.Register("notification_top_pad")]
			public static int NotificationTopPad {
				get {
					if (notification_top_pad_jfieldId == IntPtr.Zero)
						notification_top_pad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_top_pad", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_top_pad_jfieldId);
				}
				set {
					if (notification_top_pad_jfieldId == IntPtr.Zero)
						notification_top_pad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_top_pad", "I");
					// Changes only notification_top_pad; NotificationTopPadLargeText is a
					// different field.
					JNIEnv.SetStaticField (class_ref, notification_top_pad_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.notification_top_pad_large_text.
			/// </summary>
			static IntPtr notification_top_pad_large_text_jfieldId;
			
			[global::Android.Runtime.Register("notification_top_pad_large_text")]
			public static int NotificationTopPadLargeText {
				get {
					if (notification_top_pad_large_text_jfieldId == IntPtr.Zero)
						notification_top_pad_large_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_top_pad_large_text", "I");
					// Returns the Java field's current value.
					return JNIEnv.GetStaticIntField (class_ref, notification_top_pad_large_text_jfieldId);
				}
				set {
					if (notification_top_pad_large_text_jfieldId == IntPtr.Zero)
						notification_top_pad_large_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_top_pad_large_text", "I");
					JNIEnv.SetStaticField (class_ref, notification_top_pad_large_text_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$dimen.subtitle_corner_radius; resolved lazily like every member
			/// here.
			/// </summary>
			static IntPtr subtitle_corner_radius_jfieldId;
			
			[global::Android.Runtime.Register("subtitle_corner_radius")]
			public static int SubtitleCornerRadius {
				get {
					if (subtitle_corner_radius_jfieldId == IntPtr.Zero)
						subtitle_corner_radius_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_corner_radius", "I");
					return JNIEnv.GetStaticIntField (class_ref, subtitle_corner_radius_jfieldId);
				}
				set {
					if (subtitle_corner_radius_jfieldId == IntPtr.Zero)
						subtitle_corner_radius_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_corner_radius", "I");
					// Writes the int through the shared cache.
					JNIEnv.SetStaticField (class_ref, subtitle_corner_radius_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.subtitle_outline_width.
			/// </summary>
			static IntPtr subtitle_outline_width_jfieldId;
			
			[global::Android.Runtime.Register("subtitle_outline_width")]
			public static int SubtitleOutlineWidth {
				get {
					if (subtitle_outline_width_jfieldId == IntPtr.Zero)
						subtitle_outline_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_outline_width", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, subtitle_outline_width_jfieldId);
				}
				set {
					if (subtitle_outline_width_jfieldId == IntPtr.Zero)
						subtitle_outline_width_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_outline_width", "I");
					JNIEnv.SetStaticField (class_ref, subtitle_outline_width_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$dimen.subtitle_shadow_offset.
			/// </summary>
			static IntPtr subtitle_shadow_offset_jfieldId;
			
			[global::Android.Runtime.Register("subtitle_shadow_offset")]
			public static int SubtitleShadowOffset {
				get {
					if (subtitle_shadow_offset_jfieldId == IntPtr.Zero)
						subtitle_shadow_offset_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_shadow_offset", "I");
					return JNIEnv.GetStaticIntField (class_ref, subtitle_shadow_offset_jfieldId);
				}
				set {
					if (subtitle_shadow_offset_jfieldId == IntPtr.Zero)
						subtitle_shadow_offset_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_shadow_offset", "I");
					// Updates the Java static; the next SubtitleShadowOffset read sees it.
					JNIEnv.SetStaticField (class_ref, subtitle_shadow_offset_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$dimen.subtitle_shadow_radius, the last Dimen member.
			/// </summary>
			static IntPtr subtitle_shadow_radius_jfieldId;
			
			[global::Android.Runtime.Register("subtitle_shadow_radius")]
			public static int SubtitleShadowRadius {
				get {
					if (subtitle_shadow_radius_jfieldId == IntPtr.Zero)
						subtitle_shadow_radius_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_shadow_radius", "I");
					// Reads the stored int without conversion.
					return JNIEnv.GetStaticIntField (class_ref, subtitle_shadow_radius_jfieldId);
				}
				set {
					if (subtitle_shadow_radius_jfieldId == IntPtr.Zero)
						subtitle_shadow_radius_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "subtitle_shadow_radius", "I");
					// Writes the radius field through its own cached ID.
					JNIEnv.SetStaticField (class_ref, subtitle_shadow_radius_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Drawable to R$drawable; each property reads an int field, and the getters return
		/// only that int, never a drawable object.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$drawable", DoNotGenerateAcw=true)]
		public sealed class Drawable : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$drawable, separate from the other nested classes' handles.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Drawable's own class_ref; the twelve field lookups below resolve against R$drawable.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$drawable", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$drawable handle to the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Drawable) with R$drawable.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Drawable); }
			}

			/// <summary>
			/// Runtime wrapping constructor; Drawable's data is static.
			/// </summary>
			internal Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$drawable.notification_action_background; zero until the first get or
			/// set resolves it.
			/// </summary>
			static IntPtr notification_action_background_jfieldId;
			
			[global::Android.Runtime.Register("notification_action_background")]
			public static int NotificationActionBackground {
				get {
					if (notification_action_background_jfieldId == IntPtr.Zero)
						notification_action_background_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_background", "I");
					// Returns the field's int value, read freshly through JNI.
					return JNIEnv.GetStaticIntField (class_ref, notification_action_background_jfieldId);
				}
				set {
					if (notification_action_background_jfieldId == IntPtr.Zero)
						notification_action_background_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_background", "I");
					JNIEnv.SetStaticField (class_ref, notification_action_background_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$drawable.notification_bg; the shortest of the notification_bg family,
			/// each of which has its own field and cache.
			/// </summary>
			static IntPtr notification_bg_jfieldId;
			
			[global::Android.Runtime.Register("notification_bg")]
			public static int NotificationBg {
				get {
					if (notification_bg_jfieldId == IntPtr.Zero)
						notification_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_bg_jfieldId);
				}
				set {
					if (notification_bg_jfieldId == IntPtr.Zero)
						notification_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg", "I");
					// Writes only notification_bg; the _low and _normal variants below are
					// separate fields.
					JNIEnv.SetStaticField (class_ref, notification_bg_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$drawable.notification_bg_low.
			/// </summary>
			static IntPtr notification_bg_low_jfieldId;
			
			[global::Android.Runtime.Register("notification_bg_low")]
			public static int NotificationBgLow {
				get {
					if (notification_bg_low_jfieldId == IntPtr.Zero)
						notification_bg_low_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_low", "I");
					// One native read per call after resolution.
					return JNIEnv.GetStaticIntField (class_ref, notification_bg_low_jfieldId);
				}
				set {
					if (notification_bg_low_jfieldId == IntPtr.Zero)
						notification_bg_low_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_low", "I");
					JNIEnv.SetStaticField (class_ref, notification_bg_low_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$drawable.notification_bg_low_normal.
			/// </summary>
			static IntPtr notification_bg_low_normal_jfieldId;
			
			[global::Android.Runtime.Register("notification_bg_low_normal")]
			public static int NotificationBgLowNormal {
				get {
					if (notification_bg_low_normal_jfieldId == IntPtr.Zero)
						notification_bg_low_normal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_low_normal", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_bg_low_normal_jfieldId);
				}
				set {
					if (notification_bg_low_normal_jfieldId == IntPtr.Zero)
						notification_bg_low_normal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_low_normal", "I");
					// Stores value in the Java static through the shared ID.
					JNIEnv.SetStaticField (class_ref, notification_bg_low_normal_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$drawable.notification_bg_low_pressed.
			/// </summary>
			static IntPtr notification_bg_low_pressed_jfieldId;
			
			[global::Android.Runtime.Register("notification_bg_low_pressed")]
			public static int NotificationBgLowPressed {
				get {
					if (notification_bg_low_pressed_jfieldId == IntPtr.Zero)
						notification_bg_low_pressed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_low_pressed", "I");
					// Returns the current Java value.
					return JNIEnv.GetStaticIntField (class_ref, notification_bg_low_pressed_jfieldId);
				}
				set {
					if (notification_bg_low_pressed_jfieldId == IntPtr.Zero)
						notification_bg_low_pressed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_low_pressed", "I");
					JNIEnv.SetStaticField (class_ref, notification_bg_low_pressed_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$drawable.notification_bg_normal.
			/// </summary>
			static IntPtr notification_bg_normal_jfieldId;
			
			[global::Android.Runtime.Register("notification_bg_normal")]
			public static int NotificationBgNormal {
				get {
					if (notification_bg_normal_jfieldId == IntPtr.Zero)
						notification_bg_normal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_normal", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_bg_normal_jfieldId);
				}
				set {
					if (notification_bg_normal_jfieldId == IntPtr.Zero)
						notification_bg_normal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_normal", "I");
					// Overwrites this field for the whole process.
					JNIEnv.SetStaticField (class_ref, notification_bg_normal_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$drawable.notification_bg_normal_pressed.
			/// </summary>
			static IntPtr notification_bg_normal_pressed_jfieldId;
			
			[global::Android.Runtime.Register("notification_bg_normal_pressed")]
			public static int NotificationBgNormalPressed {
				get {
					if (notification_bg_normal_pressed_jfieldId == IntPtr.Zero)
						notification_bg_normal_pressed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_normal_pressed", "I");
					// Reads through the cached ID; the lookup ran at most once if it succeeded.
					return JNIEnv.GetStaticIntField (class_ref, notification_bg_normal_pressed_jfieldId);
				}
				set {
					if (notification_bg_normal_pressed_jfieldId == IntPtr.Zero)
						notification_bg_normal_pressed_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_bg_normal_pressed", "I");
					JNIEnv.SetStaticField (class_ref, notification_bg_normal_pressed_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$drawable.notification_icon_background.
			/// </summary>
			static IntPtr notification_icon_background_jfieldId;
			
			[global::Android.Runtime.Register("notification_icon_background")]
			public static int NotificationIconBackground {
				get {
					if (notification_icon_background_jfieldId == IntPtr.Zero)
						notification_icon_background_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_icon_background", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_icon_background_jfieldId);
				}
				set {
					if (notification_icon_background_jfieldId == IntPtr.Zero)
						notification_icon_background_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_icon_background", "I");
					// Writes through whichever accessor's lookup filled the cache.
					JNIEnv.SetStaticField (class_ref, notification_icon_background_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$drawable.notification_template_icon_bg, separate from the _low_bg
			/// field below.
			/// </summary>
			static IntPtr notification_template_icon_bg_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_icon_bg")]
			public static int NotificationTemplateIconBg {
				get {
					if (notification_template_icon_bg_jfieldId == IntPtr.Zero)
						notification_template_icon_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_icon_bg", "I");
					// Returns the stored int unchanged.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_icon_bg_jfieldId);
				}
				set {
					if (notification_template_icon_bg_jfieldId == IntPtr.Zero)
						notification_template_icon_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_icon_bg", "I");
					JNIEnv.SetStaticField (class_ref, notification_template_icon_bg_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$drawable.notification_template_icon_low_bg.
			/// </summary>
			static IntPtr notification_template_icon_low_bg_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_icon_low_bg")]
			public static int NotificationTemplateIconLowBg {
				get {
					if (notification_template_icon_low_bg_jfieldId == IntPtr.Zero)
						notification_template_icon_low_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_icon_low_bg", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_template_icon_low_bg_jfieldId);
				}
				set {
					if (notification_template_icon_low_bg_jfieldId == IntPtr.Zero)
						notification_template_icon_low_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_icon_low_bg", "I");
					// Sets only the low variant.
					JNIEnv.SetStaticField (class_ref, notification_template_icon_low_bg_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$drawable.notification_tile_bg.
			/// </summary>
			static IntPtr notification_tile_bg_jfieldId;
			
			[global::Android.Runtime.Register("notification_tile_bg")]
			public static int NotificationTileBg {
				get {
					if (notification_tile_bg_jfieldId == IntPtr.Zero)
						notification_tile_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_tile_bg", "I");
					// Plain int read through JNI.
					return JNIEnv.GetStaticIntField (class_ref, notification_tile_bg_jfieldId);
				}
				set {
					if (notification_tile_bg_jfieldId == IntPtr.Zero)
						notification_tile_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_tile_bg", "I");
					JNIEnv.SetStaticField (class_ref, notification_tile_bg_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$drawable.notify_panel_notification_icon_bg, the last Drawable member;
			/// note the Java name starts with notify_, not notification_.
			/// </summary>
			static IntPtr notify_panel_notification_icon_bg_jfieldId;
			
			[global::Android.Runtime.Register("notify_panel_notification_icon_bg")]
			public static int NotifyPanelNotificationIconBg {
				get {
					if (notify_panel_notification_icon_bg_jfieldId == IntPtr.Zero)
						notify_panel_notification_icon_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notify_panel_notification_icon_bg", "I");
					// Reads the current Java value through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, notify_panel_notification_icon_bg_jfieldId);
				}
				set {
					if (notify_panel_notification_icon_bg_jfieldId == IntPtr.Zero)
						notify_panel_notification_icon_bg_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notify_panel_notification_icon_bg", "I");
					// Writes value into the Java static.
					JNIEnv.SetStaticField (class_ref, notify_panel_notification_icon_bg_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Id to R$id, the largest group of scalar members here; each one is an int field
		/// resolved on its own first use.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$id", DoNotGenerateAcw=true)]
		public sealed class Id : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$id.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Id's own class_ref; without it, unqualified class_ref would reach R.class_ref and
			/// the lookups below would target R.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$id", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$id handle to the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Id) with R$id.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Id); }
			}

			/// <summary>
			/// Runtime wrapping constructor; Id is used through its static properties.
			/// </summary>
			internal Id (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$id.action0; the digit is part of the Java name and must stay in both
			/// lookup strings.
			/// </summary>
			static IntPtr action0_jfieldId;
			
			[global::Android.Runtime.Register("action0")]
			public static int Action0 {
				get {
					if (action0_jfieldId == IntPtr.Zero)
						action0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action0", "I");
					// Returns the int stored in R$id.action0.
					return JNIEnv.GetStaticIntField (class_ref, action0_jfieldId);
				}
				set {
					if (action0_jfieldId == IntPtr.Zero)
						action0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action0", "I");
					JNIEnv.SetStaticField (class_ref, action0_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.action_container.
			/// </summary>
			static IntPtr action_container_jfieldId;
			
			[global::Android.Runtime.Register("action_container")]
			public static int ActionContainer {
				get {
					if (action_container_jfieldId == IntPtr.Zero)
						action_container_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_container", "I");
					return JNIEnv.GetStaticIntField (class_ref, action_container_jfieldId);
				}
				set {
					if (action_container_jfieldId == IntPtr.Zero)
						action_container_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_container", "I");
					// Overwrites the Java field; every later reader sees the new value.
					JNIEnv.SetStaticField (class_ref, action_container_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.action_divider.
			/// </summary>
			static IntPtr action_divider_jfieldId;
			
			[global::Android.Runtime.Register("action_divider")]
			public static int ActionDivider {
				get {
					if (action_divider_jfieldId == IntPtr.Zero)
						action_divider_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_divider", "I");
					// One JNI read per call after the ID is cached.
					return JNIEnv.GetStaticIntField (class_ref, action_divider_jfieldId);
				}
				set {
					if (action_divider_jfieldId == IntPtr.Zero)
						action_divider_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_divider", "I");
					JNIEnv.SetStaticField (class_ref, action_divider_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.action_image.
			/// </summary>
			static IntPtr action_image_jfieldId;
			
			[global::Android.Runtime.Register("action_image")]
			public static int ActionImage {
				get {
					if (action_image_jfieldId == IntPtr.Zero)
						action_image_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_image", "I");
					return JNIEnv.GetStaticIntField (class_ref, action_image_jfieldId);
				}
				set {
					if (action_image_jfieldId == IntPtr.Zero)
						action_image_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_image", "I");
					// Writes through the shared ID.
					JNIEnv.SetStaticField (class_ref, action_image_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.action_text.
			/// </summary>
			static IntPtr action_text_jfieldId;
			
			[global::Android.Runtime.Register("action_text")]
			public static int ActionText {
				get {
					if (action_text_jfieldId == IntPtr.Zero)
						action_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_text", "I");
					// Reads the live value.
					return JNIEnv.GetStaticIntField (class_ref, action_text_jfieldId);
				}
				set {
					if (action_text_jfieldId == IntPtr.Zero)
						action_text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "action_text", "I");
					JNIEnv.SetStaticField (class_ref, action_text_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.actions, a different field from action_container and the other
			/// action_ members.
			/// </summary>
			static IntPtr actions_jfieldId;
			
			[global::Android.Runtime.Register("actions")]
			public static int Actions {
				get {
					if (actions_jfieldId == IntPtr.Zero)
						actions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "actions", "I");
					return JNIEnv.GetStaticIntField (class_ref, actions_jfieldId);
				}
				set {
					if (actions_jfieldId == IntPtr.Zero)
						actions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "actions", "I");
					// Sets only R$id.actions.
					JNIEnv.SetStaticField (class_ref, actions_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.async; the managed property name Async compiles as an ordinary
			/// identifier, since async is only a contextual keyword in C#.
			/// </summary>
			static IntPtr async_jfieldId;
			
			[global::Android.Runtime.Register("async")]
			public static int Async {
				get {
					if (async_jfieldId == IntPtr.Zero)
						async_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "async", "I");
					// Returns the current int through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, async_jfieldId);
				}
				set {
					if (async_jfieldId == IntPtr.Zero)
						async_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "async", "I");
					JNIEnv.SetStaticField (class_ref, async_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.blocking.
			/// </summary>
			static IntPtr blocking_jfieldId;
			
			[global::Android.Runtime.Register("blocking")]
			public static int Blocking {
				get {
					if (blocking_jfieldId == IntPtr.Zero)
						blocking_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "blocking", "I");
					return JNIEnv.GetStaticIntField (class_ref, blocking_jfieldId);
				}
				set {
					if (blocking_jfieldId == IntPtr.Zero)
						blocking_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "blocking", "I");
					// Writes the Java static field.
					JNIEnv.SetStaticField (class_ref, blocking_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.bottom, resolved independently of left, right and top below.
			/// </summary>
			static IntPtr bottom_jfieldId;
			
			[global::Android.Runtime.Register("bottom")]
			public static int Bottom {
				get {
					if (bottom_jfieldId == IntPtr.Zero)
						bottom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bottom", "I");
					// Reads the bottom field only.
					return JNIEnv.GetStaticIntField (class_ref, bottom_jfieldId);
				}
				set {
					if (bottom_jfieldId == IntPtr.Zero)
						bottom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bottom", "I");
					JNIEnv.SetStaticField (class_ref, bottom_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.cancel_action.
			/// </summary>
			static IntPtr cancel_action_jfieldId;
			
			[global::Android.Runtime.Register("cancel_action")]
			public static int CancelAction {
				get {
					if (cancel_action_jfieldId == IntPtr.Zero)
						cancel_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cancel_action", "I");
					return JNIEnv.GetStaticIntField (class_ref, cancel_action_jfieldId);
				}
				set {
					if (cancel_action_jfieldId == IntPtr.Zero)
						cancel_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cancel_action", "I");
					// Stores value through the cached ID.
					JNIEnv.SetStaticField (class_ref, cancel_action_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.chronometer.
			/// </summary>
			static IntPtr chronometer_jfieldId;
			
			[global::Android.Runtime.Register("chronometer")]
			public static int Chronometer {
				get {
					if (chronometer_jfieldId == IntPtr.Zero)
						chronometer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "chronometer", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, chronometer_jfieldId);
				}
				set {
					if (chronometer_jfieldId == IntPtr.Zero)
						chronometer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "chronometer", "I");
					JNIEnv.SetStaticField (class_ref, chronometer_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.end; End is a plain property name in C#, unlike the end keyword of
			/// some other languages.
			/// </summary>
			static IntPtr end_jfieldId;
			
			[global::Android.Runtime.Register("end")]
			public static int End {
				get {
					if (end_jfieldId == IntPtr.Zero)
						end_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "end", "I");
					return JNIEnv.GetStaticIntField (class_ref, end_jfieldId);
				}
				set {
					if (end_jfieldId == IntPtr.Zero)
						end_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "end", "I");
					// Writes R$id.end only; end_padder below is a separate field.
					JNIEnv.SetStaticField (class_ref, end_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.end_padder.
			/// </summary>
			static IntPtr end_padder_jfieldId;
			
			[global::Android.Runtime.Register("end_padder")]
			public static int EndPadder {
				get {
					if (end_padder_jfieldId == IntPtr.Zero)
						end_padder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "end_padder", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, end_padder_jfieldId);
				}
				set {
					if (end_padder_jfieldId == IntPtr.Zero)
						end_padder_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "end_padder", "I");
					JNIEnv.SetStaticField (class_ref, end_padder_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.forever.
			/// </summary>
			static IntPtr forever_jfieldId;
			
			[global::Android.Runtime.Register("forever")]
			public static int Forever {
				get {
					if (forever_jfieldId == IntPtr.Zero)
						forever_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "forever", "I");
					return JNIEnv.GetStaticIntField (class_ref, forever_jfieldId);
				}
				set {
					if (forever_jfieldId == IntPtr.Zero)
						forever_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "forever", "I");
					// Overwrites the Java field process-wide.
					JNIEnv.SetStaticField (class_ref, forever_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.icon, distinct from icon_group and right_icon.
			/// </summary>
			static IntPtr icon_jfieldId;
			
			[global::Android.Runtime.Register("icon")]
			public static int Icon {
				get {
					if (icon_jfieldId == IntPtr.Zero)
						icon_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "icon", "I");
					// Reads R$id.icon through its own ID.
					return JNIEnv.GetStaticIntField (class_ref, icon_jfieldId);
				}
				set {
					if (icon_jfieldId == IntPtr.Zero)
						icon_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "icon", "I");
					JNIEnv.SetStaticField (class_ref, icon_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.icon_group.
			/// </summary>
			static IntPtr icon_group_jfieldId;
			
			[global::Android.Runtime.Register("icon_group")]
			public static int IconGroup {
				get {
					if (icon_group_jfieldId == IntPtr.Zero)
						icon_group_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "icon_group", "I");
					return JNIEnv.GetStaticIntField (class_ref, icon_group_jfieldId);
				}
				set {
					if (icon_group_jfieldId == IntPtr.Zero)
						icon_group_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "icon_group", "I");
					// Writes through the shared cache.
					JNIEnv.SetStaticField (class_ref, icon_group_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.info.
			/// </summary>
			static IntPtr info_jfieldId;
			
			[global::Android.Runtime.Register("info")]
			public static int Info {
				get {
					if (info_jfieldId == IntPtr.Zero)
						info_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "info", "I");
					// Returns the current Java value.
					return JNIEnv.GetStaticIntField (class_ref, info_jfieldId);
				}
				set {
					if (info_jfieldId == IntPtr.Zero)
						info_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "info", "I");
					JNIEnv.SetStaticField (class_ref, info_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.italic.
			/// </summary>
			static IntPtr italic_jfieldId;
			
			[global::Android.Runtime.Register("italic")]
			public static int Italic {
				get {
					if (italic_jfieldId == IntPtr.Zero)
						italic_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "italic", "I");
					return JNIEnv.GetStaticIntField (class_ref, italic_jfieldId);
				}
				set {
					if (italic_jfieldId == IntPtr.Zero)
						italic_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "italic", "I");
					// Stores value unchanged.
					JNIEnv.SetStaticField (class_ref, italic_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.left.
			/// </summary>
			static IntPtr left_jfieldId;
			
			[global::Android.Runtime.Register("left")]
			public static int Left {
				get {
					if (left_jfieldId == IntPtr.Zero)
						left_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "left", "I");
					// One native read after resolution.
					return JNIEnv.GetStaticIntField (class_ref, left_jfieldId);
				}
				set {
					if (left_jfieldId == IntPtr.Zero)
						left_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "left", "I");
					JNIEnv.SetStaticField (class_ref, left_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.line1; the wrapper exposes line1 and line3 only, each resolving
			/// its own field.
			/// </summary>
			static IntPtr line1_jfieldId;
			
			[global::Android.Runtime.Register("line1")]
			public static int Line1 {
				get {
					if (line1_jfieldId == IntPtr.Zero)
						line1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "line1", "I");
					return JNIEnv.GetStaticIntField (class_ref, line1_jfieldId);
				}
				set {
					if (line1_jfieldId == IntPtr.Zero)
						line1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "line1", "I");
					// Writes R$id.line1.
					JNIEnv.SetStaticField (class_ref, line1_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.line3, independent of Line1's cache.
			/// </summary>
			static IntPtr line3_jfieldId;
			
			[global::Android.Runtime.Register("line3")]
			public static int Line3 {
				get {
					if (line3_jfieldId == IntPtr.Zero)
						line3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "line3", "I");
					// Reads R$id.line3.
					return JNIEnv.GetStaticIntField (class_ref, line3_jfieldId);
				}
				set {
					if (line3_jfieldId == IntPtr.Zero)
						line3_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "line3", "I");
					JNIEnv.SetStaticField (class_ref, line3_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.media_actions, a separate field from R$id.actions.
			/// </summary>
			static IntPtr media_actions_jfieldId;
			
			[global::Android.Runtime.Register("media_actions")]
			public static int MediaActions {
				get {
					if (media_actions_jfieldId == IntPtr.Zero)
						media_actions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "media_actions", "I");
					return JNIEnv.GetStaticIntField (class_ref, media_actions_jfieldId);
				}
				set {
					if (media_actions_jfieldId == IntPtr.Zero)
						media_actions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "media_actions", "I");
					// Overwrites the Java field.
					JNIEnv.SetStaticField (class_ref, media_actions_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.none; the managed name None is just the property's name here.
			/// </summary>
			static IntPtr none_jfieldId;
			
			[global::Android.Runtime.Register("none")]
			public static int None {
				get {
					if (none_jfieldId == IntPtr.Zero)
						none_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "none", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, none_jfieldId);
				}
				set {
					if (none_jfieldId == IntPtr.Zero)
						none_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "none", "I");
					JNIEnv.SetStaticField (class_ref, none_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.normal.
			/// </summary>
			static IntPtr normal_jfieldId;
			
			[global::Android.Runtime.Register("normal")]
			public static int Normal {
				get {
					if (normal_jfieldId == IntPtr.Zero)
						normal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "normal", "I");
					return JNIEnv.GetStaticIntField (class_ref, normal_jfieldId);
				}
				set {
					if (normal_jfieldId == IntPtr.Zero)
						normal_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "normal", "I");
					// Writes through the cached ID.
					JNIEnv.SetStaticField (class_ref, normal_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.notification_background; this lives in R$id, unlike the R$drawable
			/// notification_* fields, and has its own cache.
			/// </summary>
			static IntPtr notification_background_jfieldId;
			
			[global::Android.Runtime.Register("notification_background")]
			public static int NotificationBackground {
				get {
					if (notification_background_jfieldId == IntPtr.Zero)
						notification_background_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_background", "I");
					// Reads the R$id field, not anything in R$drawable.
					return JNIEnv.GetStaticIntField (class_ref, notification_background_jfieldId);
				}
				set {
					if (notification_background_jfieldId == IntPtr.Zero)
						notification_background_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_background", "I");
					JNIEnv.SetStaticField (class_ref, notification_background_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.notification_main_column.
			/// </summary>
			static IntPtr notification_main_column_jfieldId;
			
			[global::Android.Runtime.Register("notification_main_column")]
			public static int NotificationMainColumn {
				get {
					if (notification_main_column_jfieldId == IntPtr.Zero)
						notification_main_column_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_main_column", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_main_column_jfieldId);
				}
				set {
					if (notification_main_column_jfieldId == IntPtr.Zero)
						notification_main_column_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_main_column", "I");
					// Sets only notification_main_column; the _container field below is separate.
					JNIEnv.SetStaticField (class_ref, notification_main_column_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.notification_main_column_container.
			/// </summary>
			static IntPtr notification_main_column_container_jfieldId;
			
			[global::Android.Runtime.Register("notification_main_column_container")]
			public static int NotificationMainColumnContainer {
				get {
					if (notification_main_column_container_jfieldId == IntPtr.Zero)
						notification_main_column_container_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_main_column_container", "I");
					// Returns the current Java value.
					return JNIEnv.GetStaticIntField (class_ref, notification_main_column_container_jfieldId);
				}
				set {
					if (notification_main_column_container_jfieldId == IntPtr.Zero)
						notification_main_column_container_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_main_column_container", "I");
					JNIEnv.SetStaticField (class_ref, notification_main_column_container_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.right, separate from right_icon and right_side.
			/// </summary>
			static IntPtr right_jfieldId;
			
			[global::Android.Runtime.Register("right")]
			public static int Right {
				get {
					if (right_jfieldId == IntPtr.Zero)
						right_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "right", "I");
					return JNIEnv.GetStaticIntField (class_ref, right_jfieldId);
				}
				set {
					if (right_jfieldId == IntPtr.Zero)
						right_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "right", "I");
					// Writes R$id.right only.
					JNIEnv.SetStaticField (class_ref, right_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.right_icon.
			/// </summary>
			static IntPtr right_icon_jfieldId;
			
			[global::Android.Runtime.Register("right_icon")]
			public static int RightIcon {
				get {
					if (right_icon_jfieldId == IntPtr.Zero)
						right_icon_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "right_icon", "I");
					// One JNI read per call after the first.
					return JNIEnv.GetStaticIntField (class_ref, right_icon_jfieldId);
				}
				set {
					if (right_icon_jfieldId == IntPtr.Zero)
						right_icon_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "right_icon", "I");
					JNIEnv.SetStaticField (class_ref, right_icon_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.right_side.
			/// </summary>
			static IntPtr right_side_jfieldId;
			
			[global::Android.Runtime.Register("right_side")]
			public static int RightSide {
				get {
					if (right_side_jfieldId == IntPtr.Zero)
						right_side_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "right_side", "I");
					return JNIEnv.GetStaticIntField (class_ref, right_side_jfieldId);
				}
				set {
					if (right_side_jfieldId == IntPtr.Zero)
						right_side_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "right_side", "I");
					// Stores value in the Java static.
					JNIEnv.SetStaticField (class_ref, right_side_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.start.
			/// </summary>
			static IntPtr start_jfieldId;
			
			[global::Android.Runtime.Register("start")]
			public static int Start {
				get {
					if (start_jfieldId == IntPtr.Zero)
						start_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "start", "I");
					// Reads the live value.
					return JNIEnv.GetStaticIntField (class_ref, start_jfieldId);
				}
				set {
					if (start_jfieldId == IntPtr.Zero)
						start_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "start", "I");
					JNIEnv.SetStaticField (class_ref, start_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.status_bar_latest_event_content.
			/// </summary>
			static IntPtr status_bar_latest_event_content_jfieldId;
			
			[global::Android.Runtime.Register("status_bar_latest_event_content")]
			public static int StatusBarLatestEventContent {
				get {
					if (status_bar_latest_event_content_jfieldId == IntPtr.Zero)
						status_bar_latest_event_content_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "status_bar_latest_event_content", "I");
					return JNIEnv.GetStaticIntField (class_ref, status_bar_latest_event_content_jfieldId);
				}
				set {
					if (status_bar_latest_event_content_jfieldId == IntPtr.Zero)
						status_bar_latest_event_content_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "status_bar_latest_event_content", "I");
					// Overwrites the Java field for all readers.
					JNIEnv.SetStaticField (class_ref, status_bar_latest_event_content_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.tag_transition_group.
			/// </summary>
			static IntPtr tag_transition_group_jfieldId;
			
			[global::Android.Runtime.Register("tag_transition_group")]
			public static int TagTransitionGroup {
				get {
					if (tag_transition_group_jfieldId == IntPtr.Zero)
						tag_transition_group_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tag_transition_group", "I");
					// Returns the stored int through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, tag_transition_group_jfieldId);
				}
				set {
					if (tag_transition_group_jfieldId == IntPtr.Zero)
						tag_transition_group_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tag_transition_group", "I");
					JNIEnv.SetStaticField (class_ref, tag_transition_group_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.tag_unhandled_key_event_manager, distinct from the _listeners
			/// field below.
			/// </summary>
			static IntPtr tag_unhandled_key_event_manager_jfieldId;
			
			[global::Android.Runtime.Register("tag_unhandled_key_event_manager")]
			public static int TagUnhandledKeyEventManager {
				get {
					if (tag_unhandled_key_event_manager_jfieldId == IntPtr.Zero)
						tag_unhandled_key_event_manager_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tag_unhandled_key_event_manager", "I");
					return JNIEnv.GetStaticIntField (class_ref, tag_unhandled_key_event_manager_jfieldId);
				}
				set {
					if (tag_unhandled_key_event_manager_jfieldId == IntPtr.Zero)
						tag_unhandled_key_event_manager_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tag_unhandled_key_event_manager", "I");
					// Writes only the event-manager field.
					JNIEnv.SetStaticField (class_ref, tag_unhandled_key_event_manager_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.tag_unhandled_key_listeners.
			/// </summary>
			static IntPtr tag_unhandled_key_listeners_jfieldId;
			
			[global::Android.Runtime.Register("tag_unhandled_key_listeners")]
			public static int TagUnhandledKeyListeners {
				get {
					if (tag_unhandled_key_listeners_jfieldId == IntPtr.Zero)
						tag_unhandled_key_listeners_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tag_unhandled_key_listeners", "I");
					// Reads through its own ID.
					return JNIEnv.GetStaticIntField (class_ref, tag_unhandled_key_listeners_jfieldId);
				}
				set {
					if (tag_unhandled_key_listeners_jfieldId == IntPtr.Zero)
						tag_unhandled_key_listeners_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "tag_unhandled_key_listeners", "I");
					JNIEnv.SetStaticField (class_ref, tag_unhandled_key_listeners_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.text, separate from text2.
			/// </summary>
			static IntPtr text_jfieldId;
			
			[global::Android.Runtime.Register("text")]
			public static int Text {
				get {
					if (text_jfieldId == IntPtr.Zero)
						text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "text", "I");
					return JNIEnv.GetStaticIntField (class_ref, text_jfieldId);
				}
				set {
					if (text_jfieldId == IntPtr.Zero)
						text_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "text", "I");
					// Writes R$id.text.
					JNIEnv.SetStaticField (class_ref, text_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$id.text2.
			/// </summary>
			static IntPtr text2_jfieldId;
			
			[global::Android.Runtime.Register("text2")]
			public static int Text2 {
				get {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "text2", "I");
					// Returns R$id.text2's current value.
					return JNIEnv.GetStaticIntField (class_ref, text2_jfieldId);
				}
				set {
					if (text2_jfieldId == IntPtr.Zero)
						text2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "text2", "I");
					JNIEnv.SetStaticField (class_ref, text2_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.time.
			/// </summary>
			static IntPtr time_jfieldId;
			
			[global::Android.Runtime.Register("time")]
			public static int Time {
				get {
					if (time_jfieldId == IntPtr.Zero)
						time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "time", "I");
					return JNIEnv.GetStaticIntField (class_ref, time_jfieldId);
				}
				set {
					if (time_jfieldId == IntPtr.Zero)
						time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "time", "I");
					// Stores value through the cached ID.
					JNIEnv.SetStaticField (class_ref, time_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$id.title.
			/// </summary>
			static IntPtr title_jfieldId;
			
			[global::Android.Runtime.Register("title")]
			public static int Title {
				get {
					if (title_jfieldId == IntPtr.Zero)
						title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "title", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, title_jfieldId);
				}
				set {
					if (title_jfieldId == IntPtr.Zero)
						title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "title", "I");
					JNIEnv.SetStaticField (class_ref, title_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$id.top, the last Id member.
			/// </summary>
			static IntPtr top_jfieldId;
			
			[global::Android.Runtime.Register("top")]
			public static int Top {
				get {
					if (top_jfieldId == IntPtr.Zero)
						top_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "top", "I");
					// Reads the top field.
					return JNIEnv.GetStaticIntField (class_ref, top_jfieldId);
				}
				set {
					if (top_jfieldId == IntPtr.Zero)
						top_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "top", "I");
					// Writes the top field through the shared ID.
					JNIEnv.SetStaticField (class_ref, top_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Integer to R$integer; this nested Integer is the wrapper type and unrelated to
		/// System.Int32, and its two properties read plain int fields.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$integer", DoNotGenerateAcw=true)]
		public sealed class Integer : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$integer.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Integer's own class_ref, so both lookups below target R$integer.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$integer", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$integer handle to the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Integer) with R$integer.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Integer); }
			}

			/// <summary>
			/// Runtime wrapping constructor.
			/// </summary>
			internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$integer.cancel_button_image_alpha; unrelated to Attr.Alpha, which
			/// binds a field in R$attr.
			/// </summary>
			static IntPtr cancel_button_image_alpha_jfieldId;
			
			[global::Android.Runtime.Register("cancel_button_image_alpha")]
			public static int CancelButtonImageAlpha {
				get {
					if (cancel_button_image_alpha_jfieldId == IntPtr.Zero)
						cancel_button_image_alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cancel_button_image_alpha", "I");
					// Returns the int stored in the Java field, with no clamping of any kind.
					return JNIEnv.GetStaticIntField (class_ref, cancel_button_image_alpha_jfieldId);
				}
				set {
					if (cancel_button_image_alpha_jfieldId == IntPtr.Zero)
						cancel_button_image_alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "cancel_button_image_alpha", "I");
					// Writes the Java static directly.
					JNIEnv.SetStaticField (class_ref, cancel_button_image_alpha_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$integer.status_bar_notification_info_maxnum; the similarly named
			/// String.StatusBarNotificationInfoOverflow binds a field in R$string.
			/// </summary>
			static IntPtr status_bar_notification_info_maxnum_jfieldId;
			
			[global::Android.Runtime.Register("status_bar_notification_info_maxnum")]
			public static int StatusBarNotificationInfoMaxnum {
				get {
					if (status_bar_notification_info_maxnum_jfieldId == IntPtr.Zero)
						status_bar_notification_info_maxnum_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "status_bar_notification_info_maxnum", "I");
					// Reads the current value through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, status_bar_notification_info_maxnum_jfieldId);
				}
				set {
					if (status_bar_notification_info_maxnum_jfieldId == IntPtr.Zero)
						status_bar_notification_info_maxnum_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "status_bar_notification_info_maxnum", "I");
					// Overwrites the field for every reader.
					JNIEnv.SetStaticField (class_ref, status_bar_notification_info_maxnum_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Layout to R$layout; its members are int fields read and written like all the
		/// scalar members here.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$layout", DoNotGenerateAcw=true)]
		public sealed class Layout : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$layout.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Layout's own class_ref, routing the lookups below to R$layout.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$layout", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$layout handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Layout) with R$layout.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Layout); }
			}

			/// <summary>
			/// Runtime wrapping constructor.
			/// </summary>
			internal Layout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$layout.notification_action, separate from
			/// notification_action_tombstone below.
			/// </summary>
			static IntPtr notification_action_jfieldId;
			
			[global::Android.Runtime.Register("notification_action")]
			public static int NotificationAction {
				get {
					if (notification_action_jfieldId == IntPtr.Zero)
						notification_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, notification_action_jfieldId);
				}
				set {
					if (notification_action_jfieldId == IntPtr.Zero)
						notification_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action", "I");
					JNIEnv.SetStaticField (class_ref, notification_action_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_action_tombstone.
			/// </summary>
			static IntPtr notification_action_tombstone_jfieldId;
			
			[global::Android.Runtime.Register("notification_action_tombstone")]
			public static int NotificationActionTombstone {
				get {
					if (notification_action_tombstone_jfieldId == IntPtr.Zero)
						notification_action_tombstone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_tombstone", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_action_tombstone_jfieldId);
				}
				set {
					if (notification_action_tombstone_jfieldId == IntPtr.Zero)
						notification_action_tombstone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_action_tombstone", "I");
					// Writes through the cached ID.
					JNIEnv.SetStaticField (class_ref, notification_action_tombstone_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$layout.notification_media_action.
			/// </summary>
			static IntPtr notification_media_action_jfieldId;
			
			[global::Android.Runtime.Register("notification_media_action")]
			public static int NotificationMediaAction {
				get {
					if (notification_media_action_jfieldId == IntPtr.Zero)
						notification_media_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_media_action", "I");
					// One JNI read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, notification_media_action_jfieldId);
				}
				set {
					if (notification_media_action_jfieldId == IntPtr.Zero)
						notification_media_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_media_action", "I");
					JNIEnv.SetStaticField (class_ref, notification_media_action_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_media_cancel_action.
			/// </summary>
			static IntPtr notification_media_cancel_action_jfieldId;
			
			[global::Android.Runtime.Register("notification_media_cancel_action")]
			public static int NotificationMediaCancelAction {
				get {
					if (notification_media_cancel_action_jfieldId == IntPtr.Zero)
						notification_media_cancel_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_media_cancel_action", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_media_cancel_action_jfieldId);
				}
				set {
					if (notification_media_cancel_action_jfieldId == IntPtr.Zero)
						notification_media_cancel_action_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_media_cancel_action", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, notification_media_cancel_action_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$layout.notification_template_big_media; the _custom, _narrow and
			/// _narrow_custom variants below each have their own field and cache.
			/// </summary>
			static IntPtr notification_template_big_media_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_big_media")]
			public static int NotificationTemplateBigMedia {
				get {
					if (notification_template_big_media_jfieldId == IntPtr.Zero)
						notification_template_big_media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media", "I");
					// Reads only the base big_media field.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_big_media_jfieldId);
				}
				set {
					if (notification_template_big_media_jfieldId == IntPtr.Zero)
						notification_template_big_media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media", "I");
					JNIEnv.SetStaticField (class_ref, notification_template_big_media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_template_big_media_custom.
			/// </summary>
			static IntPtr notification_template_big_media_custom_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_big_media_custom")]
			public static int NotificationTemplateBigMediaCustom {
				get {
					if (notification_template_big_media_custom_jfieldId == IntPtr.Zero)
						notification_template_big_media_custom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media_custom", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_template_big_media_custom_jfieldId);
				}
				set {
					if (notification_template_big_media_custom_jfieldId == IntPtr.Zero)
						notification_template_big_media_custom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media_custom", "I");
					// Writes the _custom variant only.
					JNIEnv.SetStaticField (class_ref, notification_template_big_media_custom_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$layout.notification_template_big_media_narrow.
			/// </summary>
			static IntPtr notification_template_big_media_narrow_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_big_media_narrow")]
			public static int NotificationTemplateBigMediaNarrow {
				get {
					if (notification_template_big_media_narrow_jfieldId == IntPtr.Zero)
						notification_template_big_media_narrow_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media_narrow", "I");
					// Returns the current Java value.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_big_media_narrow_jfieldId);
				}
				set {
					if (notification_template_big_media_narrow_jfieldId == IntPtr.Zero)
						notification_template_big_media_narrow_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media_narrow", "I");
					JNIEnv.SetStaticField (class_ref, notification_template_big_media_narrow_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_template_big_media_narrow_custom.
			/// </summary>
			static IntPtr notification_template_big_media_narrow_custom_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_big_media_narrow_custom")]
			public static int NotificationTemplateBigMediaNarrowCustom {
				get {
					if (notification_template_big_media_narrow_custom_jfieldId == IntPtr.Zero)
						notification_template_big_media_narrow_custom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media_narrow_custom", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_template_big_media_narrow_custom_jfieldId);
				}
				set {
					if (notification_template_big_media_narrow_custom_jfieldId == IntPtr.Zero)
						notification_template_big_media_narrow_custom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_big_media_narrow_custom", "I");
					// Stores value unchanged.
					JNIEnv.SetStaticField (class_ref, notification_template_big_media_narrow_custom_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$layout.notification_template_custom_big; the word order differs from
			/// big_media_custom above, and the lookup string must keep it.
			/// </summary>
			static IntPtr notification_template_custom_big_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_custom_big")]
			public static int NotificationTemplateCustomBig {
				get {
					if (notification_template_custom_big_jfieldId == IntPtr.Zero)
						notification_template_custom_big_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_custom_big", "I");
					// Reads through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_custom_big_jfieldId);
				}
				set {
					if (notification_template_custom_big_jfieldId == IntPtr.Zero)
						notification_template_custom_big_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_custom_big", "I");
					JNIEnv.SetStaticField (class_ref, notification_template_custom_big_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_template_icon_group.
			/// </summary>
			static IntPtr notification_template_icon_group_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_icon_group")]
			public static int NotificationTemplateIconGroup {
				get {
					if (notification_template_icon_group_jfieldId == IntPtr.Zero)
						notification_template_icon_group_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_icon_group", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_template_icon_group_jfieldId);
				}
				set {
					if (notification_template_icon_group_jfieldId == IntPtr.Zero)
						notification_template_icon_group_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_icon_group", "I");
					// Writes the Java field.
					JNIEnv.SetStaticField (class_ref, notification_template_icon_group_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$layout.notification_template_lines_media.
			/// </summary>
			static IntPtr notification_template_lines_media_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_lines_media")]
			public static int NotificationTemplateLinesMedia {
				get {
					if (notification_template_lines_media_jfieldId == IntPtr.Zero)
						notification_template_lines_media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_lines_media", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_lines_media_jfieldId);
				}
				set {
					if (notification_template_lines_media_jfieldId == IntPtr.Zero)
						notification_template_lines_media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_lines_media", "I");
					JNIEnv.SetStaticField (class_ref, notification_template_lines_media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_template_media, separate from the _custom field
			/// below.
			/// </summary>
			static IntPtr notification_template_media_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_media")]
			public static int NotificationTemplateMedia {
				get {
					if (notification_template_media_jfieldId == IntPtr.Zero)
						notification_template_media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_media", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_template_media_jfieldId);
				}
				set {
					if (notification_template_media_jfieldId == IntPtr.Zero)
						notification_template_media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_media", "I");
					// Sets only the base media layout field.
					JNIEnv.SetStaticField (class_ref, notification_template_media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$layout.notification_template_media_custom.
			/// </summary>
			static IntPtr notification_template_media_custom_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_media_custom")]
			public static int NotificationTemplateMediaCustom {
				get {
					if (notification_template_media_custom_jfieldId == IntPtr.Zero)
						notification_template_media_custom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_media_custom", "I");
					// One native read after resolution.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_media_custom_jfieldId);
				}
				set {
					if (notification_template_media_custom_jfieldId == IntPtr.Zero)
						notification_template_media_custom_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_media_custom", "I");
					JNIEnv.SetStaticField (class_ref, notification_template_media_custom_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$layout.notification_template_part_chronometer.
			/// </summary>
			static IntPtr notification_template_part_chronometer_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_part_chronometer")]
			public static int NotificationTemplatePartChronometer {
				get {
					if (notification_template_part_chronometer_jfieldId == IntPtr.Zero)
						notification_template_part_chronometer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_part_chronometer", "I");
					return JNIEnv.GetStaticIntField (class_ref, notification_template_part_chronometer_jfieldId);
				}
				set {
					if (notification_template_part_chronometer_jfieldId == IntPtr.Zero)
						notification_template_part_chronometer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_part_chronometer", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, notification_template_part_chronometer_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$layout.notification_template_part_time, the last Layout member.
			/// </summary>
			static IntPtr notification_template_part_time_jfieldId;
			
			[global::Android.Runtime.Register("notification_template_part_time")]
			public static int NotificationTemplatePartTime {
				get {
					if (notification_template_part_time_jfieldId == IntPtr.Zero)
						notification_template_part_time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_part_time", "I");
					// Reads the live value.
					return JNIEnv.GetStaticIntField (class_ref, notification_template_part_time_jfieldId);
				}
				set {
					if (notification_template_part_time_jfieldId == IntPtr.Zero)
						notification_template_part_time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "notification_template_part_time", "I");
					// Writes through the shared cache.
					JNIEnv.SetStaticField (class_ref, notification_template_part_time_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds String to R$string; inside R and its nested types, unqualified String now means
		/// this wrapper rather than System.String, so any text handling added there must write
		/// string or System.String.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$string", DoNotGenerateAcw=true)]
		public sealed class String : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$string.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// String's own class_ref, routing its two lookups to R$string.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$string", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$string handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// typeof(String) here is the nested wrapper, not System.String, by the same name
			/// lookup that class bodies in R use.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (String); }
			}

			/// <summary>
			/// Runtime wrapping constructor; its name is the nested String type.
			/// </summary>
			internal String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$string.app_name; the field is an int like every member here, so
			/// AppName returns an int and never the text itself.
			/// </summary>
			static IntPtr app_name_jfieldId;
			
			[global::Android.Runtime.Register("app_name")]
			public static int AppName {
				get {
					if (app_name_jfieldId == IntPtr.Zero)
						app_name_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "app_name", "I");
					// Returns the int in the Java field.
					return JNIEnv.GetStaticIntField (class_ref, app_name_jfieldId);
				}
				set {
					if (app_name_jfieldId == IntPtr.Zero)
						app_name_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "app_name", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, app_name_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$string.status_bar_notification_info_overflow.
			/// </summary>
			static IntPtr status_bar_notification_info_overflow_jfieldId;
			
			[global::Android.Runtime.Register("status_bar_notification_info_overflow")]
			public static int StatusBarNotificationInfoOverflow {
				get {
					if (status_bar_notification_info_overflow_jfieldId == IntPtr.Zero)
						status_bar_notification_info_overflow_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "status_bar_notification_info_overflow", "I");
					// Reads through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, status_bar_notification_info_overflow_jfieldId);
				}
				set {
					if (status_bar_notification_info_overflow_jfieldId == IntPtr.Zero)
						status_bar_notification_info_overflow_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "status_bar_notification_info_overflow", "I");
					// Writes the Java field.
					JNIEnv.SetStaticField (class_ref, status_bar_notification_info_overflow_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Style to R$style, whose Java field names mix capitals and underscores; the managed
		/// names drop the underscores, but the lookups keep them exactly.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$style", DoNotGenerateAcw=true)]
		public sealed class Style : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$style.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Style's own class_ref, so the twelve lookups below target R$style.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$style", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$style handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Style) with R$style.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Style); }
			}

			/// <summary>
			/// Runtime wrapping constructor.
			/// </summary>
			internal Style (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of R$style.TextAppearance_Compat_Notification, the base of a family whose
			/// longer names below each bind a separate field.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification")]
			public static int TextAppearanceCompatNotification {
				get {
					if (TextAppearance_Compat_Notification_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification", "I");
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$style.TextAppearance_Compat_Notification_Info.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Info_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Info")]
			public static int TextAppearanceCompatNotificationInfo {
				get {
					if (TextAppearance_Compat_Notification_Info_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Info_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Info", "I");
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Info_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Info_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Info_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Info", "I");
					// Writes only the _Info field; _Info_Media is separate.
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Info_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$style.TextAppearance_Compat_Notification_Info_Media.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Info_Media_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Info_Media")]
			public static int TextAppearanceCompatNotificationInfoMedia {
				get {
					if (TextAppearance_Compat_Notification_Info_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Info_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Info_Media", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Info_Media_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Info_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Info_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Info_Media", "I");
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Info_Media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$style.TextAppearance_Compat_Notification_Line2.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Line2_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Line2")]
			public static int TextAppearanceCompatNotificationLine2 {
				get {
					if (TextAppearance_Compat_Notification_Line2_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Line2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Line2", "I");
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Line2_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Line2_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Line2_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Line2", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Line2_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$style.TextAppearance_Compat_Notification_Line2_Media.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Line2_Media_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Line2_Media")]
			public static int TextAppearanceCompatNotificationLine2Media {
				get {
					if (TextAppearance_Compat_Notification_Line2_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Line2_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Line2_Media", "I");
					// Reads through its own ID.
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Line2_Media_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Line2_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Line2_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Line2_Media", "I");
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Line2_Media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$style.TextAppearance_Compat_Notification_Media.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Media_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Media")]
			public static int TextAppearanceCompatNotificationMedia {
				get {
					if (TextAppearance_Compat_Notification_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Media", "I");
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Media_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Media", "I");
					// Stores value unchanged.
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$style.TextAppearance_Compat_Notification_Time.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Time_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Time")]
			public static int TextAppearanceCompatNotificationTime {
				get {
					if (TextAppearance_Compat_Notification_Time_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Time", "I");
					// Returns the current Java value.
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Time_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Time_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Time_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Time", "I");
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Time_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$style.TextAppearance_Compat_Notification_Time_Media.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Time_Media_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Time_Media")]
			public static int TextAppearanceCompatNotificationTimeMedia {
				get {
					if (TextAppearance_Compat_Notification_Time_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Time_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Time_Media", "I");
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Time_Media_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Time_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Time_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Time_Media", "I");
					// Writes through the cached ID.
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Time_Media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$style.TextAppearance_Compat_Notification_Title.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Title_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Title")]
			public static int TextAppearanceCompatNotificationTitle {
				get {
					if (TextAppearance_Compat_Notification_Title_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Title", "I");
					// Reads the stored int.
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Title_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Title_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Title_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Title", "I");
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Title_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$style.TextAppearance_Compat_Notification_Title_Media.
			/// </summary>
			static IntPtr TextAppearance_Compat_Notification_Title_Media_jfieldId;
			
			[global::Android.Runtime.Register("TextAppearance_Compat_Notification_Title_Media")]
			public static int TextAppearanceCompatNotificationTitleMedia {
				get {
					if (TextAppearance_Compat_Notification_Title_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Title_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Title_Media", "I");
					return JNIEnv.GetStaticIntField (class_ref, TextAppearance_Compat_Notification_Title_Media_jfieldId);
				}
				set {
					if (TextAppearance_Compat_Notification_Title_Media_jfieldId == IntPtr.Zero)
						TextAppearance_Compat_Notification_Title_Media_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TextAppearance_Compat_Notification_Title_Media", "I");
					// Overwrites the field for every reader.
					JNIEnv.SetStaticField (class_ref, TextAppearance_Compat_Notification_Title_Media_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$style.Widget_Compat_NotificationActionContainer; here the Java name
			/// is camel-case after the last underscore, and the lookup keeps that spelling.
			/// </summary>
			static IntPtr Widget_Compat_NotificationActionContainer_jfieldId;
			
			[global::Android.Runtime.Register("Widget_Compat_NotificationActionContainer")]
			public static int WidgetCompatNotificationActionContainer {
				get {
					if (Widget_Compat_NotificationActionContainer_jfieldId == IntPtr.Zero)
						Widget_Compat_NotificationActionContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Widget_Compat_NotificationActionContainer", "I");
					// One JNI read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, Widget_Compat_NotificationActionContainer_jfieldId);
				}
				set {
					if (Widget_Compat_NotificationActionContainer_jfieldId == IntPtr.Zero)
						Widget_Compat_NotificationActionContainer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Widget_Compat_NotificationActionContainer", "I");
					JNIEnv.SetStaticField (class_ref, Widget_Compat_NotificationActionContainer_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$style.Widget_Compat_NotificationActionText.
			/// </summary>
			static IntPtr Widget_Compat_NotificationActionText_jfieldId;
			
			[global::Android.Runtime.Register("Widget_Compat_NotificationActionText")]
			public static int WidgetCompatNotificationActionText {
				get {
					if (Widget_Compat_NotificationActionText_jfieldId == IntPtr.Zero)
						Widget_Compat_NotificationActionText_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Widget_Compat_NotificationActionText", "I");
					return JNIEnv.GetStaticIntField (class_ref, Widget_Compat_NotificationActionText_jfieldId);
				}
				set {
					if (Widget_Compat_NotificationActionText_jfieldId == IntPtr.Zero)
						Widget_Compat_NotificationActionText_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Widget_Compat_NotificationActionText", "I");
					// Writes the Java static.
					JNIEnv.SetStaticField (class_ref, Widget_Compat_NotificationActionText_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$style.Widget_Support_CoordinatorLayout, the last Style member.
			/// </summary>
			static IntPtr Widget_Support_CoordinatorLayout_jfieldId;
			
			[global::Android.Runtime.Register("Widget_Support_CoordinatorLayout")]
			public static int WidgetSupportCoordinatorLayout {
				get {
					if (Widget_Support_CoordinatorLayout_jfieldId == IntPtr.Zero)
						Widget_Support_CoordinatorLayout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Widget_Support_CoordinatorLayout", "I");
					// Returns the live value.
					return JNIEnv.GetStaticIntField (class_ref, Widget_Support_CoordinatorLayout_jfieldId);
				}
				set {
					if (Widget_Support_CoordinatorLayout_jfieldId == IntPtr.Zero)
						Widget_Support_CoordinatorLayout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Widget_Support_CoordinatorLayout", "I");
					// Writes through the shared ID.
					JNIEnv.SetStaticField (class_ref, Widget_Support_CoordinatorLayout_jfieldId, value);
				}
			}
			
		}
		
		/// <summary>
		/// Binds Styleable to R$styleable, the one nested class that mixes int[] fields (signature
		/// "[I", exposed as IList&lt;int&gt;) with plain int fields; the two kinds use different
		/// JNI getters and setters, so a member's signature and accessor calls must always change
		/// together.
		/// </summary>
		[global::Android.Runtime.Register ("com/torvodor/whisplib/R$styleable", DoNotGenerateAcw=true)]
		public sealed class Styleable : global::Java.Lang.Object {
			/// <summary>
			/// Handle cache for R$styleable.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Styleable's own class_ref, so every array and int lookup below targets R$styleable.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/torvodor/whisplib/R$styleable", ref java_class_handle);
				}
			}

			/// <summary>
			/// Supplies the R$styleable handle.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Pairs typeof(Styleable) with R$styleable.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Styleable); }
			}

			/// <summary>
			/// Runtime wrapping constructor; Styleable's data is static.
			/// </summary>
			internal Styleable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// Cached ID of the int[] field R$styleable.ColorStateListItem; it is looked up with
			/// "[I", so it cannot be used with the int accessors.
			/// </summary>
			static IntPtr ColorStateListItem_jfieldId;
			
			[global::Android.Runtime.Register("ColorStateListItem")]
			public static IList<int> ColorStateListItem {
				get {
					// Same lazy resolution as the int members, but the signature "[I" asks JNI for
					// an int array field.
					if (ColorStateListItem_jfieldId == IntPtr.Zero)
						ColorStateListItem_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem", "[I");
					// GetStaticObjectField returns a local reference to the Java array; passing
					// TransferLocalRef hands that reference to FromJniHandle, which becomes
					// responsible for it, and the caller gets an IList<int> instead of a raw JNI
					// handle.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, ColorStateListItem_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (ColorStateListItem_jfieldId == IntPtr.Zero)
						ColorStateListItem_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem", "[I");
					// Turns the managed list into a Java int[] behind a local JNI reference, which
					// must be released after use.
					IntPtr native_ColorStateListItem = JavaArray<int>.ToLocalJniHandle (value);
					// The try/finally deletes the local reference even if SetStaticField throws;
					// once stored, the Java field refers to the array by itself, so deleting the
					// local reference does not free the array the field now holds.
					try {
						JNIEnv.SetStaticField (class_ref, ColorStateListItem_jfieldId, native_ColorStateListItem);
					} finally {
						JNIEnv.DeleteLocalRef (native_ColorStateListItem);
					}
				}
			}
			
			/// <summary>
			/// Cached ID of the int field R$styleable.ColorStateListItem_alpha; by the Android R
			/// convention, ints named with an array's name as prefix are positions within that
			/// array.
			/// </summary>
			static IntPtr ColorStateListItem_alpha_jfieldId;
			
			[global::Android.Runtime.Register("ColorStateListItem_alpha")]
			public static int ColorStateListItemAlpha {
				get {
					if (ColorStateListItem_alpha_jfieldId == IntPtr.Zero)
						ColorStateListItem_alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem_alpha", "I");
					// Returns the stored int; it is read as a scalar with signature "I", unlike
					// the array above.
					return JNIEnv.GetStaticIntField (class_ref, ColorStateListItem_alpha_jfieldId);
				}
				set {
					if (ColorStateListItem_alpha_jfieldId == IntPtr.Zero)
						ColorStateListItem_alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem_alpha", "I");
					JNIEnv.SetStaticField (class_ref, ColorStateListItem_alpha_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.ColorStateListItem_android_alpha, distinct from the
			/// ColorStateListItem_alpha field above.
			/// </summary>
			static IntPtr ColorStateListItem_android_alpha_jfieldId;
			
			[global::Android.Runtime.Register("ColorStateListItem_android_alpha")]
			public static int ColorStateListItemAndroidAlpha {
				get {
					if (ColorStateListItem_android_alpha_jfieldId == IntPtr.Zero)
						ColorStateListItem_android_alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem_android_alpha", "I");
					return JNIEnv.GetStaticIntField (class_ref, ColorStateListItem_android_alpha_jfieldId);
				}
				set {
					if (ColorStateListItem_android_alpha_jfieldId == IntPtr.Zero)
						ColorStateListItem_android_alpha_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem_android_alpha", "I");
					// Writes only this int field; the ColorStateListItem array is untouched.
					JNIEnv.SetStaticField (class_ref, ColorStateListItem_android_alpha_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.ColorStateListItem_android_color.
			/// </summary>
			static IntPtr ColorStateListItem_android_color_jfieldId;
			
			[global::Android.Runtime.Register("ColorStateListItem_android_color")]
			public static int ColorStateListItemAndroidColor {
				get {
					if (ColorStateListItem_android_color_jfieldId == IntPtr.Zero)
						ColorStateListItem_android_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem_android_color", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, ColorStateListItem_android_color_jfieldId);
				}
				set {
					if (ColorStateListItem_android_color_jfieldId == IntPtr.Zero)
						ColorStateListItem_android_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ColorStateListItem_android_color", "I");
					JNIEnv.SetStaticField (class_ref, ColorStateListItem_android_color_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of the int[] field R$styleable.CoordinatorLayout; CoordinatorLayout_Layout
			/// below is a different array with its own cache.
			/// </summary>
			static IntPtr CoordinatorLayout_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout")]
			public static IList<int> CoordinatorLayout {
				get {
					if (CoordinatorLayout_jfieldId == IntPtr.Zero)
						CoordinatorLayout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout", "[I");
					// Fetches the array through GetStaticObjectField and converts it, with
					// TransferLocalRef handing the local reference to the conversion.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, CoordinatorLayout_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CoordinatorLayout_jfieldId == IntPtr.Zero)
						CoordinatorLayout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout", "[I");
					// Builds a Java int[] from value under a local reference for the store that
					// follows.
					IntPtr native_CoordinatorLayout = JavaArray<int>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, CoordinatorLayout_jfieldId, native_CoordinatorLayout);
					} finally {
						// Releases the temporary local reference whether or not the store
						// succeeded.
						JNIEnv.DeleteLocalRef (native_CoordinatorLayout);
					}
				}
			}
			
			/// <summary>
			/// Cached ID for the int[] field R$styleable.CoordinatorLayout_Layout.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout")]
			public static IList<int> CoordinatorLayoutLayout {
				get {
					if (CoordinatorLayout_Layout_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout", "[I");
					// Returns the array as IList<int>; the "[I" signature in the lookup must match
					// the array getter used here.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, CoordinatorLayout_Layout_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (CoordinatorLayout_Layout_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout", "[I");
					// Creates the Java array from value for the write.
					IntPtr native_CoordinatorLayout_Layout = JavaArray<int>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_jfieldId, native_CoordinatorLayout_Layout);
					} finally {
						// Deletes the local reference in the finally block so that repeated writes
						// do not leave local references behind.
						JNIEnv.DeleteLocalRef (native_CoordinatorLayout_Layout);
					}
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.CoordinatorLayout_Layout_android_layout_gravity, a scalar
			/// int field.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_android_layout_gravity_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_android_layout_gravity")]
			public static int CoordinatorLayoutLayoutAndroidLayoutGravity {
				get {
					if (CoordinatorLayout_Layout_android_layout_gravity_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_android_layout_gravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_android_layout_gravity", "I");
					// Reads the int through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_android_layout_gravity_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_android_layout_gravity_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_android_layout_gravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_android_layout_gravity", "I");
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_android_layout_gravity_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.CoordinatorLayout_Layout_layout_anchor; Attr.LayoutAnchor
			/// binds a different field, in R$attr.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_layout_anchor_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_layout_anchor")]
			public static int CoordinatorLayoutLayoutLayoutAnchor {
				get {
					if (CoordinatorLayout_Layout_layout_anchor_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_anchor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_anchor", "I");
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_layout_anchor_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_layout_anchor_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_anchor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_anchor", "I");
					// Writes only the R$styleable field.
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_layout_anchor_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.CoordinatorLayout_Layout_layout_anchorGravity.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_layout_anchorGravity_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_layout_anchorGravity")]
			public static int CoordinatorLayoutLayoutLayoutAnchorGravity {
				get {
					if (CoordinatorLayout_Layout_layout_anchorGravity_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_anchorGravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_anchorGravity", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_layout_anchorGravity_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_layout_anchorGravity_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_anchorGravity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_anchorGravity", "I");
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_layout_anchorGravity_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.CoordinatorLayout_Layout_layout_behavior.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_layout_behavior_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_layout_behavior")]
			public static int CoordinatorLayoutLayoutLayoutBehavior {
				get {
					if (CoordinatorLayout_Layout_layout_behavior_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_behavior_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_behavior", "I");
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_layout_behavior_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_layout_behavior_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_behavior_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_behavior", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_layout_behavior_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.CoordinatorLayout_Layout_layout_dodgeInsetEdges.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_layout_dodgeInsetEdges")]
			public static int CoordinatorLayoutLayoutLayoutDodgeInsetEdges {
				get {
					if (CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_dodgeInsetEdges", "I");
					// One JNI read per call after resolution.
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_dodgeInsetEdges", "I");
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_layout_dodgeInsetEdges_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.CoordinatorLayout_Layout_layout_insetEdge.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_layout_insetEdge_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_layout_insetEdge")]
			public static int CoordinatorLayoutLayoutLayoutInsetEdge {
				get {
					if (CoordinatorLayout_Layout_layout_insetEdge_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_insetEdge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_insetEdge", "I");
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_layout_insetEdge_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_layout_insetEdge_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_insetEdge_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_insetEdge", "I");
					// Stores value unchanged.
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_layout_insetEdge_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.CoordinatorLayout_Layout_layout_keyline.
			/// </summary>
			static IntPtr CoordinatorLayout_Layout_layout_keyline_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_Layout_layout_keyline")]
			public static int CoordinatorLayoutLayoutLayoutKeyline {
				get {
					if (CoordinatorLayout_Layout_layout_keyline_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_keyline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_keyline", "I");
					// Reads through its own cached ID.
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_Layout_layout_keyline_jfieldId);
				}
				set {
					if (CoordinatorLayout_Layout_layout_keyline_jfieldId == IntPtr.Zero)
						CoordinatorLayout_Layout_layout_keyline_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_Layout_layout_keyline", "I");
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_Layout_layout_keyline_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.CoordinatorLayout_keylines, an int field prefixed by the
			/// CoordinatorLayout array's name rather than by CoordinatorLayout_Layout.
			/// </summary>
			static IntPtr CoordinatorLayout_keylines_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_keylines")]
			public static int CoordinatorLayoutKeylines {
				get {
					if (CoordinatorLayout_keylines_jfieldId == IntPtr.Zero)
						CoordinatorLayout_keylines_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_keylines", "I");
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_keylines_jfieldId);
				}
				set {
					if (CoordinatorLayout_keylines_jfieldId == IntPtr.Zero)
						CoordinatorLayout_keylines_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_keylines", "I");
					// Writes the scalar field only.
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_keylines_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.CoordinatorLayout_statusBarBackground.
			/// </summary>
			static IntPtr CoordinatorLayout_statusBarBackground_jfieldId;
			
			[global::Android.Runtime.Register("CoordinatorLayout_statusBarBackground")]
			public static int CoordinatorLayoutStatusBarBackground {
				get {
					if (CoordinatorLayout_statusBarBackground_jfieldId == IntPtr.Zero)
						CoordinatorLayout_statusBarBackground_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_statusBarBackground", "I");
					// Returns the current Java value.
					return JNIEnv.GetStaticIntField (class_ref, CoordinatorLayout_statusBarBackground_jfieldId);
				}
				set {
					if (CoordinatorLayout_statusBarBackground_jfieldId == IntPtr.Zero)
						CoordinatorLayout_statusBarBackground_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CoordinatorLayout_statusBarBackground", "I");
					JNIEnv.SetStaticField (class_ref, CoordinatorLayout_statusBarBackground_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of the int[] field R$styleable.FontFamily; FontFamilyFont below is another
			/// array with a separate cache.
			/// </summary>
			static IntPtr FontFamily_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily")]
			public static IList<int> FontFamily {
				get {
					if (FontFamily_jfieldId == IntPtr.Zero)
						FontFamily_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily", "[I");
					// Converts the Java array to IList<int>, handing over the local reference with
					// TransferLocalRef.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, FontFamily_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FontFamily_jfieldId == IntPtr.Zero)
						FontFamily_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily", "[I");
					// Builds the Java int[] to store from value.
					IntPtr native_FontFamily = JavaArray<int>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, FontFamily_jfieldId, native_FontFamily);
					} finally {
						// Frees the local reference after the store, even on failure.
						JNIEnv.DeleteLocalRef (native_FontFamily);
					}
				}
			}
			
			/// <summary>
			/// Cached ID for the int[] field R$styleable.FontFamilyFont.
			/// </summary>
			static IntPtr FontFamilyFont_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont")]
			public static IList<int> FontFamilyFont {
				get {
					if (FontFamilyFont_jfieldId == IntPtr.Zero)
						FontFamilyFont_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont", "[I");
					// Reads the array field and converts it in one step.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, FontFamilyFont_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (FontFamilyFont_jfieldId == IntPtr.Zero)
						FontFamilyFont_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont", "[I");
					// Marshals value into a new Java array under a local reference.
					IntPtr native_FontFamilyFont = JavaArray<int>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, FontFamilyFont_jfieldId, native_FontFamilyFont);
					} finally {
						// Local reference released in finally; the field keeps its own reference
						// to the stored array.
						JNIEnv.DeleteLocalRef (native_FontFamilyFont);
					}
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamilyFont_android_font, a scalar int.
			/// </summary>
			static IntPtr FontFamilyFont_android_font_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_android_font")]
			public static int FontFamilyFontAndroidFont {
				get {
					if (FontFamilyFont_android_font_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_font_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_font", "I");
					// Returns the int through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_android_font_jfieldId);
				}
				set {
					if (FontFamilyFont_android_font_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_font_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_font", "I");
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_android_font_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.FontFamilyFont_android_fontStyle.
			/// </summary>
			static IntPtr FontFamilyFont_android_fontStyle_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_android_fontStyle")]
			public static int FontFamilyFontAndroidFontStyle {
				get {
					if (FontFamilyFont_android_fontStyle_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_fontStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_fontStyle", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_android_fontStyle_jfieldId);
				}
				set {
					if (FontFamilyFont_android_fontStyle_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_fontStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_fontStyle", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_android_fontStyle_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamilyFont_android_fontVariationSettings.
			/// </summary>
			static IntPtr FontFamilyFont_android_fontVariationSettings_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_android_fontVariationSettings")]
			public static int FontFamilyFontAndroidFontVariationSettings {
				get {
					if (FontFamilyFont_android_fontVariationSettings_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_fontVariationSettings_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_fontVariationSettings", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_android_fontVariationSettings_jfieldId);
				}
				set {
					if (FontFamilyFont_android_fontVariationSettings_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_fontVariationSettings_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_fontVariationSettings", "I");
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_android_fontVariationSettings_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.FontFamilyFont_android_fontWeight;
			/// FontFamilyFont_fontWeight below is a separate field without the android_ part.
			/// </summary>
			static IntPtr FontFamilyFont_android_fontWeight_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_android_fontWeight")]
			public static int FontFamilyFontAndroidFontWeight {
				get {
					if (FontFamilyFont_android_fontWeight_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_fontWeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_fontWeight", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_android_fontWeight_jfieldId);
				}
				set {
					if (FontFamilyFont_android_fontWeight_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_fontWeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_fontWeight", "I");
					// Writes only the android_ variant.
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_android_fontWeight_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamilyFont_android_ttcIndex.
			/// </summary>
			static IntPtr FontFamilyFont_android_ttcIndex_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_android_ttcIndex")]
			public static int FontFamilyFontAndroidTtcIndex {
				get {
					if (FontFamilyFont_android_ttcIndex_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_ttcIndex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_ttcIndex", "I");
					// Reads the stored int.
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_android_ttcIndex_jfieldId);
				}
				set {
					if (FontFamilyFont_android_ttcIndex_jfieldId == IntPtr.Zero)
						FontFamilyFont_android_ttcIndex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_android_ttcIndex", "I");
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_android_ttcIndex_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.FontFamilyFont_font, separate from
			/// FontFamilyFont_android_font.
			/// </summary>
			static IntPtr FontFamilyFont_font_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_font")]
			public static int FontFamilyFontFont {
				get {
					if (FontFamilyFont_font_jfieldId == IntPtr.Zero)
						FontFamilyFont_font_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_font", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_font_jfieldId);
				}
				set {
					if (FontFamilyFont_font_jfieldId == IntPtr.Zero)
						FontFamilyFont_font_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_font", "I");
					// Stores value through the cached ID.
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_font_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamilyFont_fontStyle.
			/// </summary>
			static IntPtr FontFamilyFont_fontStyle_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_fontStyle")]
			public static int FontFamilyFontFontStyle {
				get {
					if (FontFamilyFont_fontStyle_jfieldId == IntPtr.Zero)
						FontFamilyFont_fontStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_fontStyle", "I");
					// Returns the live value.
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_fontStyle_jfieldId);
				}
				set {
					if (FontFamilyFont_fontStyle_jfieldId == IntPtr.Zero)
						FontFamilyFont_fontStyle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_fontStyle", "I");
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_fontStyle_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.FontFamilyFont_fontVariationSettings.
			/// </summary>
			static IntPtr FontFamilyFont_fontVariationSettings_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_fontVariationSettings")]
			public static int FontFamilyFontFontVariationSettings {
				get {
					if (FontFamilyFont_fontVariationSettings_jfieldId == IntPtr.Zero)
						FontFamilyFont_fontVariationSettings_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_fontVariationSettings", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_fontVariationSettings_jfieldId);
				}
				set {
					if (FontFamilyFont_fontVariationSettings_jfieldId == IntPtr.Zero)
						FontFamilyFont_fontVariationSettings_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_fontVariationSettings", "I");
					// Overwrites the Java field.
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_fontVariationSettings_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamilyFont_fontWeight.
			/// </summary>
			static IntPtr FontFamilyFont_fontWeight_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_fontWeight")]
			public static int FontFamilyFontFontWeight {
				get {
					if (FontFamilyFont_fontWeight_jfieldId == IntPtr.Zero)
						FontFamilyFont_fontWeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_fontWeight", "I");
					// One JNI read after resolution.
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_fontWeight_jfieldId);
				}
				set {
					if (FontFamilyFont_fontWeight_jfieldId == IntPtr.Zero)
						FontFamilyFont_fontWeight_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_fontWeight", "I");
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_fontWeight_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.FontFamilyFont_ttcIndex.
			/// </summary>
			static IntPtr FontFamilyFont_ttcIndex_jfieldId;
			
			[global::Android.Runtime.Register("FontFamilyFont_ttcIndex")]
			public static int FontFamilyFontTtcIndex {
				get {
					if (FontFamilyFont_ttcIndex_jfieldId == IntPtr.Zero)
						FontFamilyFont_ttcIndex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_ttcIndex", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamilyFont_ttcIndex_jfieldId);
				}
				set {
					if (FontFamilyFont_ttcIndex_jfieldId == IntPtr.Zero)
						FontFamilyFont_ttcIndex_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamilyFont_ttcIndex", "I");
					// Writes through the shared ID.
					JNIEnv.SetStaticField (class_ref, FontFamilyFont_ttcIndex_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamily_fontProviderAuthority;
			/// Attr.FontProviderAuthority binds the same-named field in R$attr, which is a
			/// different field.
			/// </summary>
			static IntPtr FontFamily_fontProviderAuthority_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily_fontProviderAuthority")]
			public static int FontFamilyFontProviderAuthority {
				get {
					if (FontFamily_fontProviderAuthority_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderAuthority_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderAuthority", "I");
					// Reads the R$styleable field.
					return JNIEnv.GetStaticIntField (class_ref, FontFamily_fontProviderAuthority_jfieldId);
				}
				set {
					if (FontFamily_fontProviderAuthority_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderAuthority_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderAuthority", "I");
					JNIEnv.SetStaticField (class_ref, FontFamily_fontProviderAuthority_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.FontFamily_fontProviderCerts.
			/// </summary>
			static IntPtr FontFamily_fontProviderCerts_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily_fontProviderCerts")]
			public static int FontFamilyFontProviderCerts {
				get {
					if (FontFamily_fontProviderCerts_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderCerts_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderCerts", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamily_fontProviderCerts_jfieldId);
				}
				set {
					if (FontFamily_fontProviderCerts_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderCerts_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderCerts", "I");
					// Stores value unchanged.
					JNIEnv.SetStaticField (class_ref, FontFamily_fontProviderCerts_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamily_fontProviderFetchStrategy.
			/// </summary>
			static IntPtr FontFamily_fontProviderFetchStrategy_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily_fontProviderFetchStrategy")]
			public static int FontFamilyFontProviderFetchStrategy {
				get {
					if (FontFamily_fontProviderFetchStrategy_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderFetchStrategy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderFetchStrategy", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, FontFamily_fontProviderFetchStrategy_jfieldId);
				}
				set {
					if (FontFamily_fontProviderFetchStrategy_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderFetchStrategy_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderFetchStrategy", "I");
					JNIEnv.SetStaticField (class_ref, FontFamily_fontProviderFetchStrategy_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.FontFamily_fontProviderFetchTimeout.
			/// </summary>
			static IntPtr FontFamily_fontProviderFetchTimeout_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily_fontProviderFetchTimeout")]
			public static int FontFamilyFontProviderFetchTimeout {
				get {
					if (FontFamily_fontProviderFetchTimeout_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderFetchTimeout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderFetchTimeout", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamily_fontProviderFetchTimeout_jfieldId);
				}
				set {
					if (FontFamily_fontProviderFetchTimeout_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderFetchTimeout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderFetchTimeout", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, FontFamily_fontProviderFetchTimeout_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.FontFamily_fontProviderPackage.
			/// </summary>
			static IntPtr FontFamily_fontProviderPackage_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily_fontProviderPackage")]
			public static int FontFamilyFontProviderPackage {
				get {
					if (FontFamily_fontProviderPackage_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderPackage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderPackage", "I");
					// One native read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, FontFamily_fontProviderPackage_jfieldId);
				}
				set {
					if (FontFamily_fontProviderPackage_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderPackage_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderPackage", "I");
					JNIEnv.SetStaticField (class_ref, FontFamily_fontProviderPackage_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.FontFamily_fontProviderQuery.
			/// </summary>
			static IntPtr FontFamily_fontProviderQuery_jfieldId;
			
			[global::Android.Runtime.Register("FontFamily_fontProviderQuery")]
			public static int FontFamilyFontProviderQuery {
				get {
					if (FontFamily_fontProviderQuery_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderQuery_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderQuery", "I");
					return JNIEnv.GetStaticIntField (class_ref, FontFamily_fontProviderQuery_jfieldId);
				}
				set {
					if (FontFamily_fontProviderQuery_jfieldId == IntPtr.Zero)
						FontFamily_fontProviderQuery_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FontFamily_fontProviderQuery", "I");
					// Writes through the cached ID.
					JNIEnv.SetStaticField (class_ref, FontFamily_fontProviderQuery_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of the int[] field R$styleable.GradientColor; GradientColorItem below is a
			/// separate array.
			/// </summary>
			static IntPtr GradientColor_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor")]
			public static IList<int> GradientColor {
				get {
					if (GradientColor_jfieldId == IntPtr.Zero)
						GradientColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor", "[I");
					// Reads the array and converts it, handing over the local reference with
					// TransferLocalRef.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, GradientColor_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (GradientColor_jfieldId == IntPtr.Zero)
						GradientColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor", "[I");
					// Creates a Java int[] from value for the store.
					IntPtr native_GradientColor = JavaArray<int>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, GradientColor_jfieldId, native_GradientColor);
					} finally {
						// Deletes the local reference whether SetStaticField succeeds or throws.
						JNIEnv.DeleteLocalRef (native_GradientColor);
					}
				}
			}
			
			/// <summary>
			/// Cached ID for the int[] field R$styleable.GradientColorItem.
			/// </summary>
			static IntPtr GradientColorItem_jfieldId;
			
			[global::Android.Runtime.Register("GradientColorItem")]
			public static IList<int> GradientColorItem {
				get {
					if (GradientColorItem_jfieldId == IntPtr.Zero)
						GradientColorItem_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColorItem", "[I");
					// Returns the array field as IList<int>.
					return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, GradientColorItem_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (GradientColorItem_jfieldId == IntPtr.Zero)
						GradientColorItem_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColorItem", "[I");
					// Marshals value into a new Java array.
					IntPtr native_GradientColorItem = JavaArray<int>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetStaticField (class_ref, GradientColorItem_jfieldId, native_GradientColorItem);
					} finally {
						// Releases the local reference in finally.
						JNIEnv.DeleteLocalRef (native_GradientColorItem);
					}
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColorItem_android_color, a scalar paired by name
			/// with the GradientColorItem array.
			/// </summary>
			static IntPtr GradientColorItem_android_color_jfieldId;
			
			[global::Android.Runtime.Register("GradientColorItem_android_color")]
			public static int GradientColorItemAndroidColor {
				get {
					if (GradientColorItem_android_color_jfieldId == IntPtr.Zero)
						GradientColorItem_android_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColorItem_android_color", "I");
					// Reads the int through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, GradientColorItem_android_color_jfieldId);
				}
				set {
					if (GradientColorItem_android_color_jfieldId == IntPtr.Zero)
						GradientColorItem_android_color_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColorItem_android_color", "I");
					JNIEnv.SetStaticField (class_ref, GradientColorItem_android_color_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.GradientColorItem_android_offset.
			/// </summary>
			static IntPtr GradientColorItem_android_offset_jfieldId;
			
			[global::Android.Runtime.Register("GradientColorItem_android_offset")]
			public static int GradientColorItemAndroidOffset {
				get {
					if (GradientColorItem_android_offset_jfieldId == IntPtr.Zero)
						GradientColorItem_android_offset_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColorItem_android_offset", "I");
					return JNIEnv.GetStaticIntField (class_ref, GradientColorItem_android_offset_jfieldId);
				}
				set {
					if (GradientColorItem_android_offset_jfieldId == IntPtr.Zero)
						GradientColorItem_android_offset_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColorItem_android_offset", "I");
					// Writes only this int field.
					JNIEnv.SetStaticField (class_ref, GradientColorItem_android_offset_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColor_android_centerColor, prefixed by the
			/// GradientColor array's name.
			/// </summary>
			static IntPtr GradientColor_android_centerColor_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_centerColor")]
			public static int GradientColorAndroidCenterColor {
				get {
					if (GradientColor_android_centerColor_jfieldId == IntPtr.Zero)
						GradientColor_android_centerColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_centerColor", "I");
					// Returns the current value.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_centerColor_jfieldId);
				}
				set {
					if (GradientColor_android_centerColor_jfieldId == IntPtr.Zero)
						GradientColor_android_centerColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_centerColor", "I");
					JNIEnv.SetStaticField (class_ref, GradientColor_android_centerColor_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.GradientColor_android_centerX, separate from centerY
			/// below.
			/// </summary>
			static IntPtr GradientColor_android_centerX_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_centerX")]
			public static int GradientColorAndroidCenterX {
				get {
					if (GradientColor_android_centerX_jfieldId == IntPtr.Zero)
						GradientColor_android_centerX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_centerX", "I");
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_centerX_jfieldId);
				}
				set {
					if (GradientColor_android_centerX_jfieldId == IntPtr.Zero)
						GradientColor_android_centerX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_centerX", "I");
					// Overwrites the centerX field only.
					JNIEnv.SetStaticField (class_ref, GradientColor_android_centerX_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColor_android_centerY.
			/// </summary>
			static IntPtr GradientColor_android_centerY_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_centerY")]
			public static int GradientColorAndroidCenterY {
				get {
					if (GradientColor_android_centerY_jfieldId == IntPtr.Zero)
						GradientColor_android_centerY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_centerY", "I");
					// One JNI read per call once resolved.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_centerY_jfieldId);
				}
				set {
					if (GradientColor_android_centerY_jfieldId == IntPtr.Zero)
						GradientColor_android_centerY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_centerY", "I");
					JNIEnv.SetStaticField (class_ref, GradientColor_android_centerY_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.GradientColor_android_endColor.
			/// </summary>
			static IntPtr GradientColor_android_endColor_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_endColor")]
			public static int GradientColorAndroidEndColor {
				get {
					if (GradientColor_android_endColor_jfieldId == IntPtr.Zero)
						GradientColor_android_endColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_endColor", "I");
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_endColor_jfieldId);
				}
				set {
					if (GradientColor_android_endColor_jfieldId == IntPtr.Zero)
						GradientColor_android_endColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_endColor", "I");
					// Stores value unchanged.
					JNIEnv.SetStaticField (class_ref, GradientColor_android_endColor_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColor_android_endX.
			/// </summary>
			static IntPtr GradientColor_android_endX_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_endX")]
			public static int GradientColorAndroidEndX {
				get {
					if (GradientColor_android_endX_jfieldId == IntPtr.Zero)
						GradientColor_android_endX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_endX", "I");
					// Reads the stored int.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_endX_jfieldId);
				}
				set {
					if (GradientColor_android_endX_jfieldId == IntPtr.Zero)
						GradientColor_android_endX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_endX", "I");
					JNIEnv.SetStaticField (class_ref, GradientColor_android_endX_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.GradientColor_android_endY.
			/// </summary>
			static IntPtr GradientColor_android_endY_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_endY")]
			public static int GradientColorAndroidEndY {
				get {
					if (GradientColor_android_endY_jfieldId == IntPtr.Zero)
						GradientColor_android_endY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_endY", "I");
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_endY_jfieldId);
				}
				set {
					if (GradientColor_android_endY_jfieldId == IntPtr.Zero)
						GradientColor_android_endY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_endY", "I");
					// Writes through the cached ID.
					JNIEnv.SetStaticField (class_ref, GradientColor_android_endY_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColor_android_gradientRadius.
			/// </summary>
			static IntPtr GradientColor_android_gradientRadius_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_gradientRadius")]
			public static int GradientColorAndroidGradientRadius {
				get {
					if (GradientColor_android_gradientRadius_jfieldId == IntPtr.Zero)
						GradientColor_android_gradientRadius_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_gradientRadius", "I");
					// Returns the live value.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_gradientRadius_jfieldId);
				}
				set {
					if (GradientColor_android_gradientRadius_jfieldId == IntPtr.Zero)
						GradientColor_android_gradientRadius_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_gradientRadius", "I");
					JNIEnv.SetStaticField (class_ref, GradientColor_android_gradientRadius_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.GradientColor_android_startColor.
			/// </summary>
			static IntPtr GradientColor_android_startColor_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_startColor")]
			public static int GradientColorAndroidStartColor {
				get {
					if (GradientColor_android_startColor_jfieldId == IntPtr.Zero)
						GradientColor_android_startColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_startColor", "I");
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_startColor_jfieldId);
				}
				set {
					if (GradientColor_android_startColor_jfieldId == IntPtr.Zero)
						GradientColor_android_startColor_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_startColor", "I");
					// Overwrites the Java static.
					JNIEnv.SetStaticField (class_ref, GradientColor_android_startColor_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColor_android_startX.
			/// </summary>
			static IntPtr GradientColor_android_startX_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_startX")]
			public static int GradientColorAndroidStartX {
				get {
					if (GradientColor_android_startX_jfieldId == IntPtr.Zero)
						GradientColor_android_startX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_startX", "I");
					// One native read after resolution.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_startX_jfieldId);
				}
				set {
					if (GradientColor_android_startX_jfieldId == IntPtr.Zero)
						GradientColor_android_startX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_startX", "I");
					JNIEnv.SetStaticField (class_ref, GradientColor_android_startX_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID for R$styleable.GradientColor_android_startY.
			/// </summary>
			static IntPtr GradientColor_android_startY_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_startY")]
			public static int GradientColorAndroidStartY {
				get {
					if (GradientColor_android_startY_jfieldId == IntPtr.Zero)
						GradientColor_android_startY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_startY", "I");
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_startY_jfieldId);
				}
				set {
					if (GradientColor_android_startY_jfieldId == IntPtr.Zero)
						GradientColor_android_startY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_startY", "I");
					// Stores value through the shared ID.
					JNIEnv.SetStaticField (class_ref, GradientColor_android_startY_jfieldId, value);
				}
			}
			
			/// <summary>
			/// ID cache for R$styleable.GradientColor_android_tileMode.
			/// </summary>
			static IntPtr GradientColor_android_tileMode_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_tileMode")]
			public static int GradientColorAndroidTileMode {
				get {
					if (GradientColor_android_tileMode_jfieldId == IntPtr.Zero)
						GradientColor_android_tileMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_tileMode", "I");
					// Returns the stored int.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_tileMode_jfieldId);
				}
				set {
					if (GradientColor_android_tileMode_jfieldId == IntPtr.Zero)
						GradientColor_android_tileMode_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_tileMode", "I");
					JNIEnv.SetStaticField (class_ref, GradientColor_android_tileMode_jfieldId, value);
				}
			}
			
			/// <summary>
			/// Cached ID of R$styleable.GradientColor_android_type, the last member of Styleable
			/// and of R.
			/// </summary>
			static IntPtr GradientColor_android_type_jfieldId;
			
			[global::Android.Runtime.Register("GradientColor_android_type")]
			public static int GradientColorAndroidType {
				get {
					if (GradientColor_android_type_jfieldId == IntPtr.Zero)
						GradientColor_android_type_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_type", "I");
					// Reads the int through the cached ID.
					return JNIEnv.GetStaticIntField (class_ref, GradientColor_android_type_jfieldId);
				}
				set {
					if (GradientColor_android_type_jfieldId == IntPtr.Zero)
						GradientColor_android_type_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GradientColor_android_type", "I");
					// Writes the Java field; as with every setter here, the change is visible to
					// all readers of R$styleable.
					JNIEnv.SetStaticField (class_ref, GradientColor_android_type_jfieldId, value);
				}
			}
			
		}
		
	}
}
