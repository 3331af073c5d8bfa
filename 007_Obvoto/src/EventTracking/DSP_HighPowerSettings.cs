/*
 * Wraps a native high-power settings object that adds no fields of its own to the stream id and
 * enabled flag inherited from DSP_SettingsBase. It owns the native object when built through a
 * public constructor and frees it once, through the derived delete, on Dispose or finalization.
 * GetDSPSettingType and GetJson call this type's own native entry points.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_HighPowerSettings : DSP_SettingsBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// Only the upcast pointer goes to the base; this class keeps the raw pointer for its own native
  /// calls.
  /// </summary>
  internal DSP_HighPowerSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_HighPowerSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSP_HighPowerSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before disposing, so the object survives for the new owner. A non-owning
  /// wrapper throws, and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DSP_HighPowerSettings obj) {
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
  /// Ownership is cleared before base.Dispose, so the base only zeroes its handle and never deletes
  /// the same object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_HighPowerSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public DSP_HighPowerSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_HighPowerSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Any error the native constructor recorded, for example while converting the string, is
  /// rethrown here.
  /// </summary>
  public DSP_HighPowerSettings(string inInputStreamId, bool inEnabled) : this(ObvotoEventtrackingPINVOKE.new_DSP_HighPowerSettings__SWIG_1(inInputStreamId, inEnabled), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_HighPowerSettings_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The caller owns the returned JSON wrapper and should dispose it.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_HighPowerSettings_GetJson(swigCPtr), true);
  }

}

}
