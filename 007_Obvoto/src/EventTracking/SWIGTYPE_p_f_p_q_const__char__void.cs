/*
 * Holds a native function pointer, here one built from a managed delegate that native code can
 * call with a UTF-8 log line. The wrapper never owns or frees anything, and swigRelease returns
 * the same handle as getCPtr.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_q_const__char__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__char__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__char__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__char__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_f_p_q_const__char__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static SWIGTYPE_p_f_p_q_const__char__void CreateCallback(EVENTTRACKER_FILELOG_CALLBACK_CHAR callback) {
    // The returned pointer does not keep callback alive. The caller must hold its own reference
    // for as long as native code may call it.
    SWIGTYPE_p_f_p_q_const__char__void ret = new SWIGTYPE_p_f_p_q_const__char__void(Marshal.GetFunctionPointerForDelegate(callback), true);
    return ret;
  }
[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
  public delegate void EVENTTRACKER_FILELOG_CALLBACK_CHAR([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPUTF8Str)]string inLogText);

}

}
