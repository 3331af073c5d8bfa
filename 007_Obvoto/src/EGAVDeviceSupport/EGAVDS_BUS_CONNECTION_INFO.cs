// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a handle to a native bus-connection record and exposes each field as a property. Every
/// read or write calls EGAVDSPINVOKE on each access, and nothing is cached on the managed side. The
/// public constructor allocates a fresh native record and owns it. The internal constructor wraps a
/// pointer supplied by other code and owns it only when told to. Dispose, or the finalizer if
/// Dispose is never called, frees an owned record at most once and then zeroes the handle.
/// </summary>
public class EGAVDS_BUS_CONNECTION_INFO : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native record. Wrappers built over memory they don't own pass
  /// false, so nothing is freed.
  /// </summary>
  protected bool swigCMemOwn;

  internal EGAVDS_BUS_CONNECTION_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_BUS_CONNECTION_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_BUS_CONNECTION_INFO() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The flag is cleared before the delete and the handle is zeroed afterwards. A second Dispose,
    // or the finalizer running after an explicit Dispose, then sees a zero handle and does
    // nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_BUS_CONNECTION_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EGAVDS_BUS_CONNECTION_STATUS status {
    get {
      // The native field arrives as an int and is cast without a range check, so a value with no
      // matching enum member still comes through as a bare number.
      return (EGAVDS_BUS_CONNECTION_STATUS)EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_status_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_status_set(swigCPtr, (int)value);
    }
  }

  public EGAVDS_BUS_CONNECTION_STATUS_LEVEL statusLevel {
    get {
      return (EGAVDS_BUS_CONNECTION_STATUS_LEVEL)EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_statusLevel_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_statusLevel_set(swigCPtr, (int)value);
    }
  }

  public string connectedSpeedName {
    get {
      return EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_connectedSpeedName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_connectedSpeedName_set(swigCPtr, value);
    }
  }

  public string requiredSpeedName {
    get {
      return EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_requiredSpeedName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_requiredSpeedName_set(swigCPtr, value);
    }
  }

  public string recommendedSpeedName {
    get {
      return EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_recommendedSpeedName_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_recommendedSpeedName_set(swigCPtr, value);
    }
  }

  public uint osProblemCode {
    get {
      return EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_osProblemCode_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_BUS_CONNECTION_INFO_osProblemCode_set(swigCPtr, value);
    }
  }

  public EGAVDS_BUS_CONNECTION_INFO() : this(EGAVDSPINVOKE.new_EGAVDS_BUS_CONNECTION_INFO(), true) {
  }

}

}
