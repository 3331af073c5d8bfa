// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_DEVICE_EVENT_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_DEVICE_EVENT_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_DEVICE_EVENT_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_DEVICE_EVENT_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_DEVICE_EVENT_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string identityKey {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_EVENT_DATA_identityKey_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_EVENT_DATA_identityKey_set(swigCPtr, value);
    }
  }

  public EGAVDS_DEVICE_EVENT_DATA() : this(EGAVDSPINVOKE.new_EGAVDS_DEVICE_EVENT_DATA(), true) {
  }

}

}
