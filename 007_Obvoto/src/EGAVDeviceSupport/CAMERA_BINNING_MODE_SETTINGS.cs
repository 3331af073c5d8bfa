// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_BINNING_MODE_SETTINGS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_BINNING_MODE_SETTINGS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_BINNING_MODE_SETTINGS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAMERA_BINNING_MODE_SETTINGS() {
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
          EGAVDSPINVOKE.delete_CAMERA_BINNING_MODE_SETTINGS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort bitfield {
    get {
      return EGAVDSPINVOKE.CAMERA_BINNING_MODE_SETTINGS_bitfield_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.CAMERA_BINNING_MODE_SETTINGS_bitfield_set(swigCPtr, value);
    }
  }

  public CAMERA_BINNING_MODE_SETTINGS() : this(EGAVDSPINVOKE.new_CAMERA_BINNING_MODE_SETTINGS(), true) {
  }

}

}
