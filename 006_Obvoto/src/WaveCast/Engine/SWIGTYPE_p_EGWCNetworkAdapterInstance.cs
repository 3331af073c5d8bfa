/*
 * Carries a native pointer for another opaque type; the two static helpers hand out its HandleRef,
 * and nothing here frees the pointer.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_EGWCNetworkAdapterInstance {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_EGWCNetworkAdapterInstance(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_EGWCNetworkAdapterInstance() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_EGWCNetworkAdapterInstance obj) {
    // A null wrapper yields a zero pointer, so callers may pass null straight through to native
    // code.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_EGWCNetworkAdapterInstance obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}
