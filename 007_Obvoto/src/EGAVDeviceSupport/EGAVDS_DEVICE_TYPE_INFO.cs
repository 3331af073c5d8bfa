/*
 * Wraps a native record that pairs a device category with a product name, and reads or writes both
 * through EGAVDSPINVOKE on every property access. The flag decides whether disposal deletes the
 * native record, and the address is zeroed after the first disposal.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_DEVICE_TYPE_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_DEVICE_TYPE_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_DEVICE_TYPE_INFO obj) {
    // A null wrapper maps to a zero HandleRef, so the native call receives a null pointer instead
    // of the managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_DEVICE_TYPE_INFO obj) {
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

  ~EGAVDS_DEVICE_TYPE_INFO() {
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
          EGAVDSPINVOKE.delete_EGAVDS_DEVICE_TYPE_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EGAVDS_DEVICE_CATEGORY category {
    get {
      // The cast does not validate the int, so an unknown category comes back as an unnamed enum
      // value.
      return (EGAVDS_DEVICE_CATEGORY)EGAVDSPINVOKE.EGAVDS_DEVICE_TYPE_INFO_category_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_TYPE_INFO_category_set(swigCPtr, (int)value);
    }
  }

  public string productName {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_TYPE_INFO_productName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_TYPE_INFO_productName_set(swigCPtr, value);
    }
  }

  public EGAVDS_DEVICE_TYPE_INFO() : this(EGAVDSPINVOKE.new_EGAVDS_DEVICE_TYPE_INFO(), true) {
  }
}
}
