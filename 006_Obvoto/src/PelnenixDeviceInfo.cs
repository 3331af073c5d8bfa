// C# side of the native EWLWApi library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWApiPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native device-info record. Each property reads or writes the native field on every
/// access, and nothing is cached on the managed side.
/// </summary>
public class PelnenixDeviceInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record. It is false when the proxy wraps memory
  /// owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only zeroes the pointer.
  /// </summary>
  internal PelnenixDeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PelnenixDeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PelnenixDeviceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owned flag is cleared before the delete, and the pointer is zeroed inside the lock, so
  /// repeated Dispose or finalizer runs do nothing more.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_PelnenixDeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A default-constructed record is allocated natively and owned here, so Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public PelnenixDeviceInfo() : this(EWLWApiPINVOKE.new_PelnenixDeviceInfo(), true) {
  }

  /// <summary>
  /// VID and PID are 16-bit unsigned values, matching the ushort the native accessors take and
  /// return.
  /// </summary>
  public ushort VID {
    set {
      EWLWApiPINVOKE.PelnenixDeviceInfo_VID_set(swigCPtr, value);
    }
    get {
      ushort ret = EWLWApiPINVOKE.PelnenixDeviceInfo_VID_get(swigCPtr);
      return ret;
    }
  }

  public ushort PID {
    set {
      EWLWApiPINVOKE.PelnenixDeviceInfo_PID_set(swigCPtr, value);
    }
    get {
      ushort ret = EWLWApiPINVOKE.PelnenixDeviceInfo_PID_get(swigCPtr);
      return ret;
    }
  }

  public string product_name {
    set {
      EWLWApiPINVOKE.PelnenixDeviceInfo_product_name_set(swigCPtr, value);
    }
    get {
      string ret = EWLWApiPINVOKE.PelnenixDeviceInfo_product_name_get(swigCPtr);
      return ret;
    }
  }

  public string serial {
    set {
      EWLWApiPINVOKE.PelnenixDeviceInfo_serial_set(swigCPtr, value);
    }
    get {
      string ret = EWLWApiPINVOKE.PelnenixDeviceInfo_serial_get(swigCPtr);
      return ret;
    }
  }

  public bool inDFU {
    set {
      EWLWApiPINVOKE.PelnenixDeviceInfo_inDFU_set(swigCPtr, value);
    }
    get {
      bool ret = EWLWApiPINVOKE.PelnenixDeviceInfo_inDFU_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The getter wraps the pointer returned by the native getter with cMemoryOwn false. Disposing
  /// the result frees nothing, and writes to its properties go to the native object that pointer
  /// refers to.
  /// </summary>
  public PelnenixFirmwareVersion fwVersion {
    set {
      // Passes the pointer of value; a null value becomes a zero pointer through getCPtr.
      EWLWApiPINVOKE.PelnenixDeviceInfo_fwVersion_set(swigCPtr, PelnenixFirmwareVersion.getCPtr(value));
    }
    get {
      PelnenixFirmwareVersion ret = new PelnenixFirmwareVersion(EWLWApiPINVOKE.PelnenixDeviceInfo_fwVersion_get(swigCPtr), false);
      return ret;
    }
  }

  public string device_container_id {
    set {
      EWLWApiPINVOKE.PelnenixDeviceInfo_device_container_id_set(swigCPtr, value);
    }
    get {
      string ret = EWLWApiPINVOKE.PelnenixDeviceInfo_device_container_id_get(swigCPtr);
      return ret;
    }
  }
}
