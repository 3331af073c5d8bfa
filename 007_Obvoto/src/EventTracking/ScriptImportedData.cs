/*
 * Wraps a native object whose format, linked flag and word count are read and written through
 * ObvotoEventtrackingPINVOKE on every access. The public constructor creates and owns the native
 * object, and the internal one adopts a pointer with the ownership it is given. Dispose, the
 * finalizer and swigRelease all end with a zero handle. Only an owning wrapper deletes the native
 * object.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class ScriptImportedData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptImportedData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptImportedData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper is not the owner. Otherwise it clears ownership before Dispose so the
  /// native object survives, then returns the handle for its new owner.
  /// </summary>
  internal static HandleRef swigRelease(ScriptImportedData obj) {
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

  ~ScriptImportedData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_ScriptImportedData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ScriptFormat mFormat {
    set {
      // The enum crosses as an int. The getter casts back without checking, so a native value
      // outside ScriptFormat is still returned.
      ObvotoEventtrackingPINVOKE.ScriptImportedData_mFormat_set(swigCPtr, (int)value);
    } 
    get {
      ScriptFormat ret = (ScriptFormat)ObvotoEventtrackingPINVOKE.ScriptImportedData_mFormat_get(swigCPtr);
      return ret;
    } 
  }

  public bool mLinked {
    set {
      ObvotoEventtrackingPINVOKE.ScriptImportedData_mLinked_set(swigCPtr, value);
    } 
    get {
      bool ret = ObvotoEventtrackingPINVOKE.ScriptImportedData_mLinked_get(swigCPtr);
      return ret;
    } 
  }

  public int mWordCount {
    set {
      ObvotoEventtrackingPINVOKE.ScriptImportedData_mWordCount_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.ScriptImportedData_mWordCount_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.ScriptImportedData_GetJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Makes an owning wrapper, so Dispose deletes the native object.
  /// </summary>
  public ScriptImportedData() : this(ObvotoEventtrackingPINVOKE.new_ScriptImportedData(), true) {
  }

}

}
