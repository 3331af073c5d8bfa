/*
 * Wraps a native record of main output details, holding four strings and a change counter, behind
 * a handle that this object may or may not own. Each property reads or writes the native field
 * directly through ObvotoEventtrackingPINVOKE, so the wrapper stores no values of its own. The
 * string accessors also throw any exception the native side left pending. Owned memory is deleted
 * at most once, by Dispose or the finalizer, while swigRelease hands ownership to the caller
 * instead. GetJson and GetUTF8SafeCopy return new owning wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotMainOutputData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so that derived wrappers
  /// share the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts the pointer as given. Passing false for memory owned elsewhere makes Dispose only
  /// forget the handle.
  /// </summary>
  internal WaveLinkSnapshotMainOutputData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotMainOutputData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: an owned wrapper hands back its handle, its flag turns false, and Dispose zeroes the
  /// handle without deleting. Calling this again on the same object throws, because the flag is now
  /// false. A null argument returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotMainOutputData obj) {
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
  /// Runs only when Dispose() was not called, since that call suppresses finalization.
  /// </summary>
  ~WaveLinkSnapshotMainOutputData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls on this object from deleting the same native pointer
  /// twice. The handle is zeroed even when it is not owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMainOutputData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string mDeviceId {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mDeviceId_set(swigCPtr, value);
      // Throws any exception the native setter recorded as pending.
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mDeviceId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mStreamId {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mStreamId_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mStreamId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mModel {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mModel_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mModel_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mManufacturer {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mManufacturer_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mManufacturer_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the string properties, these accessors do not check for a pending exception.
  /// </summary>
  public int mChangedTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mChangedTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_mChangedTotal_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a default native instance and owns it.
  /// </summary>
  public WaveLinkSnapshotMainOutputData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMainOutputData__SWIG_0(), true) {
  }

  /// <summary>
  /// Ownership is taken before the pending-exception check, so a thrown exception leaves an owning
  /// wrapper for the finalizer.
  /// </summary>
  public WaveLinkSnapshotMainOutputData(string inDeviceId, string inStreamId, string inModel, string inManufacturer, int inChangedTotal) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMainOutputData__SWIG_1(inDeviceId, inStreamId, inModel, inManufacturer, inChangedTotal), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// Returns a separate owned native copy, which the caller must dispose in addition to this
  /// object.
  /// </summary>
  public WaveLinkSnapshotMainOutputData GetUTF8SafeCopy() {
    return new WaveLinkSnapshotMainOutputData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMainOutputData_GetUTF8SafeCopy(swigCPtr), true);
  }

}
