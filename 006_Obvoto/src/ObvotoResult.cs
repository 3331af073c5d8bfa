using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native result object built from an ObvotoResultCode; Succeeded and Failed are evaluated
/// natively from that code.
/// </summary>
public class ObvotoResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ObvotoResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ObvotoResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases ownership to the caller and disposes this wrapper without deleting; throws if it was
  /// never owned.
  /// </summary>
  internal static HandleRef swigRelease(ObvotoResult obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ObvotoResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Safe to call repeatedly: after the first call the handle is zero and the body is skipped.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_ObvotoResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum is passed as its int value, so ObvotoResultCode values must match the native codes
  /// one for one.
  /// </summary>
  public ObvotoResult(ObvotoResultCode inResultCode) : this(EWLWApiPINVOKE.new_ObvotoResult((int)inResultCode), true) {
  }

  public bool Succeeded() {
    return EWLWApiPINVOKE.ObvotoResult_Succeeded(swigCPtr);
  }

  public bool Failed() {
    return EWLWApiPINVOKE.ObvotoResult_Failed(swigCPtr);
  }

  public ObvotoResultCode GetResultCode() {
    return (ObvotoResultCode)EWLWApiPINVOKE.ObvotoResult_GetResultCode(swigCPtr);
  }

}
