/*
 * Wraps one native summary of control-action counts, letting .NET code read and write its count
 * vector and period, add counts, and export it as JSON or as a UTF-8-safe copy. Every member
 * forwards to a native entry point through the handle held in swigCPtr. Whether disposing frees
 * the native object depends on swigCMemOwn, which starts at the value given to the constructor and
 * which swigRelease can hand off. Native errors from AddCount come back as a pending exception
 * that is rethrown right after the call.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking {

public class ControlActionsSummaryData : IDisposable {
  /// <summary>
  /// Native pointer held as a HandleRef so this wrapper stays reachable while a native call that
  /// uses it is running; reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; false for views into objects
  /// owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal ControlActionsSummaryData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControlActionsSummaryData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the native pointer to a new owner: the flag is cleared first, so the Dispose that
  /// follows only zeroes the handle and does not delete. Throws when this wrapper never owned the
  /// memory.
  /// </summary>
  internal static HandleRef swigRelease(ControlActionsSummaryData obj) {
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

  ~ControlActionsSummaryData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check make a second call, or a finalizer run after Dispose, a no-op; the
  /// native delete happens only while ownership is held.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_ControlActionsSummaryData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ControlActionCountVector mCounts {
    set {
      ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_mCounts_set(swigCPtr, ControlActionCountVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_mCounts_get(swigCPtr);
      // The vector wrapper is created with ownership false, so disposing it never deletes the
      // vector held inside this summary; a zero pointer comes back as null.
      return (cPtr == IntPtr.Zero) ? null : new ControlActionCountVector(cPtr, false);
    } 
  }

  public long mPeriodSec {
    set {
      ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_mPeriodSec_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_mPeriodSec_get(swigCPtr);
    } 
  }

  public void AddCount(ControlSource inSource, ControlDeviceClass inDeviceClass, ControlActionKind inKind, string inAction, int inCount) {
    ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_AddCount(swigCPtr, (int)inSource, (int)inDeviceClass, (int)inKind, inAction, inCount);
    // Native failures are recorded as pending rather than thrown across the boundary, so this
    // check turns them into a managed exception after the call returns.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The JSON wrapper owns its native value (true), so the caller is responsible for disposing
    // it.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_GetJson(swigCPtr), true);
    return ret;
  }

  public ControlActionsSummaryData GetUTF8SafeCopy() {
    // Returns a separate native object owned by the new wrapper; disposing it leaves this summary
    // alone.
    ControlActionsSummaryData ret = new ControlActionsSummaryData(ObvotoEventtrackingPINVOKE.ControlActionsSummaryData_GetUTF8SafeCopy(swigCPtr), true);
    return ret;
  }

  public ControlActionsSummaryData() : this(ObvotoEventtrackingPINVOKE.new_ControlActionsSummaryData(), true) {
  }

}

}
