/*
 * Wraps a native object holding one shortcut's device class, action text and key text, read and
 * written through ObvotoEventtrackingPINVOKE on each access. The string accessors check for a
 * pending native exception after the call and rethrow it, so a failure shows up as a managed
 * throw. Ownership follows the owning-wrapper pattern: the public constructor owns, Dispose or the
 * finalizer deletes once, and swigRelease transfers.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class ShortcutInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShortcutInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShortcutInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a non-owning wrapper. Otherwise it clears ownership before Dispose, so only the
  /// handle is zeroed, and returns the handle for the new owner.
  /// </summary>
  internal static HandleRef swigRelease(ShortcutInfo obj) {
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

  ~ShortcutInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on this instance serialises explicit disposal with the finalizer. Clearing the flag
  /// before the delete means a second pass never deletes again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_ShortcutInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Stored natively as an int. Reading casts it back to ControlDeviceClass even if the value has
  /// no named member.
  /// </summary>
  public ControlDeviceClass mDeviceClass {
    set {
      ObvotoEventtrackingPINVOKE.ShortcutInfo_mDeviceClass_set(swigCPtr, (int)value);
    } 
    get {
      ControlDeviceClass ret = (ControlDeviceClass)ObvotoEventtrackingPINVOKE.ShortcutInfo_mDeviceClass_get(swigCPtr);
      return ret;
    } 
  }

  public string mAction {
    set {
      // If the native setter left a pending exception, it is thrown here instead of being lost.
      ObvotoEventtrackingPINVOKE.ShortcutInfo_mAction_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The string is marshalled from native memory, then the pending-exception check runs before
      // the value is returned.
      string ret = ObvotoEventtrackingPINVOKE.ShortcutInfo_mAction_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mKeys {
    set {
      ObvotoEventtrackingPINVOKE.ShortcutInfo_mKeys_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.ShortcutInfo_mKeys_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The result comes from the native check, which decides what counts as valid.
  /// </summary>
  public bool IsValid() {
    bool ret = ObvotoEventtrackingPINVOKE.ShortcutInfo_IsValid(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_nlohmann__json GetJson() {
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.ShortcutInfo_GetJson(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Creates the native object and owns it, so Dispose deletes it.
  /// </summary>
  public ShortcutInfo() : this(ObvotoEventtrackingPINVOKE.new_ShortcutInfo(), true) {
  }

}

}
