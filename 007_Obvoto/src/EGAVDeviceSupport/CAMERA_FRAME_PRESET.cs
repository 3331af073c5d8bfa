/*
 * Exposes a native camera frame preset (index, validity flag, zoom, pan, tilt and name) as
 * properties that call into EGAVDSPINVOKE on every access. Lifetime follows one pattern: an owning
 * public constructor, an internal constructor that may or may not own, and a single Dispose(bool)
 * path that deletes only when owned.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_FRAME_PRESET : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_FRAME_PRESET(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null yields a zero pointer rather than an exception, so a null preset can be passed to native
  /// calls as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(CAMERA_FRAME_PRESET obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CAMERA_FRAME_PRESET obj) {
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

  ~CAMERA_FRAME_PRESET() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Example: an owned preset disposed twice deletes the native record on the first call and
      // finds a zero handle on the second, so nothing happens.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_FRAME_PRESET(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int index {
    set {
      EGAVDSPINVOKE.CAMERA_FRAME_PRESET_index_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FRAME_PRESET_index_get(swigCPtr);
    } 
  }

  public bool isValid {
    set {
      EGAVDSPINVOKE.CAMERA_FRAME_PRESET_isValid_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FRAME_PRESET_isValid_get(swigCPtr);
    } 
  }

  public double zoom {
    set {
      EGAVDSPINVOKE.CAMERA_FRAME_PRESET_zoom_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FRAME_PRESET_zoom_get(swigCPtr);
    } 
  }

  public double pan {
    set {
      EGAVDSPINVOKE.CAMERA_FRAME_PRESET_pan_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FRAME_PRESET_pan_get(swigCPtr);
    } 
  }

  public double tilt {
    set {
      EGAVDSPINVOKE.CAMERA_FRAME_PRESET_tilt_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FRAME_PRESET_tilt_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each get and set passes the string through EGAVDSPINVOKE, so reading the name twice calls into
  /// native code twice.
  /// </summary>
  public string name {
    set {
      EGAVDSPINVOKE.CAMERA_FRAME_PRESET_name_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_FRAME_PRESET_name_get(swigCPtr);
    } 
  }

  public CAMERA_FRAME_PRESET() : this(EGAVDSPINVOKE.new_CAMERA_FRAME_PRESET(), true) {
  }

}

}
