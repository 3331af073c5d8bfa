/*
 * Wraps a native camera LED settings object for managed callers. Each property reads or writes one
 * field through an EGAVDSPINVOKE call on the held pointer, and the enums supply named values. The
 * public constructor allocates a native object and owns it, while the internal one adopts an
 * existing pointer with the given ownership flag. Dispose or the finalizer deletes the native
 * object only when it is owned, then zeroes the handle. swigRelease hands the pointer out after
 * dropping ownership, so disposal skips the delete.
 */
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport;

public class CAMERA_LED_SETTINGS : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True means this wrapper must delete the native object. It is cleared before deletion so a
  /// second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal CAMERA_LED_SETTINGS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_LED_SETTINGS obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CAMERA_LED_SETTINGS obj) {
    if (obj != null) {
      // Only an owned pointer can be handed on.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared first, so the Dispose below only zeroes the handle, and the returned
      // pointer still refers to live native memory.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~CAMERA_LED_SETTINGS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Holding the lock makes the check, delete and reset one step, so an explicit Dispose and the
    // finalizer cannot both delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CAMERA_LED_SETTINGS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte usbMode {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_usbMode_set(swigCPtr, value);
    } 
    get {
      byte ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_usbMode_get(swigCPtr);
      return ret;
    } 
  }

  public byte id {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_id_set(swigCPtr, value);
    } 
    get {
      byte ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_id_get(swigCPtr);
      return ret;
    } 
  }

  public CAMERA_LED_STATE state {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_state_set(swigCPtr, (int)value);
    } 
    get {
      // The value is cast back without a range check, so a native value outside 0–10 comes through
      // as an undeclared enum value.
      CAMERA_LED_STATE ret = (CAMERA_LED_STATE)EGAVDSPINVOKE.CAMERA_LED_SETTINGS_state_get(swigCPtr);
      return ret;
    } 
  }

  public byte red {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_red_set(swigCPtr, value);
    } 
    get {
      byte ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_red_get(swigCPtr);
      return ret;
    } 
  }

  public byte green {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_green_set(swigCPtr, value);
    } 
    get {
      byte ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_green_get(swigCPtr);
      return ret;
    } 
  }

  public byte blue {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_blue_set(swigCPtr, value);
    } 
    get {
      byte ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_blue_get(swigCPtr);
      return ret;
    } 
  }

  public ushort timeOff {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_timeOff_set(swigCPtr, value);
    } 
    get {
      ushort ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_timeOff_get(swigCPtr);
      return ret;
    } 
  }

  public ushort timeOn {
    set {
      EGAVDSPINVOKE.CAMERA_LED_SETTINGS_timeOn_set(swigCPtr, value);
    } 
    get {
      ushort ret = EGAVDSPINVOKE.CAMERA_LED_SETTINGS_timeOn_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and takes ownership, so Dispose or finalization will delete
  /// it.
  /// </summary>
  public CAMERA_LED_SETTINGS() : this(EGAVDSPINVOKE.new_CAMERA_LED_SETTINGS(), true) {
  }

}

public enum CAMERA_LED_STATE {
	CAMERA_LED_STATE_FORCE = 0,
	CAMERA_LED_STATE_UNFORCE = 1,
	CAMERA_LED_STATE_IDLE_BEHAVIOR = 2,
	CAMERA_LED_STATE_STREAMING_BEHAVIOR = 3,
	CAMERA_LED_STATE_VIDEO_MUTE_BEHAVIOR = 4,
	CAMERA_LED_STATE_AUDIO_MUTE_BEHAVIOR = 5,
	CAMERA_LED_STATE_VIDEO_AND_AUDIO_MUTE_BEHAVIOR = 6,
	CAMERA_LED_STATE_FIRMWARE_UPDATE_BEHAVIOR_1 = 7,
	CAMERA_LED_STATE_FIRMWARE_UPDATE_BEHAVIOR_2 = 8,
	CAMERA_LED_STATE_ERROR_BEHAVIOR = 9,
	CAMERA_LED_STATE_BOOT_UP_BEHAVIOR = 10
}


public enum CAMERA_USB_MODE {
	CAMERA_USB_MODE_USB20 = 0x20,
	CAMERA_USB_MODE_USB30 = 0x30,
	CAMERA_USB_MODE_ALL = 0xFF
}

public enum OPTION_LIST_SUPPORT {
	OPTION_LIST_SUPPORT_INVALID = -1,
	OPTION_LIST_SUPPORT_NOT_SUPPORTED = 0,
	OPTION_LIST_SUPPORT_SUPPORTED = 1,
	OPTION_LIST_SUPPORT_SUPPORTED_ALL_OPTIONS_VALID = 2
}
