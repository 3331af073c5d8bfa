/*
 * Wraps a single native marketplace download entry holding a product name and a product id. Both
 * properties go straight to the native fields and throw any exception the native accessor left
 * pending, so no values are cached in C#. Instances created by the public constructors own their
 * memory, which Dispose or the finalizer deletes at most once. swigRelease hands that memory to a
 * caller, and getCPtr lets other wrappers such as WaveLinkSnapshotMarketPlaceData.AddDownload pass
 * the handle on.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotMarketPlaceDownloadData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaveLinkSnapshotMarketPlaceDownloadData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotMarketPlaceDownloadData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this object does not own its memory. Otherwise it clears the flag first, so the
  /// Dispose call zeroes the handle without deleting, and returns the handle to the new owner.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotMarketPlaceDownloadData obj) {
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

  ~WaveLinkSnapshotMarketPlaceDownloadData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Handle and flag are checked under the lock, so a finalizer and an explicit Dispose cannot both
  /// delete the pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMarketPlaceDownloadData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read crosses into native code, and the result is checked for a pending exception before
  /// it is returned.
  /// </summary>
  public string mProductName {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadData_mProductName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadData_mProductName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mProductId {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadData_mProductId_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadData_mProductId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public WaveLinkSnapshotMarketPlaceDownloadData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMarketPlaceDownloadData__SWIG_0(), true) {
  }

  /// <summary>
  /// Ownership is taken before the pending-exception check runs.
  /// </summary>
  public WaveLinkSnapshotMarketPlaceDownloadData(string inProductName, string inProductId) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMarketPlaceDownloadData__SWIG_1(inProductName, inProductId), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned json wrapper owns its native object, which the caller must dispose.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceDownloadData_GetJson(swigCPtr), true);
  }

}
