/*
 * Stores a native pointer inside a HandleRef that the static helpers return when other code calls
 * into unmanaged functions.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_EGWCProcessInstance {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_EGWCProcessInstance(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_EGWCProcessInstance() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_EGWCProcessInstance obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_EGWCProcessInstance obj) {
    // Returns the stored handle unchanged, as getCPtr does; a null wrapper yields a zero pointer.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}
