// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Exposes a native logical-device record field by field. Each property calls a native getter or
/// setter on every access, so the managed object holds nothing but the handle. Instances made with
/// the public constructor own their native record. The instances returned by
/// EGAVDS_LOGICAL_CHILD_INFO.dev and EGAVDS_LOGICAL_PARENT_INFO.dev do not own theirs, and
/// disposing them frees nothing. This is also the record type that ICameraDevice.Rebind and
/// RequestRebind take as input.
/// </summary>
public class EGAVDS_LOGICAL_DEVICE_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_LOGICAL_DEVICE_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for null. Passing null to a method such as ICameraDevice.Rebind therefore
  /// hands native code a null pointer instead of throwing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(EGAVDS_LOGICAL_DEVICE_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_LOGICAL_DEVICE_INFO() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops two threads that call Dispose together from both seeing a non-zero handle and
    // deleting the record twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_LOGICAL_DEVICE_INFO(swigCPtr);
        }
        // Zeroing the handle is the only guard against reuse. Any accessor called after Dispose
        // passes this zero handle to native code, so callers must not touch the object once it is
        // disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EGAVDS_DEVICE_CATEGORY category {
    get {
      return (EGAVDS_DEVICE_CATEGORY)EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_category_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_category_set(swigCPtr, (int)value);
    }
  }

  public string deviceName {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_deviceName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_deviceName_set(swigCPtr, value);
    }
  }

  public string devicePath {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_devicePath_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_devicePath_set(swigCPtr, value);
    }
  }

  public string identityKey {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_identityKey_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_identityKey_set(swigCPtr, value);
    }
  }

  public string serialNumber {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_serialNumber_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_serialNumber_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// vendorID and productID are 16-bit unsigned values, ranging from 0 to 65535. An int wider than
  /// that needs an explicit cast to be stored, and the cast truncates it.
  /// </summary>
  public ushort vendorID {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_vendorID_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_vendorID_set(swigCPtr, value);
    }
  }

  public ushort productID {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_productID_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_productID_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// deviceType and busType cast native ints to enums unchecked, so an unknown native value still
  /// appears here as a number.
  /// </summary>
  public EGAVDS_OBVOTO_DEVICE_TYPE deviceType {
    get {
      return (EGAVDS_OBVOTO_DEVICE_TYPE)EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_deviceType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_deviceType_set(swigCPtr, (int)value);
    }
  }

  public EGAVDS_BUS_TYPE busType {
    get {
      return (EGAVDS_BUS_TYPE)EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_busType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_DEVICE_INFO_busType_set(swigCPtr, (int)value);
    }
  }

  public EGAVDS_LOGICAL_DEVICE_INFO() : this(EGAVDSPINVOKE.new_EGAVDS_LOGICAL_DEVICE_INFO(), true) {
  }

}

}
