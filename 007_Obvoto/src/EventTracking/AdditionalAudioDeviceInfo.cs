// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each property reads or writes the native struct field directly on every access, so nothing is
/// cached on the managed side.
/// </summary>
public class AdditionalAudioDeviceInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when the parameterless constructor creates the native struct, which this proxy then
  /// deletes on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal AdditionalAudioDeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AdditionalAudioDeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AdditionalAudioDeviceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check let disposal run more than once, but the native struct is
  /// deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared before this delete, so no later pass can repeat it.
          ObvotoEventtrackingPINVOKE.delete_AdditionalAudioDeviceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum is sent and received as an int, so any value the native field holds is cast without a
  /// check.
  /// </summary>
  public AudioDeviceType mAudioDeviceType {
    get {
      return (AudioDeviceType)ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mAudioDeviceType_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mAudioDeviceType_set(swigCPtr, (int)value);
    }
  }

  public string mManufacturer {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mManufacturer_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mManufacturer_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Input and output counts are plain ints with no range check on this side.
  /// </summary>
  public int mInputCount {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mInputCount_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mInputCount_set(swigCPtr, value);
    }
  }

  public int mOutputCount {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mOutputCount_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mOutputCount_set(swigCPtr, value);
    }
  }

  public DeviceConnection mConnectionType {
    get {
      return (DeviceConnection)ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mConnectionType_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mConnectionType_set(swigCPtr, (int)value);
    }
  }

  public bool mIsMainOutputDevice {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mIsMainOutputDevice_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalAudioDeviceInfo_mIsMainOutputDevice_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Allocates a new native struct and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public AdditionalAudioDeviceInfo() : this(ObvotoEventtrackingPINVOKE.new_AdditionalAudioDeviceInfo(), true) {
  }

}

}
