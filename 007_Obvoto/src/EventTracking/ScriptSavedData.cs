/*
 * Wraps a native object whose origin, new flag and word count live only on the native side and are
 * reached through ObvotoEventtrackingPINVOKE on each access. The public constructor creates and
 * owns that object. The internal constructor takes an existing pointer plus an ownership flag.
 * Disposal deletes the object only when owned and always leaves a zero handle, so repeated calls
 * are harmless.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class ScriptSavedData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptSavedData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptSavedData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out. A non-owning wrapper throws. An owning one clears its flag so Dispose
  /// skips the delete, zeroes its own handle, and returns the original handle.
  /// </summary>
  internal static HandleRef swigRelease(ScriptSavedData obj) {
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

  ~ScriptSavedData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises explicit disposal with the finalizer. Clearing the flag before the
    // delete and zeroing the handle afterwards make every later call a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_ScriptSavedData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ScriptOrigin mOrigin {
    set {
      // ScriptOrigin is passed as its int value. Reading casts the int back with no range check.
      ObvotoEventtrackingPINVOKE.ScriptSavedData_mOrigin_set(swigCPtr, (int)value);
    } 
    get {
      ScriptOrigin ret = (ScriptOrigin)ObvotoEventtrackingPINVOKE.ScriptSavedData_mOrigin_get(swigCPtr);
      return ret;
    } 
  }

  public bool mIsNew {
    set {
      ObvotoEventtrackingPINVOKE.ScriptSavedData_mIsNew_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.ScriptSavedData_mIsNew_get(swigCPtr);
      return ret;
    } 
  }

  public int mWordCount {
    set {
      ObvotoEventtrackingPINVOKE.ScriptSavedData_mWordCount_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.ScriptSavedData_mWordCount_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.ScriptSavedData_GetJson(swigCPtr), true);
    return ret;
  }

  public ScriptSavedData() : this(ObvotoEventtrackingPINVOKE.new_ScriptSavedData(), true) {
  }

}

}
