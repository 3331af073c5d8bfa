/*
 * Wraps a native camera-features record behind a managed object. Every property getter and setter
 * reads or writes the native field through EGAVDSPINVOKE, so no value is cached on the managed
 * side. The public constructor allocates the record and owns it. The internal constructor wraps an
 * existing pointer, with or without ownership. Dispose, the finalizer and swigRelease all pass
 * through Dispose(bool), which frees the native memory at most once and then zeroes the handle.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_FEATURES : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the record while a call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native record; it is cleared
  /// before deletion or release.
  /// </summary>
  protected bool swigCMemOwn;

  internal CAMERA_FEATURES(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_FEATURES obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. Clearing the flag first makes the following Dispose skip
  /// the delete and only zero the handle, so the returned pointer stays valid. Throws if this
  /// wrapper never owned the record, and returns a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(CAMERA_FEATURES obj) {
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

  ~CAMERA_FEATURES() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the record was already disposed or released, so a second Dispose does
      // nothing. Clearing the flag before the delete call keeps the record from being freed twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_FEATURES(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte firmwareMajor {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_firmwareMajor_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_firmwareMajor_get(swigCPtr);
    } 
  }

  public byte firmwareMinor {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_firmwareMinor_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_firmwareMinor_get(swigCPtr);
    } 
  }

  public ushort firmwareBuild {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_firmwareBuild_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_firmwareBuild_get(swigCPtr);
    } 
  }

  public ushort sensorWidth {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_sensorWidth_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_sensorWidth_get(swigCPtr);
    } 
  }

  public ushort sensorHeight {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_sensorHeight_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_sensorHeight_get(swigCPtr);
    } 
  }

  public byte sensorFrameRate {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_sensorFrameRate_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_sensorFrameRate_get(swigCPtr);
    } 
  }

  public byte usbConnection {
    set {
      EGAVDSPINVOKE.CAMERA_FEATURES_usbConnection_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FEATURES_usbConnection_get(swigCPtr);
    } 
  }

  public CAMERA_FEATURES() : this(EGAVDSPINVOKE.new_CAMERA_FEATURES(), true) {
  }

}

}
