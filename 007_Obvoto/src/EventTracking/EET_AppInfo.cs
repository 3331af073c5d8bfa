/*
 * Holds application identity for event tracking in a native object reached through a managed
 * handle. The version string, build number, name, release channel, update track path and package
 * are each read and written one call at a time through ObvotoEventtrackingPINVOKE. The
 * parameterless constructor creates a native object with its defaults, and the six-argument one
 * fills it in a single native call. Both give this wrapper ownership, so disposing or finalizing
 * it deletes the native object once.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class EET_AppInfo : IDisposable {
  /// <summary>
  /// Zeroed by Dispose; every accessor passes it unchanged, so calls made after disposal hand the
  /// native side a zero pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Used when a native pointer already exists; cMemoryOwn decides whether Dispose later deletes
  /// it.
  /// </summary>
  internal EET_AppInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(EET_AppInfo obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out: returns the handle and leaves this wrapper disposed but the native
  /// object alive; a null argument returns a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(EET_AppInfo obj) {
    if (obj != null) {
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

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~EET_AppInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the wrapper keeps two Dispose calls on different threads from both reaching the
    // delete.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_EET_AppInfo(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public string mAppVersionString {
    set {
      ObvotoEventtrackingPINVOKE.EET_AppInfo_mAppVersionString_set(swigCPtr, value);
      // The pending-exception check turns a native failure recorded during the set into a thrown
      // C# exception before the setter returns.
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_AppInfo_mAppVersionString_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The build number crosses as a plain int, and no pending-exception check follows these calls.
  /// </summary>
  public int mAppBuildNumber {
    set {
      ObvotoEventtrackingPINVOKE.EET_AppInfo_mAppBuildNumber_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.EET_AppInfo_mAppBuildNumber_get(swigCPtr);
      return ret;
    } 
  }

  public string mApplicationName {
    set {
      ObvotoEventtrackingPINVOKE.EET_AppInfo_mApplicationName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_AppInfo_mApplicationName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mReleaseChannel {
    set {
      ObvotoEventtrackingPINVOKE.EET_AppInfo_mReleaseChannel_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_AppInfo_mReleaseChannel_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mUpdateTrackPath {
    set {
      ObvotoEventtrackingPINVOKE.EET_AppInfo_mUpdateTrackPath_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_AppInfo_mUpdateTrackPath_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mPackage {
    set {
      ObvotoEventtrackingPINVOKE.EET_AppInfo_mPackage_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.EET_AppInfo_mPackage_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public EET_AppInfo() : this(ObvotoEventtrackingPINVOKE.new_EET_AppInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Arguments reach the native constructor by position; five of the six are strings, so swapping
  /// two of them still compiles and stores them in the wrong fields.
  /// </summary>
  public EET_AppInfo(string inAppVersionString, int inAppBuildNumber, string inApplicationName, string inReleaseChannel, string inUpdateTrackPath, string inPackage) : this(ObvotoEventtrackingPINVOKE.new_EET_AppInfo__SWIG_1(inAppVersionString, inAppBuildNumber, inApplicationName, inReleaseChannel, inUpdateTrackPath, inPackage), true) {
    // The wrapper already exists and owns the pointer when this check throws, so its finalizer
    // still deletes any native object that was created.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
