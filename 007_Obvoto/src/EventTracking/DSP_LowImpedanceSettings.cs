/*
 * Wraps a native low-impedance settings object that has only the stream id and enabled flag
 * inherited from DSP_SettingsBase. A wrapper made by a public constructor owns its native object.
 * Dispose deletes that object once through the derived delete, then the base just clears its
 * handle. GetDSPSettingType and GetJson dispatch to this type's native entry points.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_LowImpedanceSettings : DSP_SettingsBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer and the shared ownership flag; this class keeps the raw
  /// pointer.
  /// </summary>
  internal DSP_LowImpedanceSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_LowImpedanceSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSP_LowImpedanceSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers the native object to the caller's new owner. The flag is cleared before Dispose so
  /// no delete happens, and a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(DSP_LowImpedanceSettings obj) {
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
  /// Clearing ownership before base.Dispose keeps the base from deleting the object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_LowImpedanceSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public DSP_LowImpedanceSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_LowImpedanceSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Any error the native side recorded while building the object is rethrown here.
  /// </summary>
  public DSP_LowImpedanceSettings(string inInputStreamId, bool inEnabled) : this(ObvotoEventtrackingPINVOKE.new_DSP_LowImpedanceSettings__SWIG_1(inInputStreamId, inEnabled), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_LowImpedanceSettings_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The caller owns the returned JSON wrapper and should dispose it.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_LowImpedanceSettings_GetJson(swigCPtr), true);
  }

}

}
