// C# proxy of a std::vector<AudioDeviceInputData> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native vector that this class can only append to. Elements go across by handle, and
/// the dispose rules match the element proxies.
/// </summary>
public class AudioDeviceInputDataVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioDeviceInputDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioDeviceInputDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioDeviceInputDataVector() {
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
          ObvotoEventtrackingPINVOKE.delete_AudioDeviceInputDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void Add(AudioDeviceInputData x) {
    // A null element becomes a zero pointer through getCPtr.
    ObvotoEventtrackingPINVOKE.AudioDeviceInputDataVector_Add(swigCPtr, AudioDeviceInputData.getCPtr(x));
    // Errors that native code reported through the registered exception callbacks are taken and
    // thrown here. Left unchecked, the pending exception would make the next Set on this thread
    // throw the FATAL ApplicationException.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  public AudioDeviceInputDataVector() : this(ObvotoEventtrackingPINVOKE.new_AudioDeviceInputDataVector__SWIG_0(), true) {
  }

}

}
