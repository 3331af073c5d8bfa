/*
 * Exposes a native expander settings object to C# as a wrapper that holds its native pointer and
 * passes each property read or write straight through to the native object. The constructors
 * create the native object and take ownership of it. Dispose, the finalizer inherited from
 * DSP_SettingsBase, or swigRelease end that ownership. The base class holds the same object
 * through an upcast pointer. The ownership flag lives in the base, so the native object is deleted
 * only once, by this class's delete call.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_ExpanderSettings : DSP_SettingsBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while this class keeps the raw
  /// pointer. The two handles can differ in value but point to the same native object and share one
  /// ownership flag.
  /// </summary>
  internal DSP_ExpanderSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(DSP_ExpanderSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object over to whoever takes the returned handle. The ownership flag is
  /// cleared before Dispose runs, so Dispose only zeroes the handles and does not delete the
  /// object. A wrapper that does not own its memory throws instead.
  /// </summary>
  internal static HandleRef swigRelease(DSP_ExpanderSettings obj) {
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
  /// The lock keeps a concurrent Dispose and finalizer from deleting twice. Clearing swigCMemOwn
  /// before base.Dispose makes the base skip its own delete, so only the derived delete runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_ExpanderSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each property below is a direct passthrough to the native field, with no range check or
  /// caching on this side. A value read back is whatever the native object holds now.
  /// </summary>
  public int mThresholdDb {
    set {
      ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mThresholdDb_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mThresholdDb_get(swigCPtr);
    } 
  }

  public double mRatio {
    set {
      ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mRatio_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mRatio_get(swigCPtr);
    } 
  }

  public int mAttackMs {
    set {
      ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mAttackMs_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mAttackMs_get(swigCPtr);
    } 
  }

  public int mReleaseMs {
    set {
      ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mReleaseMs_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mReleaseMs_get(swigCPtr);
    } 
  }

  public int mMaxReductionDb {
    set {
      ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mMaxReductionDb_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_mMaxReductionDb_get(swigCPtr);
    } 
  }

  public DSP_ExpanderSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_ExpanderSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Any error recorded on the native side while the object was built is rethrown after
  /// construction rather than being lost.
  /// </summary>
  public DSP_ExpanderSettings(string inInputStreamId, bool inEnabled, int inThresholdDb, double inRatio, int inAttackMs, int inReleaseMs, int inMaxReductionDb) : this(ObvotoEventtrackingPINVOKE.new_DSP_ExpanderSettings__SWIG_1(inInputStreamId, inEnabled, inThresholdDb, inRatio, inAttackMs, inReleaseMs, inMaxReductionDb), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The returned JSON wrapper owns its native object, so the caller should dispose it; otherwise
  /// its finalizer frees it later.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_ExpanderSettings_GetJson(swigCPtr), true);
  }

}

}
