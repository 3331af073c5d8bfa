/*
 * Wraps a native error event record that holds an integer code and a message string, each read and
 * written through EGAVDSPINVOKE on every access. An instance built from a native address with
 * cMemoryOwn false only views the record and never deletes it. The public constructor allocates a
 * record and owns it until Dispose, finalization or swigRelease.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_ERROR_EVENT_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_ERROR_EVENT_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_ERROR_EVENT_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_ERROR_EVENT_DATA obj) {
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

  ~EGAVDS_ERROR_EVENT_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is no longer needed, so it is suppressed to avoid a
    // second, empty pass.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_ERROR_EVENT_DATA(swigCPtr);
        }
        // The address is zeroed even when the record is not owned, so a non-owning wrapper also
        // stops pointing at the record after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int errorCode {
    get {
      return EGAVDSPINVOKE.EGAVDS_ERROR_EVENT_DATA_errorCode_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_ERROR_EVENT_DATA_errorCode_set(swigCPtr, value);
    }
  }

  public string errorMessage {
    get {
      return EGAVDSPINVOKE.EGAVDS_ERROR_EVENT_DATA_errorMessage_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_ERROR_EVENT_DATA_errorMessage_set(swigCPtr, value);
    }
  }

  public EGAVDS_ERROR_EVENT_DATA() : this(EGAVDSPINVOKE.new_EGAVDS_ERROR_EVENT_DATA(), true) {
  }
}
}
