// C# proxy of a struct of the native event-tracking library, in the shape SWIG generates, written from its callers.
// The native library itself is not part of this tree.

namespace Obvoto.EventTracking {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A property get or set crosses into the native struct on every access, and none of the values are
/// cached.
/// </summary>
public class AdditionalDeviceInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for structs this proxy created through its public constructor.
  /// </summary>
  protected bool swigCMemOwn;

  internal AdditionalDeviceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AdditionalDeviceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AdditionalDeviceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make a second disposal do nothing, and ownership limits
  /// deletion to structs this proxy created.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared before the delete, so the same struct is never deleted twice.
          ObvotoEventtrackingPINVOKE.delete_AdditionalDeviceInfo(swigCPtr);
        }
        // After this every property passes a null pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both string fields are read from and written to the native struct on each access.
  /// </summary>
  public string mLastConnectedInputSource {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mLastConnectedInputSource_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mLastConnectedInputSource_set(swigCPtr, value);
    }
  }

  public string mCustomEDIDName {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mCustomEDIDName_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mCustomEDIDName_set(swigCPtr, value);
    }
  }

  public bool mHDRToneMapping {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mHDRToneMapping_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mHDRToneMapping_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// A plain bool stored in the native struct and not checked here against mCustomEDIDName.
  /// </summary>
  public bool mUsesCustomEDID {
    get {
      return ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mUsesCustomEDID_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mUsesCustomEDID_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// These three enum properties go through int casts in both directions, so the native value is
  /// not validated.
  /// </summary>
  public AudioInput mAudioInput {
    get {
      return (AudioInput)ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mAudioInput_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mAudioInput_set(swigCPtr, (int)value);
    }
  }

  public EDIDInputMode mEDIDInputMode {
    get {
      return (EDIDInputMode)ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mEDIDInputMode_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mEDIDInputMode_set(swigCPtr, (int)value);
    }
  }

  public HDMIColorRange mHDMIColorRange {
    get {
      return (HDMIColorRange)ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mHDMIColorRange_get(swigCPtr);
    }
    set {
      ObvotoEventtrackingPINVOKE.AdditionalDeviceInfo_mHDMIColorRange_set(swigCPtr, (int)value);
    }
  }

  /// <summary>
  /// Creates a new native struct that this proxy owns and deletes when it is disposed or finalized.
  /// </summary>
  public AdditionalDeviceInfo() : this(ObvotoEventtrackingPINVOKE.new_AdditionalDeviceInfo(), true) {
  }

}

}
