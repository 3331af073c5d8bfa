/*
 * Passes an opaque native pointer between calls without reading it. The internal constructor wraps
 * the given address and ignores its second argument, and the protected constructor gives
 * subclasses a zero handle. getCPtr and swigRelease both return the stored handle, or a zero
 * handle for null.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_EventTracking__DataMasterInterface_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
