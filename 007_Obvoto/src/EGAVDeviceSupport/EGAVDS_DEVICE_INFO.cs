/*
 * Wraps a native device description record and exposes its names, path, bus and device type,
 * vendor and product numbers, location, serial number, driver version, last connected source,
 * category and identity key as properties. No value is kept in the object: every get and set is a
 * call through EGAVDSPINVOKE with the native address. When made with the public constructor, the
 * object owns the record and deletes it once, on Dispose or on finalization.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_DEVICE_INFO : IDisposable {
  /// <summary>
  /// The native address is wrapped together with this object, so the wrapper stays reachable for
  /// the length of each native call that receives this handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native record; swigRelease and Dispose clear it before
  /// handing the record off or deleting it.
  /// </summary>
  protected bool swigCMemOwn;

  internal EGAVDS_DEVICE_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_DEVICE_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_DEVICE_INFO obj) {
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

  ~EGAVDS_DEVICE_INFO() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps two concurrent Dispose calls from both deleting the record. After the first run
  /// the address is zero, so later calls skip the whole body.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_DEVICE_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string deviceName {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_deviceName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_deviceName_set(swigCPtr, value);
    }
  }

  public string devicePath {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_devicePath_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_devicePath_set(swigCPtr, value);
    }
  }

  public EGAVDS_OBVOTO_DEVICE_TYPE deviceType {
    get {
      // The native int is cast to the enum without a check, so a number with no named member still
      // comes back as that raw value; the setter sends the underlying int.
      return (EGAVDS_OBVOTO_DEVICE_TYPE)EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_deviceType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_deviceType_set(swigCPtr, (int)value);
    }
  }

  public EGAVDS_BUS_TYPE busType {
    get {
      return (EGAVDS_BUS_TYPE)EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_busType_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_busType_set(swigCPtr, (int)value);
    }
  }

  public ushort vendorID {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_vendorID_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_vendorID_set(swigCPtr, value);
    }
  }

  public ushort productID {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_productID_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_productID_set(swigCPtr, value);
    }
  }

  public uint locationID {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_locationID_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_locationID_set(swigCPtr, value);
    }
  }

  public string serialNumber {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_serialNumber_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_serialNumber_set(swigCPtr, value);
    }
  }

  public string pciDriverVersion {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_pciDriverVersion_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_pciDriverVersion_set(swigCPtr, value);
    }
  }

  public string lastConnectedSource {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_lastConnectedSource_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_lastConnectedSource_set(swigCPtr, value);
    }
  }

  public string productName {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_productName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_productName_set(swigCPtr, value);
    }
  }

  public string modelName {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_modelName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_modelName_set(swigCPtr, value);
    }
  }

  public EGAVDS_DEVICE_CATEGORY category {
    get {
      return (EGAVDS_DEVICE_CATEGORY)EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_category_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_category_set(swigCPtr, (int)value);
    }
  }

  public string identityKey {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_identityKey_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_INFO_identityKey_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it, so this object must be disposed or
  /// finalized to free the record.
  /// </summary>
  public EGAVDS_DEVICE_INFO() : this(EGAVDSPINVOKE.new_EGAVDS_DEVICE_INFO(), true) {
  }
}
}
