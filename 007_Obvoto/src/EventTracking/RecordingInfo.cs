/*
 * Wraps a native recording description with an HDR flag, a VideoFormat and a RecordingQuality,
 * each read and written directly on the native object. It also has a call that builds a JSON value
 * from the record. The default constructor allocates an owned record. The internal constructor and
 * swigRelease move ownership in and out, and Dispose deletes the record only while this wrapper
 * owns it.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class RecordingInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RecordingInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RecordingInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RecordingInfo obj) {
    if (obj != null) {
      // A non-owning wrapper cannot hand over ownership, so releasing it throws.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~RecordingInfo() {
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
          ObvotoEventtrackingPINVOKE.delete_RecordingInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool mIsHDR {
    set {
      ObvotoEventtrackingPINVOKE.RecordingInfo_mIsHDR_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.RecordingInfo_mIsHDR_get(swigCPtr);
      return ret;
    } 
  }

  public VideoFormat mFormat {
    set {
      // A null VideoFormat is sent as a zero pointer.
      ObvotoEventtrackingPINVOKE.RecordingInfo_mFormat_set(swigCPtr, VideoFormat.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.RecordingInfo_mFormat_get(swigCPtr);
      // The returned VideoFormat does not own its pointer, so disposing it leaves the native value
      // in place. A zero pointer yields null.
      VideoFormat ret = (cPtr == IntPtr.Zero) ? null : new VideoFormat(cPtr, false);
      return ret;
    } 
  }

  public RecordingQuality mQuality {
    set {
      // The quality enum is sent as its int value and cast back unchecked on get, so an int with
      // no named member still comes through as a RecordingQuality.
      ObvotoEventtrackingPINVOKE.RecordingInfo_mQuality_set(swigCPtr, (int)value);
    } 
    get {
      RecordingQuality ret = (RecordingQuality)ObvotoEventtrackingPINVOKE.RecordingInfo_mQuality_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The JSON wrapper owns its native value, so the caller should dispose it.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.RecordingInfo_GetJson(swigCPtr), true);
    return ret;
  }

  public RecordingInfo() : this(ObvotoEventtrackingPINVOKE.new_RecordingInfo(), true) {
  }

}

}
