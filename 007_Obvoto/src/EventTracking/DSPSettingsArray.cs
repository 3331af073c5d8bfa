/*
 * Wraps a native collection of DSP settings for input streams and exposes one pair of Add methods
 * for each of nine kinds of setting: compressor, expander, EQ band, low-cut filter, voice tune,
 * clip guard, phantom power, low impedance and high power. In every pair, one overload passes the
 * separate field values to native code and the other passes the handle of an existing settings
 * wrapper. Each Add checks the pending-exception slot after the native call and rethrows whatever
 * native code stored there. The filled collection can then be exported with GetJson or duplicated
 * with GetUTF8SafeCopy. The handle and ownership flag follow the same dispose rules as the other
 * wrappers in this namespace.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking {

public class DSPSettingsArray : IDisposable {
  /// <summary>
  /// Native collection pointer; it becomes a zero handle after Dispose, and later calls then pass
  /// that zero handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native collection; the public constructor sets it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal DSPSettingsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSPSettingsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to another owner by clearing ownership before Dispose, so the
  /// collection itself is not deleted. Throws if this wrapper does not own it.
  /// </summary>
  internal static HandleRef swigRelease(DSPSettingsArray obj) {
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

  ~DSPSettingsArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native collection only while ownership is held, then zeroes the handle so that
  /// repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_DSPSettingsArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates an empty native collection and takes ownership of it.
  /// </summary>
  public DSPSettingsArray() : this(ObvotoEventtrackingPINVOKE.new_DSPSettingsArray(), true) {
  }

  /// <summary>
  /// The stream id string is marshalled along with the six compressor values; the native call
  /// builds and stores the entry, and any error it reports is rethrown below.
  /// </summary>
  public void AddCompressorSettings(string inInputStreamId, bool inEnabled, int inThresholdDb, int inRatio, int inAttackMs, int inReleaseMs, int inMakeupGainDb) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddCompressorSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled, inThresholdDb, inRatio, inAttackMs, inReleaseMs, inMakeupGainDb);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The settings object is passed through getCPtr rather than swigRelease, so its wrapper keeps
  /// ownership of its native object; a null argument reaches native code as a zero handle.
  /// </summary>
  public void AddCompressorSettings(DSP_CompressorSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddCompressorSettings__SWIG_1(swigCPtr, DSP_CompressorSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the compressor overload, the expander ratio is a double, so fractional ratios such as
  /// 1.5 are passed through unchanged.
  /// </summary>
  public void AddExpanderSettings(string inInputStreamId, bool inEnabled, int inThresholdDb, double inRatio, int inAttackMs, int inReleaseMs, int inMaxReductionDb) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddExpanderSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled, inThresholdDb, inRatio, inAttackMs, inReleaseMs, inMaxReductionDb);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddExpanderSettings(DSP_ExpanderSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddExpanderSettings__SWIG_1(swigCPtr, DSP_ExpanderSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddEQBandSettings(string inInputStreamId, int inBandIndex, bool inEqEnabled, bool inBandEnabled, int inFrequencyHz, int inGainDb, double inQFactor, DSP_EQBandSettings.EQType inEqType) {
    // The EQ type enum is cast to int for the native call, so Invalid goes over as -1 and HighCut
    // as 5.
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddEQBandSettings__SWIG_0(swigCPtr, inInputStreamId, inBandIndex, inEqEnabled, inBandEnabled, inFrequencyHz, inGainDb, inQFactor, (int)inEqType);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddEQBandSettings(DSP_EQBandSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddEQBandSettings__SWIG_1(swigCPtr, DSP_EQBandSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the stream id, the enabled flag and the cutoff frequency are needed for this kind of
  /// setting.
  /// </summary>
  public void AddLowCutFilterSettings(string inInputStreamId, bool inEnabled, int inFrequencyHz) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddLowCutFilterSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled, inFrequencyHz);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddLowCutFilterSettings(DSP_LowCutFilterSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddLowCutFilterSettings__SWIG_1(swigCPtr, DSP_LowCutFilterSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddVoiceTuneSettings(string inInputStreamId, bool inEnabled, int inAmount) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddVoiceTuneSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled, inAmount);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddVoiceTuneSettings(DSP_VoiceTuneSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddVoiceTuneSettings__SWIG_1(swigCPtr, DSP_VoiceTuneSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This setting and the phantom power, low impedance and high power settings below carry only a
  /// stream id and an on/off flag.
  /// </summary>
  public void AddClipGuardSettings(string inInputStreamId, bool inEnabled) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddClipGuardSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddClipGuardSettings(DSP_ClipGuardSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddClipGuardSettings__SWIG_1(swigCPtr, DSP_ClipGuardSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddPhantomPowerSettings(string inInputStreamId, bool inEnabled) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddPhantomPowerSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddPhantomPowerSettings(DSP_PhantomPowerSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddPhantomPowerSettings__SWIG_1(swigCPtr, DSP_PhantomPowerSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddLowImpedanceSettings(string inInputStreamId, bool inEnabled) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddLowImpedanceSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddLowImpedanceSettings(DSP_LowImpedanceSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddLowImpedanceSettings__SWIG_1(swigCPtr, DSP_LowImpedanceSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddHighPowerSettings(string inInputStreamId, bool inEnabled) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddHighPowerSettings__SWIG_0(swigCPtr, inInputStreamId, inEnabled);
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddHighPowerSettings(DSP_HighPowerSettings inSettings) {
    ObvotoEventtrackingPINVOKE.DSPSettingsArray_AddHighPowerSettings__SWIG_1(swigCPtr, DSP_HighPowerSettings.getCPtr(inSettings));
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Serializes the whole collection; the returned JSON wrapper owns its native value and should be
  /// disposed by the caller.
  /// </summary>
  public SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSPSettingsArray_GetJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Produces an independent native collection owned by the new wrapper, so disposing either one
  /// leaves the other intact.
  /// </summary>
  public DSPSettingsArray GetUTF8SafeCopy() {
    DSPSettingsArray ret = new DSPSettingsArray(ObvotoEventtrackingPINVOKE.DSPSettingsArray_GetUTF8SafeCopy(swigCPtr), true);
    return ret;
  }

}

}
