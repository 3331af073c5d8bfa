/*
 * Wraps a native PROMPTER_DEVICE_ID record that holds a vendor id, a product id and a serial
 * number. Each property reads or writes the native field through EGAVDSPINVOKE instead of keeping
 * a managed copy. swigCMemOwn decides ownership: an object built with the public constructor owns
 * its record and deletes it on Dispose or finalization. Wrappers made with cMemoryOwn false, such
 * as those returned by PROMPTER_DEVICE_INFO.deviceId, only drop their pointer.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class PROMPTER_DEVICE_ID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PROMPTER_DEVICE_ID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PROMPTER_DEVICE_ID obj) {
    // A null wrapper maps to a zero handle, so a setter that takes a PROMPTER_DEVICE_ID can hand
    // null on to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PROMPTER_DEVICE_ID obj) {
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

  ~PROMPTER_DEVICE_ID() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Once swigCPtr has been zeroed, this check turns any later Dispose call into a no-op.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so no later path through this method can
          // delete the same record a second time.
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_PROMPTER_DEVICE_ID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort vendorId {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_ID_vendorId_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_ID_vendorId_get(swigCPtr);
    } 
  }

  public ushort productId {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_ID_productId_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_ID_productId_get(swigCPtr);
    } 
  }

  public string serialNumber {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_ID_serialNumber_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_ID_serialNumber_get(swigCPtr);
    } 
  }

  public PROMPTER_DEVICE_ID() : this(EGAVDSPINVOKE.new_PROMPTER_DEVICE_ID(), true) {
  }

}

}
