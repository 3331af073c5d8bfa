/*
 * Carries operating-system details for event tracking in an owned or borrowed native object. The
 * OS name, version string, build and three numeric version parts are each read and written through
 * ObvotoEventtrackingPINVOKE on every access. The three-part number and the version string are
 * stored separately, and no code here keeps them consistent; a caller setting mOsVersion to
 * "10.2.1" must also set major 10, minor 2 and patch 1 itself. Disposal and finalization delete
 * the native object at most once, and only when this wrapper owns it.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class EET_OsInfo : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// While true, Dispose or the finalizer calls delete_EET_OsInfo; swigRelease clears it to hand
  /// the object on.
  /// </summary>
  protected bool swigCMemOwn;

  internal EET_OsInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EET_OsInfo obj) {
    // Null maps to a zero handle; otherwise the live handle is returned, and ownership stays with
    // the wrapper.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EET_OsInfo obj) {
    if (obj != null) {
      // A wrapper that does not own its pointer has no ownership to pass on, so this throws
      // ApplicationException instead of returning the handle.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~EET_OsInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose means the finalizer never runs a second
    // cleanup.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_EET_OsInfo(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a borrowed wrapper
        // also stops referring to it.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public string mOs {
    set {
      ObvotoEventtrackingPINVOKE.EET_OsInfo_mOs_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_OsInfo_mOs_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mOsVersion {
    set {
      ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersion_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersion_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mOsBuild {
    set {
      ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsBuild_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsBuild_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Version parts are plain ints with no range check or pending-exception check here.
  /// </summary>
  public int mOsVersionMajor {
    set {
      ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersionMajor_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersionMajor_get(swigCPtr);
      return ret;
    } 
  }

  public int mOsVersionMinor {
    set {
      ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersionMinor_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersionMinor_get(swigCPtr);
      return ret;
    } 
  }

  public int mOsVersionPatch {
    set {
      ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersionPatch_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_OsInfo_mOsVersionPatch_get(swigCPtr);
      return ret;
    } 
  }

  public EET_OsInfo() : this(ObvotoEventtrackingPINVOKE.new_EET_OsInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// The three version ints follow the three strings by position; swapping minor and patch compiles
  /// and stores them reversed.
  /// </summary>
  public EET_OsInfo(string inOs, string inOsVersion, string inOsBuild, int inOsVersionMajor, int inOsVersionMinor, int inOsVersionPatch) : this(ObvotoEventtrackingPINVOKE.new_EET_OsInfo__SWIG_1(inOs, inOsVersion, inOsBuild, inOsVersionMajor, inOsVersionMinor, inOsVersionPatch), true) {
    // If this throws, the wrapper is unreachable but still owning, so its finalizer deletes the
    // native object.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
