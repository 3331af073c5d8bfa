// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native struct without caching anything in C#: every property reads or writes the native
/// field through its own P/Invoke call.
/// </summary>
public class SpdInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpdInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpdInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SpdInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, so the finalizer running after Dispose
  /// frees nothing twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_SpdInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string mManufacturer {
    get {
      // Each read crosses into native code and marshals a new managed string, so repeated reads in
      // a loop each pay that cost.
      return ObvotoEventtrackingPINVOKE.SpdInfo_mManufacturer_get(swigCPtr);
    }
    set {
      // After Dispose the handle is zero, so a later set passes a null pointer to native code.
      ObvotoEventtrackingPINVOKE.SpdInfo_mManufacturer_set(swigCPtr, value);
    }
  }

  public string mDescription {
    get {
      return ObvotoEventtrackingPINVOKE.SpdInfo_mDescription_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.SpdInfo_mDescription_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Nothing in this class keeps mType and mTypeString in step; setting one leaves the other
  /// unchanged here.
  /// </summary>
  public int mType {
    get {
      return ObvotoEventtrackingPINVOKE.SpdInfo_mType_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.SpdInfo_mType_set(swigCPtr, value);
    }
  }

  public string mTypeString {
    get {
      return ObvotoEventtrackingPINVOKE.SpdInfo_mTypeString_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.SpdInfo_mTypeString_set(swigCPtr, value);
    }
  }

}

}
