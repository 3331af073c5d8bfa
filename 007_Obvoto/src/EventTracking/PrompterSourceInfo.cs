/*
 * Wraps a native record with two string fields, a SourceType and a SourceActionType, each accessed
 * directly in native memory. It also has calls that return names for the type and the action and
 * one that builds a JSON value. Both public constructors allocate an owned native record; the
 * shorter one omits the action argument. The string accessors and the constructors rethrow any
 * exception the native side left pending, but the enum accessors and the name calls do not check.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class PrompterSourceInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrompterSourceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PrompterSourceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PrompterSourceInfo obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~PrompterSourceInfo() {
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
          ObvotoEventtrackingPINVOKE.delete_PrompterSourceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string mUniqueId {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mUniqueId_set(swigCPtr, value);
      // A native failure while storing the string is left pending and rethrown here, once the
      // native call has returned.
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mUniqueId_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mTitle {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mTitle_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mTitle_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PrompterSourceInfo.SourceType mType {
    set {
      // Enums cross to native code as their int values, so Invalid is sent as -1 and Script as 1.
      ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mType_set(swigCPtr, (int)value);
    } 
    get {
      // The cast is unchecked, so any int the native side returns becomes a SourceType, even one
      // outside the named members.
      PrompterSourceInfo.SourceType ret = (PrompterSourceInfo.SourceType)ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mType_get(swigCPtr);
      return ret;
    } 
  }

  public PrompterSourceInfo.SourceActionType mAction {
    set {
      ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mAction_set(swigCPtr, (int)value);
    } 
    get {
      PrompterSourceInfo.SourceActionType ret = (PrompterSourceInfo.SourceActionType)ObvotoEventtrackingPINVOKE.PrompterSourceInfo_mAction_get(swigCPtr);
      return ret;
    } 
  }

  public PrompterSourceInfo(string inId, string inTitle, PrompterSourceInfo.SourceType inType, PrompterSourceInfo.SourceActionType inAction) : this(ObvotoEventtrackingPINVOKE.new_PrompterSourceInfo__SWIG_0(inId, inTitle, (int)inType, (int)inAction), true) {
    // This check runs after this(...) has already stored the returned pointer as owned. A pending
    // native exception is therefore thrown from a constructor whose wrapper already holds that
    // pointer.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public PrompterSourceInfo(string inId, string inTitle, PrompterSourceInfo.SourceType inType) : this(ObvotoEventtrackingPINVOKE.new_PrompterSourceInfo__SWIG_1(inId, inTitle, (int)inType), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSourceTypeName() {
    // The name comes from native code, and no pending-exception check follows this call.
    string ret = ObvotoEventtrackingPINVOKE.PrompterSourceInfo_GetSourceTypeName(swigCPtr);
    return ret;
  }

  public string GetSourceActionName() {
    string ret = ObvotoEventtrackingPINVOKE.PrompterSourceInfo_GetSourceActionName(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    // The returned JSON wrapper owns its native value, so the caller disposes it.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.PrompterSourceInfo_GetJson(swigCPtr), true);
    return ret;
  }

  public enum SourceType {
    Invalid = -1,
    Channel = 0,
    /// <summary>
    /// Script takes the value after Channel, so it is 1.
    /// </summary>
    Script
  }

  /// <summary>
  /// Each member has a fixed value, so the int sent to native code is fixed too; for example,
  /// Renamed is always sent as 3.
  /// </summary>
  public enum SourceActionType {
    Invalid = -1,
    Selected = 0,
    Added = 1,
    Removed = 2,
    Renamed = 3
  }

}

}
