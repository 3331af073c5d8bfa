// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native struct; width, height and frame rate live only on the native side and are fetched
/// fresh on every access.
/// </summary>
public class VideoFormat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VideoFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VideoFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the native struct only if this proxy still owns it and Dispose has not already released
  /// it.
  /// </summary>
  ~VideoFormat() {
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
          ObvotoEventtrackingPINVOKE.delete_VideoFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int mWidth {
    get {
      // No range check happens in C#, so zero or negative sizes pass straight through to the
      // native field.
      return ObvotoEventtrackingPINVOKE.VideoFormat_mWidth_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.VideoFormat_mWidth_set(swigCPtr, value);
    }
  }

  public int mHeight {
    get {
      return ObvotoEventtrackingPINVOKE.VideoFormat_mHeight_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.VideoFormat_mHeight_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Stored as a double, so fractional rates such as 29.97 are kept without rounding.
  /// </summary>
  public double mFrameRate {
    get {
      return ObvotoEventtrackingPINVOKE.VideoFormat_mFrameRate_get(swigCPtr);
    }
    set {
      // Writing after Dispose sends a zero handle, because Dispose resets swigCPtr.
      ObvotoEventtrackingPINVOKE.VideoFormat_mFrameRate_set(swigCPtr, value);
    }
  }

}

}
