/*
 * Opaque pointer holder with no members of its own. The internal constructor ignores its flag,
 * swigRelease is identical to getCPtr, and nothing here frees the native memory.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a subclass start with a zero handle.
  /// </summary>
  protected SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__functionT_void_fstd__string_const_RF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
