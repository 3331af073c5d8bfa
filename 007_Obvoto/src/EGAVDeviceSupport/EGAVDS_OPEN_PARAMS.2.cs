/*
 * Wraps a native open-parameters object with one boolean field, enableBackgroundPolling, read and
 * written through EGAVDSPINVOKE, using the same pointer-and-ownership-flag lifetime rules as the
 * other wrappers here.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_OPEN_PARAMS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_OPEN_PARAMS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_OPEN_PARAMS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_OPEN_PARAMS obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Cleared before Dispose so that Dispose zeroes the handle without deleting the native
      // object.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~EGAVDS_OPEN_PARAMS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock plus zero-handle check make repeated or concurrent disposal harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_OPEN_PARAMS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool enableBackgroundPolling {
    set {
      EGAVDSPINVOKE.EGAVDS_OPEN_PARAMS_enableBackgroundPolling_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_OPEN_PARAMS_enableBackgroundPolling_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The parameterless constructor creates and owns the native object.
  /// </summary>
  public EGAVDS_OPEN_PARAMS() : this(EGAVDSPINVOKE.new_EGAVDS_OPEN_PARAMS(), true) {
  }

}

}
