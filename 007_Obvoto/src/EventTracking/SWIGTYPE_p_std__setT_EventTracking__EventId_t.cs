/*
 * Opaque pointer holder. It stores the address in a HandleRef tied to itself, so the wrapper stays
 * reachable during native calls, and it never frees the pointed-to memory.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__setT_EventTracking__EventId_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_EventTracking__EventId_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__setT_EventTracking__EventId_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__setT_EventTracking__EventId_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__setT_EventTracking__EventId_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
