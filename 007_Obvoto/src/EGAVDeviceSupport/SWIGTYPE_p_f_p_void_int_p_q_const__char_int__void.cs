// C# wrapper of an opaque pointer type of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void Callback(IntPtr refCon, int logLevel, string logText, int logTextLen);

  // Native code keeps calling the log callback after initialization, so the delegate behind the
  // pointer must stay reachable for the life of the process.
  private static Callback keepAlive;

  /// <summary>
  /// Wraps a managed log callback as the native function pointer void (*)(void*, int, const char*, int).
  /// </summary>
  public static SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void CreateCallback(Callback callback) {
    keepAlive = callback;
    return new SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void(Marshal.GetFunctionPointerForDelegate(callback), false);
  }
}

}
