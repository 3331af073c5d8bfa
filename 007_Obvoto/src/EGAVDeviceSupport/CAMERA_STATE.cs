/*
 * Mirrors a native camera-state record: the streaming flags, the current video width, height and
 * frame rate, and a codec value. Each property forwards to EGAVDSPINVOKE, so values are read fresh
 * from the native record on every access. The record is owned when built by the public constructor
 * and freed once through Dispose(bool).
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_STATE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_STATE(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_STATE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CAMERA_STATE obj) {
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
  /// Runs only when Dispose was not called, since Dispose() suppresses finalization; it still frees
  /// an owned record.
  /// </summary>
  ~CAMERA_STATE() {
    Dispose(false);
  }

  /// <summary>
  /// After this call the handle is zero, so later property calls pass a zero pointer to native
  /// code.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_STATE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool isStreaming {
    set {
      EGAVDSPINVOKE.CAMERA_STATE_isStreaming_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_STATE_isStreaming_get(swigCPtr);
    } 
  }

  public bool hasStreamed {
    set {
      EGAVDSPINVOKE.CAMERA_STATE_hasStreamed_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_STATE_hasStreamed_get(swigCPtr);
    } 
  }

  public ushort videoWidth {
    set {
      EGAVDSPINVOKE.CAMERA_STATE_videoWidth_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_STATE_videoWidth_get(swigCPtr);
    } 
  }

  public ushort videoHeight {
    set {
      EGAVDSPINVOKE.CAMERA_STATE_videoHeight_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_STATE_videoHeight_get(swigCPtr);
    } 
  }

  public byte videoFrameRate {
    set {
      EGAVDSPINVOKE.CAMERA_STATE_videoFrameRate_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_STATE_videoFrameRate_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The codec arrives as a raw unsigned integer; no managed enum or conversion is applied here.
  /// </summary>
  public uint videoCodec {
    set {
      EGAVDSPINVOKE.CAMERA_STATE_videoCodec_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_STATE_videoCodec_get(swigCPtr);
    } 
  }

  public CAMERA_STATE() : this(EGAVDSPINVOKE.new_CAMERA_STATE(), true) {
  }

}

}
