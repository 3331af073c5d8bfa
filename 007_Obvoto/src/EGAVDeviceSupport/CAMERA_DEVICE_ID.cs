// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Gives managed access to a native device-ID record holding two ushort ids and two strings; each
/// property is one get or set call into EGAVDSPINVOKE with the held pointer. The public constructor
/// allocates a fresh record and owns it. The internal one wraps an existing pointer with an
/// ownership flag the caller chooses, and Dispose frees only an owned record.
/// </summary>
public class CAMERA_DEVICE_ID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_DEVICE_ID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_DEVICE_ID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAMERA_DEVICE_ID() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing swigCMemOwn before the native delete keeps a second Dispose from deleting the
        // same record twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_DEVICE_ID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort vendorId {
    get {
      return EGAVDSPINVOKE.CAMERA_DEVICE_ID_vendorId_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.CAMERA_DEVICE_ID_vendorId_set(swigCPtr, value);
    }
  }

  public ushort productId {
    get {
      return EGAVDSPINVOKE.CAMERA_DEVICE_ID_productId_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.CAMERA_DEVICE_ID_productId_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Each get crosses into native code and builds a new managed string, so reading it inside a loop
  /// repeats that copy every time.
  /// </summary>
  public string serialNumber {
    get {
      return EGAVDSPINVOKE.CAMERA_DEVICE_ID_serialNumber_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.CAMERA_DEVICE_ID_serialNumber_set(swigCPtr, value);
    }
  }

  public string devicePath {
    get {
      return EGAVDSPINVOKE.CAMERA_DEVICE_ID_devicePath_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.CAMERA_DEVICE_ID_devicePath_set(swigCPtr, value);
    }
  }

  public CAMERA_DEVICE_ID() : this(EGAVDSPINVOKE.new_CAMERA_DEVICE_ID(), true) {
  }

}

}
