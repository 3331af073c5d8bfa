// C# side of the native EWLWApi library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWApiPINVOKE.
using System;
using System.Runtime.InteropServices;

public class PelnenixDeviceIDList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PelnenixDeviceIDList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PelnenixDeviceIDList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PelnenixDeviceIDList() {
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
          EWLWApiPINVOKE.delete_PelnenixDeviceIDList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PelnenixDeviceIDList() : this(EWLWApiPINVOKE.new_PelnenixDeviceIDList(), true) {
  }
}
