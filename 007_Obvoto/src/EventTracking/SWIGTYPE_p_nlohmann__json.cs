/*
 * Opaque handle for the value returned by the GetJson methods. It only carries the pointer,
 * ignores the flag passed to its constructor and has no dispose step, so it never frees native
 * memory.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_nlohmann__json {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_nlohmann__json(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_nlohmann__json() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_nlohmann__json obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_nlohmann__json obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
