/*
 * Wraps a native record with a single background-polling flag, using the same owned or borrowed
 * handle scheme as the other parameter wrappers. The public constructor allocates and owns the
 * record, Dispose or the finalizer deletes it only while owned, and swigRelease hands the pointer
 * on.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport;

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

  /// <summary>
  /// Throws if ownership isn't held; otherwise it clears the flag so Dispose keeps the record, then
  /// returns the old handle.
  /// </summary>
  internal static HandleRef swigRelease(EGAVDS_OPEN_PARAMS obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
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
    // Locked so disposal deletes at most once; a zero handle makes repeat calls no-ops.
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

  /// <summary>
  /// Read and written straight from the native record on each access.
  /// </summary>
  public bool enableBackgroundPolling { set {
      EGAVDSPINVOKE.EGAVDS_OPEN_PARAMS_enableBackgroundPolling_set(swigCPtr, value);
    } get {
      bool ret = EGAVDSPINVOKE.EGAVDS_OPEN_PARAMS_enableBackgroundPolling_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDS_OPEN_PARAMS() : this(EGAVDSPINVOKE.new_EGAVDS_OPEN_PARAMS(), true) {
  }

}
