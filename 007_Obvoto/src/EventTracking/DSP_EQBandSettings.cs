/*
 * Wraps a native setting for one EQ band and exposes the band index, EQ and band enable flags,
 * frequency, gain, Q factor and filter type as properties that read and write the native object on
 * each access. It derives from DSP_SettingsBase and keeps its typed pointer next to the upcast
 * pointer that the base holds. The nested EQType enum is exchanged with native code as a plain
 * int. Construction, disposal and the type and JSON overrides follow the same pattern as the other
 * DSP settings wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking {

public class DSP_EQBandSettings : DSP_SettingsBase {
  /// <summary>
  /// Typed native pointer used by every property and override; it becomes a zero handle after
  /// disposal.
  /// </summary>
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(DSP_EQBandSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DSP_EQBandSettings obj) {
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
  /// Clears ownership and zeroes the typed handle before calling base.Dispose, all under one lock,
  /// so the object is deleted at most once through this wrapper.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_DSP_EQBandSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public int mBandIndex {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mBandIndex_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mBandIndex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The EQ-wide flag and the per-band flag below are stored separately, so a band can be enabled
  /// while EQ as a whole is off.
  /// </summary>
  public bool mEQEnabled {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mEQEnabled_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mEQEnabled_get(swigCPtr);
    } 
  }

  public bool mBandEnabled {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mBandEnabled_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mBandEnabled_get(swigCPtr);
    } 
  }

  public int mFrequencyHz {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mFrequencyHz_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mFrequencyHz_get(swigCPtr);
    } 
  }

  public int mGainDb {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mGainDb_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mGainDb_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The Q factor is the only double in this setting; frequency and gain are whole numbers.
  /// </summary>
  public double mQFactor {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mQFactor_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mQFactor_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The setter sends the enum's int value and the getter casts the native int back, so an int with
  /// no named member still comes back as an EQType value.
  /// </summary>
  public EQType mEQType {
    set {
      ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mEQType_set(swigCPtr, (int)value);
    } 
    get {
      return (EQType)ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_mEQType_get(swigCPtr);
    } 
  }

  internal DSP_EQBandSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DSP_EQBandSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_EQBandSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Invalid is -1 and the remaining members count up from 0, so LowCut is 0, Peak is 2 and HighCut
  /// is 5; these ints are what cross the native boundary.
  /// </summary>
  public enum EQType {
    Invalid = -1,
    LowCut,
    LowShelf,
    Peak,
    Notch,
    HighShelf,
    HighCut
  }

  /// <summary>
  /// The EQ type is cast to int before the native constructor call, and any pending native error is
  /// rethrown after the wrapper has been built.
  /// </summary>
  public DSP_EQBandSettings(string inInputStreamId, int inBandIndex, bool inEqEnabled, bool inBandEnabled, int inFrequencyHz, int inGainDb, double inQFactor, EQType inEqType) : this(ObvotoEventtrackingPINVOKE.new_DSP_EQBandSettings__SWIG_1(inInputStreamId, inBandIndex, inEqEnabled, inBandEnabled, inFrequencyHz, inGainDb, inQFactor, (int)inEqType), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    DSPSettingType ret = (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_GetDSPSettingType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned JSON wrapper owns its native value.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_EQBandSettings_GetJson(swigCPtr), true);
    return ret;
  }

}

}
