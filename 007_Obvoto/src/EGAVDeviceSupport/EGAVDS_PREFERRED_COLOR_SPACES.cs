// C# proxy of a struct of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native record that pairs a colour-space count with a pointer to colour-space entries.
/// Each property goes straight to its native field. The count and the pointer are separate fields,
/// and nothing in this wrapper keeps them in step. Code that sets one must set the other itself.
/// </summary>
public class EGAVDS_PREFERRED_COLOR_SPACES : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_PREFERRED_COLOR_SPACES(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_PREFERRED_COLOR_SPACES obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EGAVDS_PREFERRED_COLOR_SPACES() {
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
          EGAVDSPINVOKE.delete_EGAVDS_PREFERRED_COLOR_SPACES(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The count is unsigned, so it can't be negative. Values above int.MaxValue go negative if cast
  /// unchecked to int.
  /// </summary>
  public uint numColorSpaces {
    get {
      return EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACES_numColorSpaces_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACES_numColorSpaces_set(swigCPtr, value);
    }
  }

  public SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE colorSpaces {
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACES_colorSpaces_get(swigCPtr);
      // The entries come back as an opaque SWIG pointer type with no element access in this
      // wrapper. A zero pointer gives null, and the returned wrapper never owns the memory.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE(cPtr, false);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACES_colorSpaces_set(swigCPtr, SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(value));
    }
  }

  public EGAVDS_PREFERRED_COLOR_SPACES() : this(EGAVDSPINVOKE.new_EGAVDS_PREFERRED_COLOR_SPACES(), true) {
  }

}

}
