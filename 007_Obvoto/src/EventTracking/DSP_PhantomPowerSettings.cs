/*
 * Wraps a native phantom-power settings object that has no fields of its own beyond the stream id
 * and enabled flag in DSP_SettingsBase. Public constructors create the native object and own it.
 * Dispose or the inherited finalizer frees it once through the derived delete. The type and JSON
 * queries call this type's native functions through the raw pointer held here.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_PhantomPowerSettings : DSP_SettingsBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base, which also holds the ownership flag shared with this
  /// class.
  /// </summary>
  internal DSP_PhantomPowerSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_PhantomPowerSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSP_PhantomPowerSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases ownership without deleting, because the flag is cleared before Dispose. A wrapper
  /// that does not own the object throws, and null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DSP_PhantomPowerSettings obj) {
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
  /// Clearing ownership inside the lock, before base.Dispose, makes the native delete happen at
  /// most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_PhantomPowerSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public DSP_PhantomPowerSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_PhantomPowerSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Any error the native constructor recorded is rethrown before the object is returned.
  /// </summary>
  public DSP_PhantomPowerSettings(string inInputStreamId, bool inEnabled) : this(ObvotoEventtrackingPINVOKE.new_DSP_PhantomPowerSettings__SWIG_1(inInputStreamId, inEnabled), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_PhantomPowerSettings_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The returned JSON wrapper owns its native memory.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_PhantomPowerSettings_GetJson(swigCPtr), true);
  }

}

}
