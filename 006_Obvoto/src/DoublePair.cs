// C# side of the native EWLWApi library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWApiPINVOKE.
using System;
using System.Runtime.InteropServices;

public class DoublePair : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DoublePair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DoublePair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DoublePair() {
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
          EWLWApiPINVOKE.delete_DoublePair(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DoublePair() : this(EWLWApiPINVOKE.new_DoublePair(), true) {
  }

  public double first {
    set {
      EWLWApiPINVOKE.DoublePair_first_set(swigCPtr, value);
    }
    get {
      double ret = EWLWApiPINVOKE.DoublePair_first_get(swigCPtr);
      return ret;
    }
  }

  public double second {
    set {
      EWLWApiPINVOKE.DoublePair_second_set(swigCPtr, value);
    }
    get {
      double ret = EWLWApiPINVOKE.DoublePair_second_get(swigCPtr);
      return ret;
    }
  }
}
