/*
 * Wraps a native record of marketplace activity: a login flag, two counters and a list of
 * downloads. The flag and the counters are read and written straight through the handle. Downloads
 * enter through the constructors, AddDownload, AppendDownloadsList or SetDownloadsList, which pass
 * element or vector handles to the native side and throw any exception it left pending. The list
 * is not exposed as a property; GetDownloadsJson and GetJson return it only as json. Dispose or
 * the finalizer deletes owned memory once, and swigRelease transfers it to a caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking;

public class WaveLinkSnapshotMarketPlaceData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether deleting the native object is this wrapper's job.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The internal constructor used by the public ones and GetUTF8SafeCopy, which all pass true.
  /// </summary>
  internal WaveLinkSnapshotMarketPlaceData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaveLinkSnapshotMarketPlaceData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a wrapper that does not own its memory; otherwise it clears ownership, zeroes the
  /// handle through Dispose, and returns the former handle.
  /// </summary>
  internal static HandleRef swigRelease(WaveLinkSnapshotMarketPlaceData obj) {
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
  /// Only reached if Dispose() was never called.
  /// </summary>
  ~WaveLinkSnapshotMarketPlaceData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only when the handle is non-zero and owned, then zeroes the handle so later calls do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_WaveLinkSnapshotMarketPlaceData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// These accessors call straight into native code and do not check for a pending exception.
  /// </summary>
  public bool mIsLoggedIn {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_mIsLoggedIn_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_mIsLoggedIn_get(swigCPtr);
      return ret;
    } 
  }

  public int mVisitsTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_mVisitsTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_mVisitsTotal_get(swigCPtr);
      return ret;
    } 
  }

  public int mDownloadsTotal {
    set {
      ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_mDownloadsTotal_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_mDownloadsTotal_get(swigCPtr);
      return ret;
    } 
  }

  public WaveLinkSnapshotMarketPlaceData() : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMarketPlaceData__SWIG_0(), true) {
  }

  /// <summary>
  /// Takes only the download list and leaves the flag and counters to the native constructor.
  /// </summary>
  public WaveLinkSnapshotMarketPlaceData(WaveLinkSnapshotMarketPlaceDownloadDataVector inDownloads) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMarketPlaceData__SWIG_1(WaveLinkSnapshotMarketPlaceDownloadDataVector.getCPtr(inDownloads)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// inDownloadsTotal is passed separately from inDownloads, so this wrapper does not derive one
  /// from the other.
  /// </summary>
  public WaveLinkSnapshotMarketPlaceData(bool inIsLoggedIn, int inVisitsTotal, int inDownloadsTotal, WaveLinkSnapshotMarketPlaceDownloadDataVector inDownloads) : this(ObvotoEventtrackingPINVOKE.new_WaveLinkSnapshotMarketPlaceData__SWIG_2(inIsLoggedIn, inVisitsTotal, inDownloadsTotal, WaveLinkSnapshotMarketPlaceDownloadDataVector.getCPtr(inDownloads)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the two strings directly instead of a WaveLinkSnapshotMarketPlaceDownloadData wrapper.
  /// </summary>
  public void AddDownload(string inProductName, string inProductId) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_AddDownload__SWIG_0(swigCPtr, inProductName, inProductId);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null inDownload reaches the native side as a zero handle via getCPtr.
  /// </summary>
  public void AddDownload(WaveLinkSnapshotMarketPlaceDownloadData inDownload) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_AddDownload__SWIG_1(swigCPtr, WaveLinkSnapshotMarketPlaceDownloadData.getCPtr(inDownload));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Append and Set differ only in the native function called; both pass the same vector handle.
  /// </summary>
  public void AppendDownloadsList(WaveLinkSnapshotMarketPlaceDownloadDataVector inDownloads) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_AppendDownloadsList(swigCPtr, WaveLinkSnapshotMarketPlaceDownloadDataVector.getCPtr(inDownloads));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDownloadsList(WaveLinkSnapshotMarketPlaceDownloadDataVector inDownloads) {
    ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_SetDownloadsList(swigCPtr, WaveLinkSnapshotMarketPlaceDownloadDataVector.getCPtr(inDownloads));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_GetJson(swigCPtr), true);
  }

  /// <summary>
  /// Like GetJson, the result owns its native json and must be disposed by the caller.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetDownloadsJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_GetDownloadsJson(swigCPtr), true);
  }

  /// <summary>
  /// Returns a separate owned native copy that is independent of this wrapper's lifetime.
  /// </summary>
  public WaveLinkSnapshotMarketPlaceData GetUTF8SafeCopy() {
    return new WaveLinkSnapshotMarketPlaceData(ObvotoEventtrackingPINVOKE.WaveLinkSnapshotMarketPlaceData_GetUTF8SafeCopy(swigCPtr), true);
  }

}
