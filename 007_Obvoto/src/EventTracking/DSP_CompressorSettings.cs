/*
 * Wraps a native compressor setting and exposes threshold, ratio, attack, release and makeup gain
 * as integer properties. Each getter and setter calls the native object directly, so no values are
 * cached on the managed side. It derives from DSP_SettingsBase and holds both its typed pointer
 * and the upcast pointer given to the base. The field constructor and the DSPSettingsArray
 * overload that takes the same values build the same kind of entry.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking {

public class DSP_CompressorSettings : DSP_SettingsBase {
  /// <summary>
  /// Typed native pointer that all of the property and override calls use.
  /// </summary>
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(DSP_CompressorSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DSP_CompressorSettings obj) {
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
  /// The typed delete happens first and ownership is cleared before base.Dispose, so the shared
  /// flag prevents the base from freeing the same object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_DSP_CompressorSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the original pointer for its
  /// typed calls.
  /// </summary>
  internal DSP_CompressorSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DSP_CompressorSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_CompressorSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// The ratio here is an int, while the expander setting uses a double ratio.
  /// </summary>
  public DSP_CompressorSettings(string inInputStreamId, bool inEnabled, int inThresholdDb, int inRatio, int inAttackMs, int inReleaseMs, int inMakeupGainDb) : this(ObvotoEventtrackingPINVOKE.new_DSP_CompressorSettings__SWIG_1(inInputStreamId, inEnabled, inThresholdDb, inRatio, inAttackMs, inReleaseMs, inMakeupGainDb), true) {
    // Native argument errors stored as pending are rethrown once construction has finished.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast to DSPSettingType with no range check.
  /// </summary>
  public override DSPSettingType GetDSPSettingType() {
    DSPSettingType ret = (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_GetDSPSettingType(swigCPtr);
    return ret;
  }

  public override SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_GetJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Each property reads or writes the native field on every access, so changes made by native code
  /// show up on the next get.
  /// </summary>
  public int mThresholdDb {
    set {
      ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mThresholdDb_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mThresholdDb_get(swigCPtr);
    } 
  }

  public int mRatio {
    set {
      ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mRatio_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mRatio_get(swigCPtr);
    } 
  }

  public int mAttackMs {
    set {
      ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mAttackMs_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mAttackMs_get(swigCPtr);
    } 
  }

  public int mReleaseMs {
    set {
      ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mReleaseMs_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mReleaseMs_get(swigCPtr);
    } 
  }

  public int mMakeupGainDb {
    set {
      ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mMakeupGainDb_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_CompressorSettings_mMakeupGainDb_get(swigCPtr);
    } 
  }

}

}
