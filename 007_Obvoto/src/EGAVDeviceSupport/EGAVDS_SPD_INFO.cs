// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native record that holds a numeric type, a text form of that type, a manufacturer and a
/// description. Each property forwards to its native field on every access. The public constructor
/// allocates and owns the record.
/// </summary>
public class EGAVDS_SPD_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_SPD_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_SPD_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_SPD_INFO() {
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
          EGAVDSPINVOKE.delete_EGAVDS_SPD_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// type is a bare int, not an enum, so no cast happens and any value passes through. typeString
  /// is a separate native field that this wrapper never derives from type, so the two can disagree
  /// if only one of them is set.
  /// </summary>
  public int type {
    get {
      return EGAVDSPINVOKE.EGAVDS_SPD_INFO_type_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SPD_INFO_type_set(swigCPtr, value);
    }
  }

  public string typeString {
    get {
      return EGAVDSPINVOKE.EGAVDS_SPD_INFO_typeString_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SPD_INFO_typeString_set(swigCPtr, value);
    }
  }

  public string manufacturer {
    get {
      return EGAVDSPINVOKE.EGAVDS_SPD_INFO_manufacturer_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SPD_INFO_manufacturer_set(swigCPtr, value);
    }
  }

  public string description {
    get {
      return EGAVDSPINVOKE.EGAVDS_SPD_INFO_description_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SPD_INFO_description_set(swigCPtr, value);
    }
  }

  public EGAVDS_SPD_INFO() : this(EGAVDSPINVOKE.new_EGAVDS_SPD_INFO(), true) {
  }

}

}
