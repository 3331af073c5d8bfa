/*
 * Wraps a native flags record whose single member, bits, is exposed only as a pointer wrapper
 * rather than as a managed number. Owning construction and Dispose(bool) follow the same pattern
 * as the other records.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_UVC_PROPERTY_FLAGS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_UVC_PROPERTY_FLAGS(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_UVC_PROPERTY_FLAGS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CAMERA_UVC_PROPERTY_FLAGS obj) {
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

  ~CAMERA_UVC_PROPERTY_FLAGS() {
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
          EGAVDSPINVOKE.delete_CAMERA_UVC_PROPERTY_FLAGS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns null for a zero pointer and otherwise a non-owning
  /// SWIGTYPE_p_unsigned_long_long, so disposing that wrapper leaves the bits in place. The setter
  /// hands over only the pointer taken from the given wrapper.
  /// </summary>
  public SWIGTYPE_p_unsigned_long_long bits {
    set {
      EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_FLAGS_bits_set(swigCPtr, SWIGTYPE_p_unsigned_long_long.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = EGAVDSPINVOKE.CAMERA_UVC_PROPERTY_FLAGS_bits_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_long_long(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates the native record through EGAVDSPINVOKE and takes ownership, so Dispose or the
  /// finalizer will delete it.
  /// </summary>
  public CAMERA_UVC_PROPERTY_FLAGS() : this(EGAVDSPINVOKE.new_CAMERA_UVC_PROPERTY_FLAGS(), true) {
  }

}

}
