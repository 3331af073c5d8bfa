/*
 * Opaque wrapper for a native address that managed code only forwards. It owns nothing and has no
 * dispose path. Because of that, swigRelease leaves the wrapper unchanged and returns the same
 * handle as getCPtr.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_EventTracking__SinkDataMasterConfig_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is not kept.
  /// </summary>
  internal SWIGTYPE_p_std__shared_ptrT_EventTracking__SinkDataMasterConfig_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_EventTracking__SinkDataMasterConfig_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_EventTracking__SinkDataMasterConfig_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_EventTracking__SinkDataMasterConfig_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
