// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Follows the same ownership rules as the other proxies here. Dispose deletes the native object
/// only when swigCMemOwn was true at construction, as it is for the public constructor.
/// </summary>
public class AudioDeviceInputData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioDeviceInputData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioDeviceInputData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioDeviceInputData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the proxy is already disposed or was never bound. Skipping the block
      // makes repeated Dispose calls harmless.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObvotoEventtrackingPINVOKE.delete_AudioDeviceInputData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool mMuted {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mMuted_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mMuted_set(swigCPtr, value);
    }
  }

  public int mLevelDB {
    get {
      // Level in dB as a plain int; no scaling or clamping happens on this side.
      return ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mLevelDB_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mLevelDB_set(swigCPtr, value);
    }
  }

  public bool mGainLock {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mGainLock_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mGainLock_set(swigCPtr, value);
    }
  }

  public AudioDeviceInputData.FXSelectSetting mFXSelect {
    get {
      // Native ints are cast straight to FXSelectSetting. With only Invalid declared, any other
      // value arrives as an unnamed enum value rather than an error.
      return (AudioDeviceInputData.FXSelectSetting)ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mFXSelect_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mFXSelect_set(swigCPtr, (int)value);
    }
  }

  public string mStreamId {
    get {
      return ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mStreamId_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AudioDeviceInputData_mStreamId_set(swigCPtr, value);
    }
  }

  public AudioDeviceInputData() : this(ObvotoEventtrackingPINVOKE.new_AudioDeviceInputData(), true) {
  }

  /// <summary>
  /// Declares Invalid as -1 and no other member. Any other setting exists only as a raw int value
  /// passing through mFXSelect.
  /// </summary>
  public enum FXSelectSetting {
    Invalid = -1
  }

}

}
