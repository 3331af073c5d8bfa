// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Exposes a native video-signal status record as properties: whether a signal is present, frame
/// width and height, frame rate, interlacing, and an HDCP flag. Each property reads or writes the
/// native field directly on every access. Reading several properties takes several separate native
/// calls, and nothing here groups them. The public constructor creates and owns a fresh native
/// record, which Dispose or the finalizer deletes.
/// </summary>
public class EGAVDS_SIGNAL_STATUS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_SIGNAL_STATUS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_SIGNAL_STATUS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_SIGNAL_STATUS() {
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
          EGAVDSPINVOKE.delete_EGAVDS_SIGNAL_STATUS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The bool marshals straight to the native field. No managed copy is kept, so each read reflects
  /// the record's value at that moment.
  /// </summary>
  public bool hasSignal {
    get {
      return EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_hasSignal_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_hasSignal_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// width and height are signed ints with no check here, so zero or negative values pass through
  /// unchanged.
  /// </summary>
  public int width {
    get {
      return EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_width_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_width_set(swigCPtr, value);
    }
  }

  public int height {
    get {
      return EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_height_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_height_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// frameRate is a double, so fractional rates are kept as they are rather than rounded to a whole
  /// number.
  /// </summary>
  public double frameRate {
    get {
      return EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_frameRate_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_frameRate_set(swigCPtr, value);
    }
  }

  public bool isInterlaced {
    get {
      return EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_isInterlaced_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_isInterlaced_set(swigCPtr, value);
    }
  }

  public bool isHDCPProtected {
    get {
      return EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_isHDCPProtected_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_SIGNAL_STATUS_isHDCPProtected_set(swigCPtr, value);
    }
  }

  public EGAVDS_SIGNAL_STATUS() : this(EGAVDSPINVOKE.new_EGAVDS_SIGNAL_STATUS(), true) {
  }

}

}
