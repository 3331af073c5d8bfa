// C# proxy of a std::vector<EGAVDSGroupedFirmwareUpdateItem> of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class EgavdsGroupedFirmwareUpdateItemVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EgavdsGroupedFirmwareUpdateItemVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EgavdsGroupedFirmwareUpdateItemVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EgavdsGroupedFirmwareUpdateItemVector() {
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
          EGAVDSPINVOKE.delete_EgavdsGroupedFirmwareUpdateItemVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
