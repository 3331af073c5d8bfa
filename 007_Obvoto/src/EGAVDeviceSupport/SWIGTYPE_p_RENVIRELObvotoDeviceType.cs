// C# wrapper of an opaque pointer type of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class SWIGTYPE_p_RENVIRELObvotoDeviceType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RENVIRELObvotoDeviceType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_RENVIRELObvotoDeviceType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_RENVIRELObvotoDeviceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
