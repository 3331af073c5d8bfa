// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA() {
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
          EGAVDSPINVOKE.delete_EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA() : this(EGAVDSPINVOKE.new_EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA(), true) {
  }

}

}
