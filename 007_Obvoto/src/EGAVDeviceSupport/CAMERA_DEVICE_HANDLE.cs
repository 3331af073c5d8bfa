// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_DEVICE_HANDLE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_DEVICE_HANDLE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_DEVICE_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAMERA_DEVICE_HANDLE() {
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
          EGAVDSPINVOKE.delete_CAMERA_DEVICE_HANDLE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int tag {
    get {
      return EGAVDSPINVOKE.CAMERA_DEVICE_HANDLE_tag_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.CAMERA_DEVICE_HANDLE_tag_set(swigCPtr, value);
    }
  }

  public CAMERA_DEVICE_HANDLE() : this(EGAVDSPINVOKE.new_CAMERA_DEVICE_HANDLE(), true) {
  }

}

}
