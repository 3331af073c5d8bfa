/*
 * Carries an opaque native pointer through ObvotoEventtrackingPINVOKE calls without exposing its
 * contents. No ownership is tracked: the flag given to the internal constructor is dropped, and
 * there is no Dispose or finalizer.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__mapT_EventTracking__EventDataType_std__any_std__lessT_EventTracking__EventDataType_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_EventTracking__EventDataType_std__any_std__lessT_EventTracking__EventDataType_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_EventTracking__EventDataType_std__any_std__lessT_EventTracking__EventDataType_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_EventTracking__EventDataType_std__any_std__lessT_EventTracking__EventDataType_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Unlike in the owning wrappers, nothing is transferred here. It returns the same handle getCPtr
  /// would, or a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(SWIGTYPE_p_std__mapT_EventTracking__EventDataType_std__any_std__lessT_EventTracking__EventDataType_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
