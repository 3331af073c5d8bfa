/*
 * Wraps a native summary record of prompter session figures: two session counts held as int and a
 * set of durations in seconds held as long. Each property reads or writes the native object
 * directly. Further calls add voice sync time for a language, build a JSON value and return a new
 * copy of the record, and the caller must dispose the wrappers returned by the last two. The
 * default constructor allocates and owns a new native record. The internal constructor wraps an
 * existing pointer with the given ownership, and swigRelease hands that ownership over.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class PrompterSessionSummaryData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrompterSessionSummaryData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot
    // delete the record while a property accessor is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PrompterSessionSummaryData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PrompterSessionSummaryData obj) {
    if (obj != null) {
      // A non-owning wrapper has no ownership to hand over, so releasing it throws.
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~PrompterSessionSummaryData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose with the finalizer, so the ownership check and the
    // delete happen only once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_PrompterSessionSummaryData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every getter and setter goes straight to native memory, so no value is cached here and each
  /// access is a separate native call.
  /// </summary>
  public long mPeriodSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mPeriodSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mPeriodSec_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Session counts are 32-bit ints while the durations are 64-bit longs. A count coming from a
  /// long must be narrowed by the caller before it is assigned.
  /// </summary>
  public int mSessions {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mSessions_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mSessions_get(swigCPtr);
      return ret;
    } 
  }

  public long mSessionDurationSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mSessionDurationSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mSessionDurationSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mActiveScrollingSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mActiveScrollingSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mActiveScrollingSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mVoiceSyncSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mVoiceSyncSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mVoiceSyncSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mTimeScriptSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeScriptSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeScriptSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mTimeChatSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeChatSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeChatSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mTimeDisplaySec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeDisplaySec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeDisplaySec_get(swigCPtr);
      return ret;
    } 
  }

  public long mScrollingConstantSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mScrollingConstantSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mScrollingConstantSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mScrollingVoiceSyncSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mScrollingVoiceSyncSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mScrollingVoiceSyncSec_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// This is the second int counter, paired with the long duration below, and it follows the same
  /// narrowing rule as mSessions.
  /// </summary>
  public int mVirtualPrompterSessions {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mVirtualPrompterSessions_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mVirtualPrompterSessions_get(swigCPtr);
      return ret;
    } 
  }

  public long mVirtualPrompterDurationSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mVirtualPrompterDurationSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mVirtualPrompterDurationSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mTimeFloatingSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeFloatingSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeFloatingSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mTimeFullscreenSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeFullscreenSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeFullscreenSec_get(swigCPtr);
      return ret;
    } 
  }

  public long mTimeNotchSec {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeNotchSec_set(swigCPtr, value);
    } 
    get {
      long ret = ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_mTimeNotchSec_get(swigCPtr);
      return ret;
    } 
  }

  public void AddVoiceSyncLanguageTime(string inLanguage, long inSeconds) {
    // The language and the seconds are passed through unchanged. Any native failure is left
    // pending and rethrown on the next line as a managed exception.
    ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_AddVoiceSyncLanguageTime(swigCPtr, inLanguage, inSeconds);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The JSON handle owns its native value, so the caller disposes it.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_GetJson(swigCPtr), true);
    return ret;
  }

  public PrompterSessionSummaryData GetUTF8SafeCopy() {
    // The returned pointer is wrapped as owned, so the new wrapper deletes it on Dispose or
    // finalization, independently of this one.
    PrompterSessionSummaryData ret = new PrompterSessionSummaryData(ObvotoEventtrackingPINVOKE.PrompterSessionSummaryData_GetUTF8SafeCopy(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it.
  /// </summary>
  public PrompterSessionSummaryData() : this(ObvotoEventtrackingPINVOKE.new_PrompterSessionSummaryData(), true) {
  }

}

}
