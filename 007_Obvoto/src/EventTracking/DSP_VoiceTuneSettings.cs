/*
 * Wraps a native voice-tune settings object, adding an amount field to the stream id and enabled
 * flag from DSP_SettingsBase. The public constructors create and own the native object, while the
 * base holds the upcast pointer and the shared ownership flag. Dispose deletes through this type's
 * delete and then lets the base zero its handle. The amount property and GetJson pass straight to
 * native calls.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_VoiceTuneSettings : DSP_SettingsBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the upcast pointer; this class keeps the raw one for its own native calls.
  /// </summary>
  internal DSP_VoiceTuneSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_VoiceTuneSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSP_VoiceTuneSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a new owner. The flag is cleared before Dispose so nothing is
  /// deleted, and a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(DSP_VoiceTuneSettings obj) {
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
  /// The lock and the early flag clear together make sure the finalizer and an explicit Dispose
  /// delete at most once between them.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_VoiceTuneSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Passes straight to the native field; no range is enforced on this side.
  /// </summary>
  public int mAmount {
    set {
      ObvotoEventtrackingPINVOKE.DSP_VoiceTuneSettings_mAmount_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_VoiceTuneSettings_mAmount_get(swigCPtr);
    } 
  }

  public DSP_VoiceTuneSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_VoiceTuneSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Rethrows any error the native constructor recorded.
  /// </summary>
  public DSP_VoiceTuneSettings(string inInputStreamId, bool inEnabled, int inAmount) : this(ObvotoEventtrackingPINVOKE.new_DSP_VoiceTuneSettings__SWIG_1(inInputStreamId, inEnabled, inAmount), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_VoiceTuneSettings_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The returned JSON wrapper owns its native memory and should be disposed.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_VoiceTuneSettings_GetJson(swigCPtr), true);
  }

}

}
