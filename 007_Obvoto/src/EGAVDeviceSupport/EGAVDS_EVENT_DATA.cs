/*
 * Wraps a native event-data record in a managed object. Every property getter and setter forwards
 * to an EGAVDSPINVOKE call with the stored handle, so no value is cached on the managed side. The
 * object either owns the record, when made by the public constructor, or borrows one handed to the
 * internal constructor, and that ownership flag decides whether Dispose or the finalizer deletes
 * it. Nested records come back as fresh wrappers marked as not owning. swigRelease lets other
 * wrapper code take over the pointer and leaves this object with a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport;

public class EGAVDS_EVENT_DATA : IDisposable {
  /// <summary>
  /// Native handle paired with this wrapper, so the wrapper stays reachable for the whole of each
  /// interop call; reset to a zero handle once disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this object must delete the native record; it is cleared before deletion or on
  /// release, so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; pass true only when this object should delete the record, and false
  /// when something else keeps it alive.
  /// </summary>
  internal EGAVDS_EVENT_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_EVENT_DATA obj) {
    // A null wrapper maps to a zero handle, so null can be passed on to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this object never owned the pointer. Otherwise it clears the flag first, so the
  /// following Dispose only zeroes the handle instead of deleting, then returns the saved handle.
  /// Example: an owning object with handle H returns H and is left holding a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(EGAVDS_EVENT_DATA obj) {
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

  /// <summary>
  /// Runs only for objects never disposed, and frees the record if it is still owned.
  /// </summary>
  ~EGAVDS_EVENT_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The instance lock stops a Dispose and a second Dispose or the finalizer from both deleting;
    // once the handle is zero, later calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_EVENT_DATA(swigCPtr);
        }
        // The handle is zeroed even when not owned, so a borrowed record is dropped without being
        // deleted.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool boolValue { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_boolValue_set(swigCPtr, value);
    } get {
      bool ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_boolValue_get(swigCPtr);
      return ret;
    } 
  }

  public int int32Value { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int32Value_set(swigCPtr, value);
    } get {
      int ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int32Value_get(swigCPtr);
      return ret;
    } 
  }

  public long int64Value { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int64Value_set(swigCPtr, value);
    } get {
      long ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int64Value_get(swigCPtr);
      return ret;
    } 
  }

  public uint uint32Value { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint32Value_set(swigCPtr, value);
    } get {
      uint ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint32Value_get(swigCPtr);
      return ret;
    } 
  }

  public ulong uint64Value { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint64Value_set(swigCPtr, value);
    } get {
      ulong ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint64Value_get(swigCPtr);
      return ret;
    } 
  }

  public double doubleValue { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_doubleValue_set(swigCPtr, value);
    } get {
      double ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_doubleValue_get(swigCPtr);
      return ret;
    } 
  }

  public string stringValue { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_stringValue_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_stringValue_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDS_ERROR_EVENT_DATA error { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_error_set(swigCPtr, EGAVDS_ERROR_EVENT_DATA.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_error_get(swigCPtr);
      // A zero pointer gives null; otherwise each read builds a new wrapper with ownership false,
      // so two reads give distinct objects over the same native memory.
      EGAVDS_ERROR_EVENT_DATA ret = (cPtr == IntPtr.Zero) ? null : new EGAVDS_ERROR_EVENT_DATA(cPtr, false);
      return ret;
    } 
  }

  public PROMPTER_DEVICE_ID prompterDeviceId { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_prompterDeviceId_set(swigCPtr, PROMPTER_DEVICE_ID.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_prompterDeviceId_get(swigCPtr);
      PROMPTER_DEVICE_ID ret = (cPtr == IntPtr.Zero) ? null : new PROMPTER_DEVICE_ID(cPtr, false);
      return ret;
    } 
  }

  public EGAVDS_CAMERA_PROPERTY_EVENT_DATA cameraProperty { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraProperty_set(swigCPtr, EGAVDS_CAMERA_PROPERTY_EVENT_DATA.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraProperty_get(swigCPtr);
      EGAVDS_CAMERA_PROPERTY_EVENT_DATA ret = (cPtr == IntPtr.Zero) ? null : new EGAVDS_CAMERA_PROPERTY_EVENT_DATA(cPtr, false);
      return ret;
    } 
  }

  public EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA cameraUIProperty { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraUIProperty_set(swigCPtr, EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraUIProperty_get(swigCPtr);
      EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA ret = (cPtr == IntPtr.Zero) ? null : new EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA(cPtr, false);
      return ret;
    } 
  }

  public EGAVDS_DEVICE_EVENT_DATA device { set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_device_set(swigCPtr, EGAVDS_DEVICE_EVENT_DATA.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_device_get(swigCPtr);
      EGAVDS_DEVICE_EVENT_DATA ret = (cPtr == IntPtr.Zero) ? null : new EGAVDS_DEVICE_EVENT_DATA(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and takes ownership of it, so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public EGAVDS_EVENT_DATA() : this(EGAVDSPINVOKE.new_EGAVDS_EVENT_DATA(), true) {
  }

}
