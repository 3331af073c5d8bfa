/*
 * Exposes one native channel-effect record to managed code. Its six properties each read or write
 * a single native field through ObvotoEventtrackingPINVOKE, and no managed copy of the values is
 * kept. Records built by the public constructors or by GetUTF8SafeCopy own their native object.
 * Records handed out by the vector's indexer only borrow theirs, so their setters change the
 * element stored in that vector. Ownership is tracked by the flag set at construction, and that
 * flag decides whether Dispose or the finalizer deletes the native record.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class WaveLinkSnapshotChannelEffectData : IDisposable {
  /// <summary>
  /// Pointer to the native record. Dispose sets it to zero, and every later property access then
  /// passes that zero pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// False for views borrowed from a vector, so disposing such a view leaves the vector's element
  /// alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelEffectData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelEffectData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets a native container take over this record. It requires ownership, clears the flag so
  /// Dispose skips the delete, and returns the still-valid handle.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotChannelEffectData obj) {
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

  ~WaveLinkSnapshotChannelEffectData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose and the finalizer both run this, and the disposing argument is not consulted, so both
  /// take the same path. The pointer check ensures the native delete runs at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelEffectData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int mChannelIndex {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mChannelIndex_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mChannelIndex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Unlike the int and bool properties, both string accessors check for a queued native exception
  /// after the call, so a failure while converting or storing the name is raised here.
  /// </summary>
  public string mChannelName {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mChannelName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The value is fetched first and returned only if no native exception is pending.
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mChannelName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool mIsAppChannel {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mIsAppChannel_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mIsAppChannel_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Follows the same pending-exception rule as mChannelName.
  /// </summary>
  public string mEffectName {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mEffectName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mEffectName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool mIsActive {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mIsActive_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mIsActive_get(swigCPtr);
    } 
  }

  public int mIndex {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mIndex_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_mIndex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates a default native record that this wrapper owns.
  /// </summary>
  public WaveLinkSnapshotChannelEffectData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectData__SWIG_0(), true) {
  }

  /// <summary>
  /// The arguments go to the native constructor in the same order as the properties. If a native
  /// error is queued, the wrapper has already been built, so the throw leaves its owned record for
  /// the finalizer to delete.
  /// </summary>
  public WaveLinkSnapshotChannelEffectData(int inChannelIndex, string inChannelName, bool inIsAppChannel, string inEffectName, bool inIsActive, int inIndex) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelEffectData__SWIG_1(inChannelIndex, inChannelName, inIsAppChannel, inEffectName, inIsActive, inIndex), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// The copy is wrapped with ownership and must be disposed on its own, independently of this
  /// record.
  /// </summary>
  public WaveLinkSnapshotChannelEffectData GetUTF8SafeCopy() {
    return new WaveLinkSnapshotChannelEffectData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelEffectData_GetUTF8SafeCopy(swigCPtr), true);
  }

}

}
