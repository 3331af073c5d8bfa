/*
 * Wraps one native snapshot record of six integer counters in a managed IDisposable object. Each
 * wrapper holds a HandleRef to the native object and a flag saying whether it must delete that
 * object. The public constructors create the native object and own it, while the internal
 * constructor adopts any pointer with the ownership it is given. Every property get and set calls
 * straight into ObvotoEventtrackingPINVOKE, so the values live only on the native side and nothing
 * is cached here. Dispose or the finalizer deletes an owned native object once, and afterwards the
 * handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotBaseInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose and swigRelease clear it
  /// so deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotBaseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this as the HandleRef wrapper keeps the managed object reachable for the length of
    // each native call, so the finalizer cannot delete the native object while a call is still
    // using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotBaseInfo obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of a
    // NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WaveLinkSnapshotBaseInfo obj) {
    if (obj != null) {
      // A wrapper that does not own its object has no ownership to hand over, hence the exception.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose zero the handle without deleting the native
      // object, and the returned handle then carries ownership to the caller.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~WaveLinkSnapshotBaseInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make repeated or concurrent calls, the finalizer
    // included, delete the native object at most once; the same cleanup runs whether disposing is
    // true or false.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotBaseInfo(swigCPtr);
        }
        // The handle is zeroed even for objects it does not own, so later property calls pass a
        // null pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public WaveLinkSnapshotBaseInfo() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotBaseInfo__SWIG_0(), true) {
  }

  public WaveLinkSnapshotBaseInfo(int inAppUptimeSeconds, int inChannelsTotal, int inChannelTotalDevice, int inChannelTotalApp, int inMixesTotal, int inMenuBarClickTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotBaseInfo__SWIG_1(inAppUptimeSeconds, inChannelsTotal, inChannelTotalDevice, inChannelTotalApp, inMixesTotal, inMenuBarClickTotal), true) {
  }

  /// <summary>
  /// Takes the same counters as the six-argument constructor except the menu bar click total, which
  /// this call does not pass.
  /// </summary>
  public WaveLinkSnapshotBaseInfo(int inAppUptimeSeconds, int inChannelsTotal, int inChannelTotalDevice, int inChannelTotalApp, int inMixesTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotBaseInfo__SWIG_2(inAppUptimeSeconds, inChannelsTotal, inChannelTotalDevice, inChannelTotalApp, inMixesTotal), true) {
  }

  /// <summary>
  /// Virtual here, unlike GetJson on the other snapshot wrappers; the json wrapper is created with
  /// ownership, so disposing it deletes the native result.
  /// </summary>
  public virtual SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// The copy comes back as a separate owning wrapper, so it must be disposed on its own.
  /// </summary>
  public WaveLinkSnapshotBaseInfo GetUTF8SafeCopy() {
    return new WaveLinkSnapshotBaseInfo(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_GetUTF8SafeCopy(swigCPtr), true);
  }

  /// <summary>
  /// Each counter crosses the native boundary on every access; after Dispose these calls pass a
  /// zero handle.
  /// </summary>
  public int mAppUptimeSeconds {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mAppUptimeSeconds_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mAppUptimeSeconds_get(swigCPtr);
    } 
  }

  public int mChannelsTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mChannelsTotal_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mChannelsTotal_get(swigCPtr);
    } 
  }

  public int mChannelTotalDevice {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mChannelTotalDevice_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mChannelTotalDevice_get(swigCPtr);
    } 
  }

  public int mChannelTotalApp {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mChannelTotalApp_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mChannelTotalApp_get(swigCPtr);
    } 
  }

  public int mMixesTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mMixesTotal_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mMixesTotal_get(swigCPtr);
    } 
  }

  public int mMenuBarClickTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mMenuBarClickTotal_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotBaseInfo_mMenuBarClickTotal_get(swigCPtr);
    } 
  }

}
