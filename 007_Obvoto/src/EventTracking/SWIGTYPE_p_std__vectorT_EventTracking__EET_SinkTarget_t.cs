/*
 * Stores a native address in a HandleRef bound to this object, so the wrapper cannot be collected
 * in the middle of a native call that uses it. Nothing is owned or freed here, and null input maps
 * to a zero handle.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__vectorT_EventTracking__EET_SinkTarget_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
