// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native parent-device record that pairs a logical-device record with a child count. Each
/// property reads or writes the native field on every call. The wrapper owns its native memory only
/// when built with the public constructor.
/// </summary>
public class EGAVDS_LOGICAL_PARENT_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_LOGICAL_PARENT_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_LOGICAL_PARENT_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_LOGICAL_PARENT_INFO() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_LOGICAL_PARENT_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EGAVDS_LOGICAL_DEVICE_INFO dev {
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_LOGICAL_PARENT_INFO_dev_get(swigCPtr);
      // Each read builds a new non-owning wrapper, or returns null when the native pointer is
      // zero. Two reads give two distinct objects over the same address, and disposing either one
      // leaves the native record intact.
      return (cPtr == IntPtr.Zero) ? null : new EGAVDS_LOGICAL_DEVICE_INFO(cPtr, false);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_PARENT_INFO_dev_set(swigCPtr, EGAVDS_LOGICAL_DEVICE_INFO.getCPtr(value));
    }
  }

  /// <summary>
  /// childCount is a plain int with no check here, so a negative value set from managed code
  /// reaches the native field unchanged.
  /// </summary>
  public int childCount {
    get {
      return EGAVDSPINVOKE.EGAVDS_LOGICAL_PARENT_INFO_childCount_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_LOGICAL_PARENT_INFO_childCount_set(swigCPtr, value);
    }
  }

  public EGAVDS_LOGICAL_PARENT_INFO() : this(EGAVDSPINVOKE.new_EGAVDS_LOGICAL_PARENT_INFO(), true) {
  }

}

}
