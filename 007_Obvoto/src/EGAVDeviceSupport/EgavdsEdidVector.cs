// C# proxy of a std::vector<EGAVDS_EDID> of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of EGAVDS_EDID items and offers a count, foreach iteration and appending.
/// Element reads and Add check the SWIG pending-exception slot afterwards, so a failure recorded on
/// the native side surfaces as a managed exception. The public constructor creates an empty native
/// vector that this wrapper owns and deletes on Dispose.
/// </summary>
public class EgavdsEdidVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EgavdsEdidVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EgavdsEdidVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EgavdsEdidVector() {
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
          EGAVDSPINVOKE.delete_EgavdsEdidVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      // The size is read from native code on every access, and the cast to int is unchecked.
      return (int)EGAVDSPINVOKE.EgavdsEdidVector_size(swigCPtr);
    }
  }

  private EGAVDS_EDID getitem(int index) {
    // The returned item does not own its native memory, so disposing it frees nothing.
    EGAVDS_EDID ret = new EGAVDS_EDID(EGAVDSPINVOKE.EgavdsEdidVector_getitem(swigCPtr, index), false);
    // This check has to follow the native call directly. Without it, an exception the native side
    // recorded stays pending and surfaces at some later, unrelated call.
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetEnumerator is public even though the class implements no collection interface, which is
  /// enough for foreach to work. Count is re-read on every pass, so items added during the loop are
  /// visited too. For example, with 3 items the loop yields indexes 0, 1 and 2.
  /// </summary>
  public IEnumerator<EGAVDS_EDID> GetEnumerator() {
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  public void Add(EGAVDS_EDID x) {
    // The item is passed by handle, so a null argument reaches native code as a null pointer.
    EGAVDSPINVOKE.EgavdsEdidVector_Add(swigCPtr, EGAVDS_EDID.getCPtr(x));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public EgavdsEdidVector() : this(EGAVDSPINVOKE.new_EgavdsEdidVector__SWIG_0(), true) {
  }

}

}
