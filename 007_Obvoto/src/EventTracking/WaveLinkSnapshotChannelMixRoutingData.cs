/*
 * Wraps one native routing record in a disposable managed object: a channel index and name, a mix
 * index and name, a volume and a mute flag. Each property reads or writes the native field
 * directly on every access, so nothing is cached, and a value set through one wrapper shows
 * through any other wrapper of the same pointer. The string accessors check for a pending native
 * exception and rethrow it, while the int and bool accessors do not. A record can be created empty
 * or from all six values, and it can be rendered as a native JSON object.
 */
namespace Obvoto.EventTracking {
using System;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotChannelMixRoutingData : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive during each native call, so finalization cannot free the
  /// record while a property is being read or written.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, as for wrappers returned by the vector's indexer, disposing this object frees
  /// nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelMixRoutingData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null record maps to a zero handle, so the null reaches native code instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(WaveLinkSnapshotChannelMixRoutingData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller: the flag is cleared first, so the following Dispose zeroes
  /// the handle without deleting. Throws if this wrapper does not own its pointer.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotChannelMixRoutingData obj) {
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

  ~WaveLinkSnapshotChannelMixRoutingData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes at most once: the flag is cleared before the native delete and the handle is zeroed
  /// afterwards, so later calls find a zero handle and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelMixRoutingData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int mChannelIndex {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mChannelIndex_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mChannelIndex_get(swigCPtr);
      return ret;
    } 
  }

  public string mChannelName {
    set {
      // The string is passed to the native setter; any failure recorded there is rethrown right
      // after the call.
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mChannelName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mChannelName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int mMixIndex {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mMixIndex_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mMixIndex_get(swigCPtr);
      return ret;
    } 
  }

  public string mMixName {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mMixName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mMixName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int mVolume {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mVolume_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mVolume_get(swigCPtr);
      return ret;
    } 
  }

  public bool mMute {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mMute_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_mMute_get(swigCPtr);
      return ret;
    } 
  }

  public WaveLinkSnapshotChannelMixRoutingData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingData__SWIG_0(), true) {
  }

  /// <summary>
  /// The native record is allocated before this body runs, so if a pending exception is thrown,
  /// this wrapper already owns the pointer.
  /// </summary>
  public WaveLinkSnapshotChannelMixRoutingData(int inChannelIndex, string inChannelName, int inMixIndex, string inMixName, int inVolume, bool inMute) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelMixRoutingData__SWIG_1(inChannelIndex, inChannelName, inMixIndex, inMixName, inVolume, inMute), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The returned JSON wrapper owns its pointer and must be disposed on its own.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelMixRoutingData_GetJson(swigCPtr), true);
    return ret;
  }
}

}
