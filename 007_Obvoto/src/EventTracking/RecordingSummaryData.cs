/*
 * Wraps a native object behind a HandleRef so managed code can read and write its four numeric
 * fields through ObvotoEventtrackingPINVOKE; no copy is kept on the managed side. The public
 * constructor creates the native object and owns it. The internal constructor adopts an existing
 * pointer with whatever ownership the caller states. Dispose, the finalizer and swigRelease all
 * end with a zero handle, and only an owning wrapper deletes the native object.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class RecordingSummaryData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal RecordingSummaryData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RecordingSummaryData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a new owner. It throws if this wrapper does not own it, clears
  /// ownership so the Dispose below only zeroes the handle, and returns the handle captured first.
  /// Afterwards this wrapper holds a zero pointer. Null input gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(RecordingSummaryData obj) {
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

  ~RecordingSummaryData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops an explicit Dispose and the finalizer from both passing the zero check. The
    // handle is reset whether or not the object was owned, so later calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_RecordingSummaryData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each accessor reads or writes the native field directly, so values are never cached here.
  /// </summary>
  public int mRecordingsSuccessful {
    set {
      ObvotoEventtrackingPINVOKE.RecordingSummaryData_mRecordingsSuccessful_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.RecordingSummaryData_mRecordingsSuccessful_get(swigCPtr);
      return ret;
    } 
  }

  public int mRecordingsFailed {
    set {
      ObvotoEventtrackingPINVOKE.RecordingSummaryData_mRecordingsFailed_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.RecordingSummaryData_mRecordingsFailed_get(swigCPtr);
      return ret;
    } 
  }

  public long mRecordedDurationSec {
    set {
      ObvotoEventtrackingPINVOKE.RecordingSummaryData_mRecordedDurationSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.RecordingSummaryData_mRecordedDurationSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mPeriodSec {
    set {
      ObvotoEventtrackingPINVOKE.RecordingSummaryData_mPeriodSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.RecordingSummaryData_mPeriodSec_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The returned class does not store the true flag and has no dispose step of its own.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.RecordingSummaryData_GetJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Creates the native object and takes ownership, so Dispose or the finalizer deletes it.
  /// </summary>
  public RecordingSummaryData() : this(ObvotoEventtrackingPINVOKE.new_RecordingSummaryData(), true) {
  }

}

}
