/*
 * Serves as the managed root of the DSP settings wrappers, holding a native pointer and the
 * ownership flag that every subclass shares. It implements IDisposable and a finalizer, and both
 * paths route to Dispose(bool), which subclasses override to delete through their own type first.
 * The stream id and enabled flag are passthrough properties on the native object.
 * GetDSPSettingType and GetJson are virtual, so calls through a base reference reach the
 * subclass's native entry point.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DSP_SettingsBase : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can clear it before calling base.Dispose, which is what keeps the base
  /// from issuing a second delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal DSP_SettingsBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the wrapper's lifetime to each native call, so the garbage collector cannot
    // finalize it mid-call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DSP_SettingsBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership: the flag is cleared first, so Dispose zeroes the handle without deleting.
  /// This throws if the wrapper did not own the object.
  /// </summary>
  internal static HandleRef swigRelease(DSP_SettingsBase obj) {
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
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DSP_SettingsBase() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes only when the handle is nonzero and owned. The handle is zeroed either way, so a
  /// repeated Dispose does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DSP_SettingsBase(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// After each native call, any exception the native side recorded during string handling is
  /// rethrown here.
  /// </summary>
  public string mInputStreamId {
    set {
      ObvotoEventtrackingPINVOKE.DSP_SettingsBase_mInputStreamId_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.DSP_SettingsBase_mInputStreamId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool mEnabled {
    set {
      ObvotoEventtrackingPINVOKE.DSP_SettingsBase_mEnabled_set(swigCPtr, value);
    } 
    get {
      return ObvotoEventtrackingPINVOKE.DSP_SettingsBase_mEnabled_get(swigCPtr);
    } 
  }

  public DSP_SettingsBase() : this(ObvotoEventtrackingPINVOKE.new_DSP_SettingsBase__SWIG_0(), true) {
  }

  public DSP_SettingsBase(string inInputStreamId, bool inEnabled) : this(ObvotoEventtrackingPINVOKE.new_DSP_SettingsBase__SWIG_1(inInputStreamId, inEnabled), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DSPSettingType GetDSPSettingType() {
    return (DSPSettingType)ObvotoEventtrackingPINVOKE.DSP_SettingsBase_GetDSPSettingType(swigCPtr);
  }

  /// <summary>
  /// The caller owns the returned JSON wrapper and should dispose it.
  /// </summary>
  public virtual SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DSP_SettingsBase_GetJson(swigCPtr), true);
  }

}

}
