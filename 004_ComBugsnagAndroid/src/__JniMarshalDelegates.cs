// The JNI marshal delegate types that the .NET Android binding generator emits for each binding
// assembly (one per Java-to-managed callback shape: P = JNIEnv and this, then each argument, then the return).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// D stands for a double argument. The callback returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPD_L (IntPtr jnienv, IntPtr klass, double p0);
/// <summary>
/// Takes two int arguments and returns nothing.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
/// <summary>
/// Takes an int and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Takes an int and returns nothing.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Takes a long and then an object handle. The letters follow the Java parameter order, so JL and
/// LJ are different shapes.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPJL_L (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
/// <summary>
/// Takes a long and returns nothing.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
/// <summary>
/// Takes an object handle followed by a long, the reverse of the JL shape above.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
/// <summary>
/// Takes two object handles and an int, and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
/// <summary>
/// Takes two object handles and a long, and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLLJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, long p2);
/// <summary>
/// Takes three object handles and an int, and returns an object handle. Compare the void LLLI
/// shape, which is a separate delegate.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3);
/// <summary>
/// Takes four object handles and returns nothing.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
/// <summary>
/// Takes three object handles and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
/// <summary>
/// Takes two object handles and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// Takes an object handle and a boolean, and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Takes one object handle and returns a boolean.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Takes a boolean and returns an object handle.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// Takes no arguments and returns an int.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Takes no arguments and returns a long.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Takes no arguments and returns nothing, the simplest callback shape.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Takes no arguments and returns a boolean.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
