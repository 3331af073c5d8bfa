// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one native object through swigCPtr. Whether Dispose and the finalizer free it is fixed at
/// construction by swigCMemOwn. Every property reads or writes native memory directly, with no
/// managed copy.
/// </summary>
public class AdditionalRecordingInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must delete the native object. Dispose clears it before the delete,
  /// so no later pass can free the same object again.
  /// </summary>
  protected bool swigCMemOwn;

  internal AdditionalRecordingInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AdditionalRecordingInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AdditionalRecordingInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // lock(this) serializes concurrent Dispose calls. The first pass zeroes the handle, so every
    // later call skips the block.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_AdditionalRecordingInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VideoFormat mMaxFormat {
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mMaxFormat_get(swigCPtr);
      // The wrapper is built with ownership false, so disposing the returned VideoFormat frees
      // nothing. Each read makes a new wrapper, and a zero pointer becomes null.
      return (cPtr == IntPtr.Zero) ? null : new VideoFormat(cPtr, false);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mMaxFormat_set(swigCPtr, VideoFormat.getCPtr(value));
    }
  }

  public VideoFormat mSourceFormat {
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mSourceFormat_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new VideoFormat(cPtr, false);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mSourceFormat_set(swigCPtr, VideoFormat.getCPtr(value));
    }
  }

  public string mInputSource {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mInputSource_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mInputSource_set(swigCPtr, value);
    }
  }

  public FileNumbering mFileNumbering {
    get {
      // The native int is cast without validation. A value with no named FileNumbering member
      // comes back as an unnamed enum value instead of failing.
      return (FileNumbering)ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mFileNumbering_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mFileNumbering_set(swigCPtr, (int)value);
    }
  }

  public string mFilenamePrefix {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mFilenamePrefix_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mFilenamePrefix_set(swigCPtr, value);
    }
  }

  public int mRecordingDuration {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mRecordingDuration_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalRecordingInfo_mRecordingDuration_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Allocates a fresh native object and owns it, so Dispose or the finalizer later deletes it.
  /// </summary>
  public AdditionalRecordingInfo() : this(ObvotoEventtrackingPINVOKE.new_AdditionalRecordingInfo(), true) {
  }

}

}
