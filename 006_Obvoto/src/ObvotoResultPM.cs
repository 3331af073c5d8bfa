// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

public class ObvotoResultPM : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ObvotoResultPM(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ObvotoResultPM obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ObvotoResultPM() {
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
          EWLWPluginManager_APIPINVOKE.delete_ObvotoResultPM(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ObvotoResultPM(ObvotoResultCodePM inResultCode) : this(EWLWPluginManager_APIPINVOKE.new_ObvotoResultPM((int)inResultCode), true) {
  }

  public bool Succeeded() {
    bool ret = EWLWPluginManager_APIPINVOKE.ObvotoResultPM_Succeeded(swigCPtr);
    return ret;
  }

  public bool Failed() {
    bool ret = EWLWPluginManager_APIPINVOKE.ObvotoResultPM_Failed(swigCPtr);
    return ret;
  }

  public ObvotoResultCodePM GetResultCode() {
    ObvotoResultCodePM ret = (ObvotoResultCodePM)EWLWPluginManager_APIPINVOKE.ObvotoResultPM_GetResultCode(swigCPtr);
    return ret;
  }
}
