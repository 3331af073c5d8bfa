// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_EVENT : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_EVENT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_EVENT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_EVENT() {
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
          EGAVDSPINVOKE.delete_EGAVDS_EVENT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EGAVDS_EVENT_TYPE type {
    get {
      return (EGAVDS_EVENT_TYPE)EGAVDSPINVOKE.EGAVDS_EVENT_type_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_type_set(swigCPtr, (int)value);
    }
  }

  public EGAVDS_EVENT_MODULE module {
    get {
      return (EGAVDS_EVENT_MODULE)EGAVDSPINVOKE.EGAVDS_EVENT_module_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_module_set(swigCPtr, (int)value);
    }
  }

  public EGAVDS_EVENT_DATA_TYPE dataType {
    get {
      return (EGAVDS_EVENT_DATA_TYPE)EGAVDSPINVOKE.EGAVDS_EVENT_dataType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_dataType_set(swigCPtr, (int)value);
    }
  }

  public SWIGTYPE_p_void deviceHandle {
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_deviceHandle_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_deviceHandle_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    }
  }

  public EGAVDS_EVENT_DATA data {
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_data_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new EGAVDS_EVENT_DATA(cPtr, false);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_data_set(swigCPtr, EGAVDS_EVENT_DATA.getCPtr(value));
    }
  }

  /// <summary>
  /// Wraps an event that native code passes to the event callback. The wrapper does not own the
  /// event, which stays valid only while the callback runs; a zero pointer gives null.
  /// </summary>
  public static EGAVDS_EVENT FromNativePointer(IntPtr cPtr) {
    return (cPtr == IntPtr.Zero) ? null : new EGAVDS_EVENT(cPtr, false);
  }

}

}
