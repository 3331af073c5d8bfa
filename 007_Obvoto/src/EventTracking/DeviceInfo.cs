/*
 * Wraps a native device info object, adding firmware and serial number strings to the fields
 * inherited from DeviceInfoBasic. The public constructors create a native object owned by this
 * wrapper, and one of them builds it from an existing DeviceInfoBasic. Dispose deletes through
 * this type's delete, clears the shared ownership flag, then calls base.Dispose. The string
 * properties and constructor rethrow any exception the native side recorded, and GetJson overrides
 * the base to use this type's native serializer.
 */
namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

public class DeviceInfo : DeviceInfoBasic {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer from the upcast call, while this class keeps the raw pointer for
  /// its own calls.
  /// </summary>
  internal DeviceInfo(IntPtr cPtr, bool cMemoryOwn) : base(ObvotoEventtrackingPINVOKE.DeviceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership without deleting, because the flag is cleared before Dispose. A non-owning
  /// wrapper throws, and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DeviceInfo obj) {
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
  /// Ownership is cleared before base.Dispose, so the native object is deleted once, through the
  /// DeviceInfo delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ObvotoEventtrackingPINVOKE.delete_DeviceInfo(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each get and set checks for a pending native exception, so string conversion errors surface as
  /// managed exceptions here.
  /// </summary>
  public string mFirmwareString {
    set {
      ObvotoEventtrackingPINVOKE.DeviceInfo_mFirmwareString_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.DeviceInfo_mFirmwareString_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string mSerialNumber {
    set {
      ObvotoEventtrackingPINVOKE.DeviceInfo_mSerialNumber_set(swigCPtr, value);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ObvotoEventtrackingPINVOKE.DeviceInfo_mSerialNumber_get(swigCPtr);
      if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DeviceInfo() : this(ObvotoEventtrackingPINVOKE.new_DeviceInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Only the argument's pointer is passed, and its ownership flag is left alone. The new wrapper
  /// owns the object the native call returns, while inDeviceInfoBasic still owns its own.
  /// </summary>
  public DeviceInfo(DeviceInfoBasic inDeviceInfoBasic) : this(ObvotoEventtrackingPINVOKE.new_DeviceInfo__SWIG_1(DeviceInfoBasic.getCPtr(inDeviceInfoBasic)), true) {
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base serializer. The caller owns the returned JSON wrapper and should dispose
  /// it.
  /// </summary>
  public override SWIGTYPE_p_nlohmann__json GetJson() {
    return new SWIGTYPE_p_nlohmann__json(ObvotoEventtrackingPINVOKE.DeviceInfo_GetJson(swigCPtr), true);
  }

}

}
