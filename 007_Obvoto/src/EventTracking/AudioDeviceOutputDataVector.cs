// C# proxy of a std::vector<AudioDeviceOutputData> of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Append-only proxy over a native vector of output-device records, with the same dispose and
/// ownership rules as the element proxies.
/// </summary>
public class AudioDeviceOutputDataVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioDeviceOutputDataVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioDeviceOutputDataVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioDeviceOutputDataVector() {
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
          ObvotoEventtrackingPINVOKE.delete_AudioDeviceOutputDataVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void Add(AudioDeviceOutputData x) {
    // Only the element's pointer crosses; this call does not change the element proxy's
    // swigCMemOwn flag.
    ObvotoEventtrackingPINVOKE.AudioDeviceOutputDataVector_Add(swigCPtr, AudioDeviceOutputData.getCPtr(x));
    // Checked right after the call, on the same thread, because the pending slot is per thread. A
    // reported native error surfaces here as the matching .NET exception.
    if (ObvotoEventtrackingPINVOKE.SWIGPendingException.Pending) throw ObvotoEventtrackingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates the native vector through its first constructor overload and owns it.
  /// </summary>
  public AudioDeviceOutputDataVector() : this(ObvotoEventtrackingPINVOKE.new_AudioDeviceOutputDataVector__SWIG_0(), true) {
  }

}

}
