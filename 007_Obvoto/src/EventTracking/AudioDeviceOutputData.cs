// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy over a native output-device record. Each property access reads or writes native memory
/// directly, with no caching on this side.
/// </summary>
public class AudioDeviceOutputData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for the public constructor; internal callers choose it themselves. Only a true flag lets
  /// Dispose delete the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal AudioDeviceOutputData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioDeviceOutputData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioDeviceOutputData() {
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
          // Reached only for owned objects. A borrowed proxy just forgets its pointer on the next
          // line and leaves the native object alone.
          ObvotoEventtrackingPINVOKE.delete_AudioDeviceOutputData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool mIsMainOutputDevice {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mIsMainOutputDevice_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mIsMainOutputDevice_set(swigCPtr, value);
    }
  }

  public int mLevelDB {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mLevelDB_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mLevelDB_set(swigCPtr, value);
    }
  }

  public bool mMuted {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMuted_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMuted_set(swigCPtr, value);
    }
  }

  public string mStreamId {
    get {
      // Each read builds a new managed string from the native text; assigning null passes a null
      // pointer.
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mStreamId_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mStreamId_set(swigCPtr, value);
    }
  }

  public bool mMonitoringLinear {
    get {
      // The one-byte bool marshaling declared on the import is what makes this read exact.
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMonitoringLinear_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMonitoringLinear_set(swigCPtr, value);
    }
  }

  public int mMonitoringPercentage {
    get {
      // Returned as stored natively; nothing here clamps it to any range.
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMonitoringPercentage_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMonitoringPercentage_set(swigCPtr, value);
    }
  }

  public bool mMonitoringIncludeInsertEffects {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMonitoringIncludeInsertEffects_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceOutputData_mMonitoringIncludeInsertEffects_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Allocates a new native record and owns it.
  /// </summary>
  public AudioDeviceOutputData() : this(ObvotoEventtrackingPINVOKE.new_AudioDeviceOutputData(), true) {
  }

}

}
