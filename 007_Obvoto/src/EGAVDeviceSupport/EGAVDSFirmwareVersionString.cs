/*
 * Wraps a native object holding a single firmware version string, with the same owning-pointer
 * lifetime as the other wrappers: the public constructor allocates and owns it, and disposal
 * deletes it once.
 */
namespace Obvoto.EGAVDeviceSupport {
using System;
using System.Runtime.InteropServices;

public class EGAVDSFirmwareVersionString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDSFirmwareVersionString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDSFirmwareVersionString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDSFirmwareVersionString obj) {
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

  ~EGAVDSFirmwareVersionString() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object only when owned, then zeroes the handle under the lock, so repeated
  /// or concurrent disposal frees it at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDSFirmwareVersionString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Reads and writes go straight to the native object on each access, so a set value is only
  /// visible through a later native read.
  /// </summary>
  public string FirmwareVersionString {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareVersionString_FirmwareVersionString_set(swigCPtr, value);
    } 
    get {
      string ret = EGAVDSPINVOKE.EGAVDSFirmwareVersionString_FirmwareVersionString_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDSFirmwareVersionString() : this(EGAVDSPINVOKE.new_EGAVDSFirmwareVersionString(), true) {
  }

}

}
