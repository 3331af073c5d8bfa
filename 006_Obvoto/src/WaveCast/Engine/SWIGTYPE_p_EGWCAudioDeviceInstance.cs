/*
 * Wraps an opaque native pointer in a HandleRef so other code can pass it to unmanaged calls
 * without knowing what it points to.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_EGWCAudioDeviceInstance {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_EGWCAudioDeviceInstance(global::System.IntPtr cPtr, bool futureUse) {
    // Pairing the pointer with this keeps the wrapper reachable while the pointer is in use by a
    // native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_EGWCAudioDeviceInstance() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_EGWCAudioDeviceInstance obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_EGWCAudioDeviceInstance obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}
