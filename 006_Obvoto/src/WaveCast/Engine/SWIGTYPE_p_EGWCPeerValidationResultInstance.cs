/*
 * Keeps an unmanaged pointer behind a HandleRef; construction stores it once and the helpers only
 * read it back, with no release logic of its own.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_EGWCPeerValidationResultInstance {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_EGWCPeerValidationResultInstance(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_EGWCPeerValidationResultInstance() {
    // The protected constructor leaves the handle at zero with no owning object, for subclasses.
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_EGWCPeerValidationResultInstance obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_EGWCPeerValidationResultInstance obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}
