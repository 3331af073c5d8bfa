/*
 * Wraps a native record of snapshot data: three booleans and nine integer totals, plus a call that
 * builds a JSON value from them. Each instance holds a handle to the native object in swigCPtr and
 * a flag, swigCMemOwn, that says whether this wrapper must delete it. Public constructors create
 * the native object through ObvotoEventtrackingPINVOKE and always take ownership. The internal
 * constructor wraps an existing pointer with whatever ownership the caller states. Every property
 * reads or writes the native fields directly, so the wrapper keeps no copy, and Dispose or the
 * finalizer deletes an owned native object at most once.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotStreamDeckData : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable for the whole of each
  /// native call that receives it. It is reset to a zero handle once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion and by
  /// swigRelease, so deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without allocating anything; cMemoryOwn decides whether
  /// disposing this wrapper deletes the object.
  /// </summary>
  internal WaveLinkSnapshotStreamDeckData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls take a null wrapper: null maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotStreamDeckData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership of the native object out of the wrapper. For an owning wrapper with handle H,
  /// ownership is cleared first, so Dispose only zeroes the handle and does not delete. H is then
  /// returned to the caller, who now holds the duty to delete it, and the wrapper is unusable
  /// afterwards. A wrapper that does not own its object throws, and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotStreamDeckData obj) {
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
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still
  /// deletes an owned native object.
  /// </summary>
  ~WaveLinkSnapshotStreamDeckData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so concurrent calls cannot both delete. A zero handle means the wrapper
  /// is already disposed, so repeat calls do nothing; a non-owning wrapper only forgets its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotStreamDeckData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each accessor passes swigCPtr to the native getter or setter; after Dispose that is a zero
  /// handle.
  /// </summary>
  public bool mAppInstalled {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppInstalled_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppInstalled_get(swigCPtr);
      return ret;
    } 
  }

  public bool mAppRunning {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppRunning_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mAppRunning_get(swigCPtr);
      return ret;
    } 
  }

  public bool mPluginConnected {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mPluginConnected_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mPluginConnected_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The nine int totals follow the same pattern as the booleans. No range checks are made on the
  /// managed side, so any int, including a negative one, is forwarded unchanged.
  /// </summary>
  public int mMethodSetChannelTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetChannelTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mMethodAddToChannelTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodAddToChannelTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mMethodSetMixTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetMixTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mMethodSetInputDeviceTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetInputDeviceTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mMethodSetOutputDeviceTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodSetOutputDeviceTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mMethodCreateProfileRequestedTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mMethodCreateProfileRequestedTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mLinkClickAppTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickAppTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mLinkClickPluginTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickPluginTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mLinkClickExploreTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_mLinkClickExploreTotal_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Uses the native constructor that takes no arguments; the new wrapper owns the object.
  /// </summary>
  public WaveLinkSnapshotStreamDeckData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_0(), true) {
  }

  /// <summary>
  /// Sets all twelve fields. Each overload below drops the last parameter, down to eight arguments,
  /// and leaves the omitted totals to whatever the matching native constructor sets.
  /// </summary>
  public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected, int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal, int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal, int inLinkClickAppTotal, int inLinkClickPluginTotal, int inLinkClickExploreTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_1(inAppInstalled, inAppRunning, inPluginConnected, inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal, inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal, inLinkClickAppTotal, inLinkClickPluginTotal, inLinkClickExploreTotal), true) {
  }

  public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected, int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal, int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal, int inLinkClickAppTotal, int inLinkClickPluginTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_2(inAppInstalled, inAppRunning, inPluginConnected, inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal, inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal, inLinkClickAppTotal, inLinkClickPluginTotal), true) {
  }

  public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected, int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal, int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal, int inLinkClickAppTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_3(inAppInstalled, inAppRunning, inPluginConnected, inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal, inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal, inLinkClickAppTotal), true) {
  }

  public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected, int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal, int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal, int inMethodCreateProfileRequestedTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_4(inAppInstalled, inAppRunning, inPluginConnected, inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal, inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal, inMethodCreateProfileRequestedTotal), true) {
  }

  /// <summary>
  /// Shortest field overload: the last four totals, from inMethodCreateProfileRequestedTotal
  /// onward, are not passed.
  /// </summary>
  public WaveLinkSnapshotStreamDeckData(bool inAppInstalled, bool inAppRunning, bool inPluginConnected, int inMethodSetChannelTotal, int inMethodAddToChannelTotal, int inMethodSetMixTotal, int inMethodSetInputDeviceTotal, int inMethodSetOutputDeviceTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotStreamDeckData__SWIG_5(inAppInstalled, inAppRunning, inPluginConnected, inMethodSetChannelTotal, inMethodAddToChannelTotal, inMethodSetMixTotal, inMethodSetInputDeviceTotal, inMethodSetOutputDeviceTotal), true) {
  }

  /// <summary>
  /// Builds the JSON value on the native side from the current fields and wraps it with its
  /// ownership flag set to true. Each call creates a new wrapper.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotStreamDeckData_GetJson(swigCPtr), true);
    return ret;
  }

}

}
