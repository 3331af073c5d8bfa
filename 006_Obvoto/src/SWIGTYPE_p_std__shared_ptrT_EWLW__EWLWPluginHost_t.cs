// C# side of the native EWLWPluginManager_API library, in the shape SWIG gives an opaque pointer
// type: the native library itself is not part of this source and is not rebuilt.
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_EWLW__EWLWPluginHost_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_EWLW__EWLWPluginHost_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_EWLW__EWLWPluginHost_t() {
    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_EWLW__EWLWPluginHost_t obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}
