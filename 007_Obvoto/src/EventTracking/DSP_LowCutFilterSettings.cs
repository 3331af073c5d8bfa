/*
 * Wraps a native low-cut filter settings object, adding a frequency field on top of the stream id
 * and enabled flag from DSP_SettingsBase. Construction creates the native object and takes
 * ownership. Dispose deletes it through the derived delete and then lets the base zero its own
 * handle without deleting again. Property access and GetJson forward to this type's native entry
 * points through the stored pointer.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_LowCutFilterSettings : DSP_SettingsBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the upcast pointer and the ownership flag; this class stores the raw pointer
  /// used by the calls below.
  /// </summary>
  internal DSP_LowCutFilterSettings(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DSP_LowCutFilterSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSP_LowCutFilterSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership without deleting: the flag is cleared first, so the Dispose call only
  /// zeroes the handles. This throws when the wrapper never owned the object.
  /// </summary>
  internal static HandleRef swigRelease(DSP_LowCutFilterSettings obj) {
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
  /// Runs under the lock so a finalizer and an explicit Dispose cannot both pass the ownership
  /// check. Afterwards both handles are zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_LowCutFilterSettings(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Reads and writes the native value directly. Nothing here limits the range, so negative or zero
  /// values reach the native side unchanged.
  /// </summary>
  public int mFrequencyHz {
    set {
      ObvotoEventtrackingPINVOKE.DSP_LowCutFilterSettings_mFrequencyHz_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_LowCutFilterSettings_mFrequencyHz_get(swigCPtr);
    } 
  }

  public DSP_LowCutFilterSettings() : this(ObvotoEventtrackingPINVOKE.new_DSP_LowCutFilterSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Rethrows any error the native constructor recorded before the new object is used.
  /// </summary>
  public DSP_LowCutFilterSettings(string inInputStreamId, bool inEnabled, int inFrequencyHz) : this(ObvotoEventtrackingPINVOKE.new_DSP_LowCutFilterSettings__SWIG_1(inInputStreamId, inEnabled, inFrequencyHz), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_LowCutFilterSettings_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The returned JSON wrapper owns its native memory and must be disposed by the caller.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_LowCutFilterSettings_GetJson(swigCPtr), true);
  }

}

}
