// The _JniMarshal_* delegate types that the Xamarin.Android build generates into a binding assembly: one per
// native callback signature (P/L = IntPtr, I = int, Z = bool, J = long, F = float, B = sbyte; after '_' the
// return type, V = void).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Cdecl makes a native function pointer built from each delegate use the C calling convention that
/// JNI native methods are called with. Here PPB_I takes the environment, the class or object
/// reference and one sbyte, and returns int.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPB_I (IntPtr jnienv, IntPtr klass, sbyte p0);
/// <summary>
/// PPFFF_V has three float arguments after the two pointers, p0 to p2 in name order, and no return
/// value.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPFFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PPFII_Z (IntPtr jnienv, IntPtr klass, float p0, int p1, int p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
/// <summary>
/// An L return, as here, hands back an IntPtr, a JNI reference rather than a managed object.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPIIII_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);
/// <summary>
/// The longest signature: the eleven letters IIILLIIIILI after PP map to p0 through p10, so the L
/// at positions 3, 4 and 9 are IntPtr and the rest int.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPIIILLIIIILI_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3, IntPtr p4, int p5, int p6, int p7, int p8, IntPtr p9, int p10);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPIII_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
/// <summary>
/// Void callbacks still take the environment and reference first: PPIIL_V receives int p0, int p1
/// and IntPtr p2.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPILI_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2);
/// <summary>
/// PPILI_I above and PPILI_V here share arguments and differ only in return, so each distinct
/// return type needs its own delegate.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPILI_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
/// <summary>
/// The single-int family, PPI_I, PPI_L, PPI_V and PPI_Z, repeats the same argument list once per
/// return letter.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPLII_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
/// <summary>
/// PPLILZZ_I mixes kinds: IntPtr p0, int p1, IntPtr p2, then bools p3 and p4, returning int.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPLILZZ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, bool p3, bool p4);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PPLIL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPLI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// PPLI_I, PPLI_V and PPLI_Z share IntPtr p0 and int p1, differing only in what they return.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPLLIII_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3, int p4);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
/// <summary>
/// In PPLLLIIIIIZI_I the Z at p8 is the only bool, after five ints p3 to p7 and before the final
/// int p9.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPLLLIIIIIZI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5, int p6, int p7, bool p8, int p9);
/// <summary>
/// PPLLLIIIIZI_L: four ints p3 to p6 precede the bool p7 and int p8, and the result is an IntPtr.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPLLLIIIIZI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5, int p6, bool p7, int p8);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPLLLIII_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5);
/// <summary>
/// PPLLLL_V takes four IntPtr arguments, the most IntPtr arguments of any delegate here.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// Callbacks taking one Java reference p0 come in four forms, PPL_I, PPL_L, PPL_V and PPL_Z, one
/// per return letter.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// PPZL_I puts the bool first, bool p0 then IntPtr p1, so letter order, not kind, sets the
/// parameter order.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPZL_I (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PPZ_I (IntPtr jnienv, IntPtr klass, bool p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// No letters between PP and the underscore means no arguments beyond the environment and the class
/// or object reference.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
/// <summary>
/// PP_J is the only delegate with a long result, the J of the naming scheme.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// PP_Z, a no-argument callback returning bool, is the last of the set.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
