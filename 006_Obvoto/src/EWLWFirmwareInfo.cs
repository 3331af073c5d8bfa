/*
 * Wraps a native record with five ushort fields, VID, PID, major, minor and patch. Each property
 * getter and setter goes straight to native memory, so no value is cached in managed code. Both
 * public constructors create an owned record that Dispose or the finalizer deletes once, under a
 * lock.
 */
using System;
using System.Runtime.InteropServices;

public class EWLWFirmwareInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EWLWFirmwareInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWFirmwareInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership: the flag is cleared before Dispose so the record survives, and its pointer
  /// is returned for native code to take over.
  /// </summary>
  internal static HandleRef swigRelease(EWLWFirmwareInfo obj) {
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

  ~EWLWFirmwareInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The handle is zeroed after the delete, so repeated Dispose calls and the finalizer do
    // nothing further.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_EWLWFirmwareInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read or write is a separate native call, so reading all five fields takes five calls.
  /// </summary>
  public ushort VID {
    set {
      EWLWApiPINVOKE.EWLWFirmwareInfo_VID_set(swigCPtr, value);
    } 
    get {
      ushort ret = EWLWApiPINVOKE.EWLWFirmwareInfo_VID_get(swigCPtr);
      return ret;
    } 
  }

  public ushort PID {
    set {
      EWLWApiPINVOKE.EWLWFirmwareInfo_PID_set(swigCPtr, value);
    } 
    get {
      ushort ret = EWLWApiPINVOKE.EWLWFirmwareInfo_PID_get(swigCPtr);
      return ret;
    } 
  }

  public ushort major {
    set {
      EWLWApiPINVOKE.EWLWFirmwareInfo_major_set(swigCPtr, value);
    } 
    get {
      ushort ret = EWLWApiPINVOKE.EWLWFirmwareInfo_major_get(swigCPtr);
      return ret;
    } 
  }

  public ushort minor {
    set {
      EWLWApiPINVOKE.EWLWFirmwareInfo_minor_set(swigCPtr, value);
    } 
    get {
      ushort ret = EWLWApiPINVOKE.EWLWFirmwareInfo_minor_get(swigCPtr);
      return ret;
    } 
  }

  public ushort patch {
    set {
      EWLWApiPINVOKE.EWLWFirmwareInfo_patch_set(swigCPtr, value);
    } 
    get {
      ushort ret = EWLWApiPINVOKE.EWLWFirmwareInfo_patch_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The default constructor leaves the initial field values to the native side.
  /// </summary>
  public EWLWFirmwareInfo() : this(EWLWApiPINVOKE.new_EWLWFirmwareInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// The arguments are passed in the same order in which the properties are declared.
  /// </summary>
  public EWLWFirmwareInfo(ushort inVid, ushort inPid, ushort inMajor, ushort inMinor, ushort inPatch) : this(EWLWApiPINVOKE.new_EWLWFirmwareInfo__SWIG_1(inVid, inPid, inMajor, inMinor, inPatch), true) {
  }

}
