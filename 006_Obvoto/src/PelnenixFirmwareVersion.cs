// C# side of the native EWLWApi library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWApiPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native three-part firmware version. major, minor and patch are each a ushort read
/// from or written to native memory on every access.
/// </summary>
public class PelnenixFirmwareVersion : IDisposable {
  /// <summary>
  /// Pointer held in a HandleRef so this proxy stays reachable during calls; zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// PelnenixDeviceInfo.fwVersion wraps through this constructor with cMemoryOwn false, so
  /// disposing such an instance only forgets the pointer.
  /// </summary>
  internal PelnenixFirmwareVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PelnenixFirmwareVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PelnenixFirmwareVersion() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object only when owned, clearing the flag first, so a later finalizer run
  /// finds the zero pointer and skips.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_PelnenixFirmwareVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a new native version object that this proxy owns and deletes on Dispose.
  /// </summary>
  public PelnenixFirmwareVersion() : this(EWLWApiPINVOKE.new_PelnenixFirmwareVersion(), true) {
  }

  /// <summary>
  /// Reading all three parts takes three separate native calls, one per property.
  /// </summary>
  public ushort major {
    set {
      EWLWApiPINVOKE.PelnenixFirmwareVersion_major_set(swigCPtr, value);
    }
    get {
      ushort ret = EWLWApiPINVOKE.PelnenixFirmwareVersion_major_get(swigCPtr);
      return ret;
    }
  }

  public ushort minor {
    set {
      EWLWApiPINVOKE.PelnenixFirmwareVersion_minor_set(swigCPtr, value);
    }
    get {
      ushort ret = EWLWApiPINVOKE.PelnenixFirmwareVersion_minor_get(swigCPtr);
      return ret;
    }
  }

  public ushort patch {
    set {
      EWLWApiPINVOKE.PelnenixFirmwareVersion_patch_set(swigCPtr, value);
    }
    get {
      ushort ret = EWLWApiPINVOKE.PelnenixFirmwareVersion_patch_get(swigCPtr);
      return ret;
    }
  }
}
