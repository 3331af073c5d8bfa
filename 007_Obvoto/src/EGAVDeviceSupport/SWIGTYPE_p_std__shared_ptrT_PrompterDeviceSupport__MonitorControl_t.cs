/*
 * Holds a native pointer as an opaque handle that C# code only passes back to native calls; the
 * internal constructor stores the given pointer, and the protected one stores a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class SWIGTYPE_p_std__shared_ptrT_PrompterDeviceSupport__MonitorControl_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_PrompterDeviceSupport__MonitorControl_t(IntPtr cPtr, bool futureUse) {
    // Naming this object as the wrapper keeps it from being collected while a native call is using
    // the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_PrompterDeviceSupport__MonitorControl_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_PrompterDeviceSupport__MonitorControl_t obj) {
    // A null wrapper becomes a zero handle, so native code gets a null pointer instead of C#
    // throwing on the field access.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_PrompterDeviceSupport__MonitorControl_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
