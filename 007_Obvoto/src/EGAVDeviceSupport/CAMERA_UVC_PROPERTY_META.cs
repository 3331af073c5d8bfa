/*
 * Wraps one native property-metadata record behind a HandleRef, and every property get and set is
 * forwarded to an EGAVDSPINVOKE accessor with the stored pointer. The swigCMemOwn flag decides
 * whether Dispose or the finalizer deletes the native record. swigRelease hands the pointer to
 * native code by clearing that flag before disposing. After disposal the handle is zero, and later
 * accessor calls pass that zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class CAMERA_UVC_PROPERTY_META : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot run while a call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native record; the public constructor sets it, and
  /// a wrapper built over a borrowed pointer gets false.
  /// </summary>
  protected bool swigCMemOwn;

  internal CAMERA_UVC_PROPERTY_META(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_UVC_PROPERTY_META obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when the wrapper does not own the record, because handing over a pointer it never owned
  /// could lead to a second delete; otherwise the flag is cleared first, so Dispose only zeroes the
  /// field and the caller gets the live pointer.
  /// </summary>
  internal static HandleRef swigRelease(CAMERA_UVC_PROPERTY_META obj) {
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

  ~CAMERA_UVC_PROPERTY_META() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The zero check makes repeated Dispose calls harmless: a second call, or the finalizer after
    // Dispose, sees a zero handle and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_UVC_PROPERTY_META(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The id crosses as an int in both directions, so a native value with no matching member comes
  /// back as an undefined enum value rather than failing.
  /// </summary>
  public CAMERA_UVC_PROPERTY_ID propertyId {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_propertyId_set(swigCPtr, (int)value);
    } 
    get {
      CAMERA_UVC_PROPERTY_ID ret = (CAMERA_UVC_PROPERTY_ID)EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_propertyId_get(swigCPtr);
      return ret;
    } 
  }

  public string name {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_name_set(swigCPtr, value);
    } 
    get {
      string ret = EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_name_get(swigCPtr);
      return ret;
    } 
  }

  public bool isStandardUVC {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isStandardUVC_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isStandardUVC_get(swigCPtr);
      return ret;
    } 
  }

  public bool isExtendedXU {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isExtendedXU_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isExtendedXU_get(swigCPtr);
      return ret;
    } 
  }

  public bool isReadOnly {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isReadOnly_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isReadOnly_get(swigCPtr);
      return ret;
    } 
  }

  public bool isAutoProperty {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isAutoProperty_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_META_isAutoProperty_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it, so disposing this wrapper deletes
  /// that record.
  /// </summary>
  public CAMERA_UVC_PROPERTY_META() : this(EGAVDSPINVOKE.new_CAMERA_UVC_PROPERTY_META(), true) {
  }

}

}
