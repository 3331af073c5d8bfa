/*
 * Wraps a native firmware-update state object holding a status, a percentage and a flag, with the
 * same pointer-and-ownership scheme as the firmware info wrapper. The public constructor allocates
 * and owns a native object, and Dispose, the finalizer or swigRelease zero the handle afterwards.
 */
namespace Obvoto.EGAVDeviceSupport {
using System;
using System.Runtime.InteropServices;

public class EGAVDSFirmwareUpdateState : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDSFirmwareUpdateState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDSFirmwareUpdateState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out: the flag is cleared before Dispose, so the native object survives and
  /// its handle is returned; a borrowed wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(EGAVDSFirmwareUpdateState obj) {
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

  ~EGAVDSFirmwareUpdateState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDSFirmwareUpdateState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Status is stored natively as int and cast back unchecked, so values outside FWUpdateStatus
  /// come back unnamed.
  /// </summary>
  public FWUpdateStatus Status {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareUpdateState_Status_set(swigCPtr, (int)value);
    } 
    get {
      FWUpdateStatus ret = (FWUpdateStatus)EGAVDSPINVOKE.EGAVDSFirmwareUpdateState_Status_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// ProgressPercent passes through as-is; nothing here clamps it to 0–100.
  /// </summary>
  public int ProgressPercent {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareUpdateState_ProgressPercent_set(swigCPtr, value);
    } 
    get {
      int ret = EGAVDSPINVOKE.EGAVDSFirmwareUpdateState_ProgressPercent_get(swigCPtr);
      return ret;
    } 
  }

  public bool WaitForDeviceToReappear {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareUpdateState_WaitForDeviceToReappear_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.EGAVDSFirmwareUpdateState_WaitForDeviceToReappear_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDSFirmwareUpdateState() : this(EGAVDSPINVOKE.new_EGAVDSFirmwareUpdateState(), true) {
  }

}

}
