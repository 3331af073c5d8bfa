// C# wrapper of an opaque pointer type of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Wraps the address of an unmanaged event callback, void (*)(void*, const EGAVDS_EVENT*).
  /// </summary>
  public static SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void FromFunctionPointer(IntPtr functionPointer) {
    return new SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void(functionPointer, false);
  }
}

}
