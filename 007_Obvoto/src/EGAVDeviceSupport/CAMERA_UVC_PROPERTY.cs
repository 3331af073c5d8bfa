/*
 * Represents a native UVC control descriptor: an id, a friendly name, support and enabled flags,
 * range limits, step, default, flags and the current value. Unlike the UI property record, every
 * numeric field here is an int rather than a double. Each access goes through EGAVDSPINVOKE, and
 * swigCMemOwn together with Dispose(bool) decides whether the native record is freed.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_UVC_PROPERTY : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false this wrapper never deletes it, so
  /// whatever owns the record must keep it alive while this object is in use.
  /// </summary>
  internal CAMERA_UVC_PROPERTY(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_UVC_PROPERTY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: given a wrapper from the public constructor, this returns its pointer and leaves
  /// swigCMemOwn false and the handle zero. The caller then becomes responsible for freeing the
  /// record.
  /// </summary>
  internal static HandleRef swigRelease(CAMERA_UVC_PROPERTY obj) {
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

  ~CAMERA_UVC_PROPERTY() {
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
          EGAVDSPINVOKE.delete_CAMERA_UVC_PROPERTY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int propertyId {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_propertyId_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_propertyId_get(swigCPtr);
    } 
  }

  public string friendlyName {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_friendlyName_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_friendlyName_get(swigCPtr);
    } 
  }

  public bool isSupported {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_isSupported_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_isSupported_get(swigCPtr);
    } 
  }

  public int rangeMin {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_rangeMin_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_rangeMin_get(swigCPtr);
    } 
  }

  public int rangeMax {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_rangeMax_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_rangeMax_get(swigCPtr);
    } 
  }

  public int stepSize {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_stepSize_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_stepSize_get(swigCPtr);
    } 
  }

  public int defaultValue {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_defaultValue_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_defaultValue_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A plain int here. CAMERA_UVC_PROPERTY_FLAGS wraps a separate native record and is not used by
  /// this property.
  /// </summary>
  public int flags {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_flags_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_flags_get(swigCPtr);
    } 
  }

  /// <summary>
  /// In the setter, value is the incoming int that is passed to native code, not a recursive read
  /// of this property.
  /// </summary>
  public int value {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_value_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_value_get(swigCPtr);
    } 
  }

  public bool isEnabled {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_isEnabled_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_isEnabled_get(swigCPtr);
    } 
  }

  public CAMERA_UVC_PROPERTY() : this(EGAVDSPINVOKE.new_CAMERA_UVC_PROPERTY(), true) {
  }

}

}
