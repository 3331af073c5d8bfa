/*
 * Wraps one native device record behind a managed IDisposable handle. Each property, IsValid and
 * GetJson pass the stored pointer to a matching ObvotoEventtrackingPINVOKE function, so no values
 * are cached in C#. A wrapper either allocates and owns a fresh native object or adopts an
 * existing pointer with a given ownership flag. Only an owning wrapper calls
 * delete_DeviceInfoBasic, from Dispose or the finalizer, and at most once.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DeviceInfoBasic : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call that receives it, so
  /// the finalizer cannot delete the object mid-call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared before the delete or a
  /// hand-off so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeviceInfoBasic(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(DeviceInfoBasic obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through as a native null
    // pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(DeviceInfoBasic obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose zero the handle without deleting, so
      // the returned pointer stays live for its new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~DeviceInfoBasic() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means already disposed or released, so repeated Dispose calls do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_DeviceInfoBasic(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public string mObjectID {
    set {
      ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mObjectID_set(swigCPtr, value);
      // A native failure is held as a pending exception and rethrown here; the int and enum
      // members below skip this check.
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mObjectID_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int mProductID {
    set {
      ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mProductID_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mProductID_get(swigCPtr);
      return ret;
    } 
  }

  public int mVendorID {
    set {
      ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mVendorID_set(swigCPtr, value);
    } 
    get {
      int ret = ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mVendorID_get(swigCPtr);
      return ret;
    } 
  }

  public string mFriendlyName {
    set {
      ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mFriendlyName_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mFriendlyName_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DeviceType mDeviceType {
    set {
      // The enum travels as an int; C# casts do not validate, so an unlisted native value comes
      // back as a numeric DeviceType.
      ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mDeviceType_set(swigCPtr, (int)value);
    } 
    get {
      DeviceType ret = (DeviceType)ObvotoEventtrackingPINVOKE.DeviceInfoBasic_mDeviceType_get(swigCPtr);
      return ret;
    } 
  }

  public bool IsValid() {
    bool ret = ObvotoEventtrackingPINVOKE.DeviceInfoBasic_IsValid(swigCPtr);
    return ret;
  }

  virtual public SWIGTYPE_p_nlohmann__json GetJson() {
    // The returned json wrapper is created as owner, so the caller frees it by disposing it or
    // leaves it to its finalizer.
    SWIGTYPE_p_nlohmann__json ret = new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DeviceInfoBasic_GetJson(swigCPtr), true);
    return ret;
  }

  public DeviceInfoBasic() : this(ObvotoEventtrackingPINVOKE.new_DeviceInfoBasic(), true) {
  }

}

}
