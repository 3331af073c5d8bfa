// C# proxy of a std::vector<int> of the native EGAVDS device-support library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class IntVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IntVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntVector() {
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
          EGAVDSPINVOKE.delete_IntVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      return (int)EGAVDSPINVOKE.IntVector_size(swigCPtr);
    }
  }

  private int getitem(int index) {
    int ret = EGAVDSPINVOKE.IntVector_getitem(swigCPtr, index);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int[] ToArray() {
    int[] array = new int[Count];
    for (int i = 0; i < array.Length; i++) {
      array[i] = getitem(i);
    }
    return array;
  }

}

}
