/*
 * Wraps a native clip-guard setting that stores a stream id and an enabled flag. It derives from
 * DSP_SettingsBase and keeps two handles: its own typed pointer, and the upcast pointer handed to
 * the base constructor. Its Dispose deletes through the typed pointer and then lets the base
 * dispose run. GetDSPSettingType and GetJson overrides forward to the clip-guard native entry
 * points.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EventTracking {

public class DSP_ClipGuardSettings : DSP_SettingsBase {
  /// <summary>
  /// Typed pointer to the derived native object, separate from the upcast pointer that the base
  /// class holds.
  /// </summary>
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(DSP_ClipGuardSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DSP_ClipGuardSettings obj) {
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
  /// swigCMemOwn is inherited and cleared here before base.Dispose runs, so the base sees the
  /// object as no longer owned; both steps happen under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_DSP_ClipGuardSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native upcast gives the base-class view of the same object, and the typed pointer is kept
  /// here for the derived calls.
  /// </summary>
  internal DSP_ClipGuardSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_ClipGuardSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public DSP_ClipGuardSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_ClipGuardSettings__SWIG_0(), true) {
  }

  public DSP_ClipGuardSettings(string inInputStreamId, bool inEnabled) : this(ObvotoEventtrackingPINVOKE.new_DSP_ClipGuardSettings__SWIG_1(inInputStreamId, inEnabled), true) {
    // This check runs only after the wrapper and its base are fully built, so a native constructor
    // error surfaces as a managed exception at this point.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast directly to DSPSettingType.
  /// </summary>
  public override DSPSettingType GetDSPSettingType() {
    DSPSettingType ret = (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_ClipGuardSettings_GetDSPSettingType(swigCPtr);
    return ret;
  }

  public override SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_ClipGuardSettings_GetJson(swigCPtr), true);
    return ret;
  }

}

}
