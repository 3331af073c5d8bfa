/*
 * Wraps a native record of four boolean flags, a VideoFormat and an SpdInfo, plus a call that
 * builds a JSON value from it. Each property reads and writes straight through to native memory.
 * The public constructor allocates a new native record that this wrapper owns. The internal
 * constructor wraps an existing pointer with whatever ownership it is given. swigRelease hands the
 * pointer to another owner, after which this wrapper no longer frees it.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class FormatInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FormatInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FormatInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(FormatInfo obj) {
    if (obj != null) {
      // Only an owning wrapper can give its pointer away; a non-owning one has nothing to hand
      // over, so it throws.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose, so Dispose only zeroes this wrapper's handle and
      // skips the native delete. The pointer returned below stays valid for its new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~FormatInfo() {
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
          ObvotoEventtrackingPINVOKE.delete_FormatInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool mHasSignal {
    set {
      ObvotoEventtrackingPINVOKE.FormatInfo_mHasSignal_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.FormatInfo_mHasSignal_get(swigCPtr);
      return ret;
    } 
  }

  public bool mIsInterlaced {
    set {
      ObvotoEventtrackingPINVOKE.FormatInfo_mIsInterlaced_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.FormatInfo_mIsInterlaced_get(swigCPtr);
      return ret;
    } 
  }

  public bool mIsHDCPProtected {
    set {
      ObvotoEventtrackingPINVOKE.FormatInfo_mIsHDCPProtected_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.FormatInfo_mIsHDCPProtected_get(swigCPtr);
      return ret;
    } 
  }

  public bool mIsHDR {
    set {
      ObvotoEventtrackingPINVOKE.FormatInfo_mIsHDR_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.FormatInfo_mIsHDR_get(swigCPtr);
      return ret;
    } 
  }

  public VideoFormat mFormat {
    set {
      // Passing null sends a zero pointer to the native setter.
      ObvotoEventtrackingPINVOKE.FormatInfo_mFormat_set(swigCPtr, VideoFormat.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.FormatInfo_mFormat_get(swigCPtr);
      // The result is wrapped with ownership false, so disposing it never deletes the native
      // value. A zero pointer gives null.
      VideoFormat ret = (cPtr == IntPtr.Zero) ? null : new VideoFormat(cPtr, false);
      return ret;
    } 
  }

  public SpdInfo mSpdInfo {
    set {
      ObvotoEventtrackingPINVOKE.FormatInfo_mSpdInfo_set(swigCPtr, SpdInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.FormatInfo_mSpdInfo_get(swigCPtr);
      SpdInfo ret = (cPtr == IntPtr.Zero) ? null : new SpdInfo(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The returned JSON wrapper is created as the owner of its native value, so the caller should
    // dispose it.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.FormatInfo_GetJson(swigCPtr), true);
    return ret;
  }

  public FormatInfo() : this(ObvotoEventtrackingPINVOKE.new_FormatInfo(), true) {
  }

}

}
