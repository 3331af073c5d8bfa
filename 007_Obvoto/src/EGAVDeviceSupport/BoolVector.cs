// C# proxy of a std::vector<bool> of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class BoolVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BoolVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BoolVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BoolVector() {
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
          EGAVDSPINVOKE.delete_BoolVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      return (int)EGAVDSPINVOKE.BoolVector_size(swigCPtr);
    }
  }

  private bool getitem(int index) {
    bool ret = EGAVDSPINVOKE.BoolVector_getitem(swigCPtr, index);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool[] ToArray() {
    bool[] array = new bool[Count];
    for (int i = 0; i < array.Length; i++) {
      array[i] = getitem(i);
    }
    return array;
  }

}

}
