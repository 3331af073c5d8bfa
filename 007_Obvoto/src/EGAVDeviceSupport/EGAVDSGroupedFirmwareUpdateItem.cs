/*
 * Wraps a native item that pairs a child index with a nested firmware info object, reusing the
 * owning-pointer lifetime of the other wrappers: the public constructor allocates and owns the
 * item, and disposal deletes it once.
 */
namespace Obvoto.EGAVDeviceSupport {
using System;
using System.Runtime.InteropServices;

public class EGAVDSGroupedFirmwareUpdateItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDSGroupedFirmwareUpdateItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDSGroupedFirmwareUpdateItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDSGroupedFirmwareUpdateItem obj) {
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

  ~EGAVDSGroupedFirmwareUpdateItem() {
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
          EGAVDSPINVOKE.delete_EGAVDSGroupedFirmwareUpdateItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int ChildIndex {
    set {
      EGAVDSPINVOKE.EGAVDSGroupedFirmwareUpdateItem_ChildIndex_set(swigCPtr, value);
    } 
    get {
      int ret = EGAVDSPINVOKE.EGAVDSGroupedFirmwareUpdateItem_ChildIndex_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDSFirmwareInfo FirmwareInfo {
    set {
      // Passes the given wrapper's handle to native code; a null value becomes a zero handle.
      EGAVDSPINVOKE.EGAVDSGroupedFirmwareUpdateItem_FirmwareInfo_set(swigCPtr, EGAVDSFirmwareInfo.getCPtr(value));
    } 
    get {
      // Each read builds a new non-owning wrapper, so disposing it never deletes the nested native
      // object; a zero pointer from native code yields null instead of a wrapper.
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDSGroupedFirmwareUpdateItem_FirmwareInfo_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new EGAVDSFirmwareInfo(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates and owns a new native item.
  /// </summary>
  public EGAVDSGroupedFirmwareUpdateItem() : this(EGAVDSPINVOKE.new_EGAVDSGroupedFirmwareUpdateItem(), true) {
  }

}

}
