/*
 * Wraps a native event-data object, referenced by pointer, in a managed class whose properties
 * read and write its fields through EGAVDSPINVOKE calls. The wrapper keeps a HandleRef and an
 * ownership flag. Only an owning wrapper passes the pointer to the delete call, when it is
 * disposed or finalized. After that the handle is zero. swigRelease hands the pointer over by
 * clearing ownership first, then disposing. Getters for nested objects return non-owning wrappers.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_EVENT_DATA : IDisposable {
  /// <summary>
  /// A HandleRef keeps this wrapper reachable while a native call that receives it is running, so
  /// the finalizer cannot run during that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose and swigRelease both clear
  /// it, so the delete call happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal EGAVDS_EVENT_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_EVENT_DATA obj) {
    // A null wrapper maps to a zero handle, so setters and native calls can be given null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_EVENT_DATA obj) {
    if (obj != null) {
      // A wrapper that never owned its pointer cannot give it away, for example one returned by
      // the error getter.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose zero the handle without calling delete. The
      // native object stays alive for whoever takes the returned pointer.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~EGAVDS_EVENT_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose against the finalizer. The zero-handle check turns
    // any second call into a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_EVENT_DATA(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned it, so later property calls pass
        // a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool boolValue {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_boolValue_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_boolValue_get(swigCPtr);
    } 
  }

  public int int32Value {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int32Value_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int32Value_get(swigCPtr);
    } 
  }

  public long int64Value {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int64Value_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_int64Value_get(swigCPtr);
    } 
  }

  public uint uint32Value {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint32Value_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint32Value_get(swigCPtr);
    } 
  }

  public ulong uint64Value {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint64Value_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_uint64Value_get(swigCPtr);
    } 
  }

  public double doubleValue {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_doubleValue_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_doubleValue_get(swigCPtr);
    } 
  }

  public string stringValue {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_stringValue_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_EVENT_DATA_stringValue_get(swigCPtr);
    } 
  }

  public EGAVDS_ERROR_EVENT_DATA error {
    set {
      // A null value is sent as a zero handle through getCPtr.
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_error_set(swigCPtr, EGAVDS_ERROR_EVENT_DATA.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_error_get(swigCPtr);
      // A zero pointer becomes null. Otherwise the wrapper is built with ownership false, so
      // disposing or collecting it never calls delete.
      return (cPtr == IntPtr.Zero) ? null : new EGAVDS_ERROR_EVENT_DATA(cPtr, false);
    } 
  }

  public PROMPTER_DEVICE_ID prompterDeviceId {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_prompterDeviceId_set(swigCPtr, PROMPTER_DEVICE_ID.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_prompterDeviceId_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new PROMPTER_DEVICE_ID(cPtr, false);
    } 
  }

  public EGAVDS_CAMERA_PROPERTY_EVENT_DATA cameraProperty {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraProperty_set(swigCPtr, EGAVDS_CAMERA_PROPERTY_EVENT_DATA.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraProperty_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new EGAVDS_CAMERA_PROPERTY_EVENT_DATA(cPtr, false);
    } 
  }

  public EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA cameraUIProperty {
    set {
      EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraUIProperty_set(swigCPtr, EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_EVENT_DATA_cameraUIProperty_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new EGAVDS_CAMERA_UI_PROPERTY_EVENT_DATA(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native object and takes ownership, so this instance deletes it when disposed or
  /// finalized.
  /// </summary>
  public EGAVDS_EVENT_DATA() : this(EGAVDSPINVOKE.new_EGAVDS_EVENT_DATA(), true) {
  }

}

}
