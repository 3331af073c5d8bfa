// C# side of the native BririVel library, written in the shape SWIG gives its proxies: the native
// library itself is not part of this source and is not rebuilt; every member forwards to
// BririVelPINVOKE.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

public class SWIGTYPE_p_tallarex_token_list {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_tallarex_token_list(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_tallarex_token_list() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_tallarex_token_list obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
