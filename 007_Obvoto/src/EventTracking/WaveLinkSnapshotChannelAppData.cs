/*
 * Wraps one native entry that pairs a channel name and a bundle id with a channel index. It is the
 * element type of WaveLinkSnapshotChannelAppDataVector and is also passed to
 * WaveLinkSnapshotChannelAppArray. The two string properties marshal text across the native
 * boundary on every access and then check for a pending native exception, while the integer index
 * is read and written without that check. Instances made through the public constructors own their
 * native object; an instance wrapped with the ownership flag false frees nothing on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotChannelAppData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotChannelAppData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotChannelAppData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WaveLinkSnapshotChannelAppData obj) {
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

  ~WaveLinkSnapshotChannelAppData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked and zero-checked so the native entry is deleted at most once, whether from Dispose or
  /// the finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotChannelAppData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get marshals a fresh managed string from native memory, and each set passes the value to
  /// the native entry; a native failure in either direction is rethrown right after the call.
  /// </summary>
  public string mChannelName {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_mChannelName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_mChannelName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mBundleId {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_mBundleId_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_mBundleId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the strings, the index goes straight through with no pending-exception check.
  /// </summary>
  public int mChannelIndex {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_mChannelIndex_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_mChannelIndex_get(swigCPtr);
    } 
  }

  public WaveLinkSnapshotChannelAppData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppData__SWIG_0(), true) {
  }

  /// <summary>
  /// Any exception the native constructor recorded is rethrown once the owning wrapper has been
  /// built.
  /// </summary>
  public WaveLinkSnapshotChannelAppData(string inChannelName, string inBundleId, int inChannelIndex) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotChannelAppData__SWIG_1(inChannelName, inBundleId, inChannelIndex), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning json wrapper on each call.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotChannelAppData_GetJson(swigCPtr), true);
  }

}
