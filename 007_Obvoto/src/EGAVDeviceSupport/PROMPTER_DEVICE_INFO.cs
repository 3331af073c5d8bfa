/*
 * Wraps a native PROMPTER_DEVICE_INFO record made up of strings, flags, picture settings, enum
 * states, a nested PROMPTER_DEVICE_ID and a nested PROMPTER_RECT. No property caches a value.
 * Every get and set calls EGAVDSPINVOKE with the pointer held in swigCPtr, so reads return
 * whatever the native record holds at that moment. The public constructor allocates and owns a
 * fresh record, and the internal one adopts a pointer with the ownership it is given. Dispose, the
 * finalizer or swigRelease later give the record up, and they delete it only when it is owned.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class PROMPTER_DEVICE_INFO : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PROMPTER_DEVICE_INFO(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PROMPTER_DEVICE_INFO obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native record to a new owner. It throws ApplicationException when this wrapper does
  /// not own the record. Otherwise it copies the handle before Dispose zeroes swigCPtr and returns
  /// that copy.
  /// </summary>
  internal static HandleRef swigRelease(PROMPTER_DEVICE_INFO obj) {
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

  ~PROMPTER_DEVICE_INFO() {
    // Runs only when Dispose() was never called, because Dispose() suppresses finalization.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_PROMPTER_DEVICE_INFO(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PROMPTER_DEVICE_TYPE deviceType {
    set {
      // Enum values cross the native boundary as int, and the cast back in get does not check that
      // the int names a defined PROMPTER_DEVICE_TYPE member.
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_deviceType_set(swigCPtr, (int)value);
    } 
    get {
      return (PROMPTER_DEVICE_TYPE)EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_deviceType_get(swigCPtr);
    } 
  }

  public string name {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_name_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_name_get(swigCPtr);
    } 
  }

  public PROMPTER_DEVICE_ID deviceId {
    set {
      // getCPtr turns a null value into a zero handle before the native call.
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_deviceId_set(swigCPtr, PROMPTER_DEVICE_ID.getCPtr(value));
    } 
    get {
      // Each get builds a new wrapper with cMemoryOwn false. Disposing it zeroes only that
      // wrapper's pointer and never calls delete_PROMPTER_DEVICE_ID. A zero pointer from native
      // code comes back as null.
      IntPtr cPtr = EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_deviceId_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new PROMPTER_DEVICE_ID(cPtr, false);
    } 
  }

  public string uniqueId {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_uniqueId_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_uniqueId_get(swigCPtr);
    } 
  }

  public string persistentDisplayID {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_persistentDisplayID_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_persistentDisplayID_get(swigCPtr);
    } 
  }

  public bool isPrompterDevice {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isPrompterDevice_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isPrompterDevice_get(swigCPtr);
    } 
  }

  public bool isPrimaryMonitor {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isPrimaryMonitor_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isPrimaryMonitor_get(swigCPtr);
    } 
  }

  public PROMPTER_RECT displayRect {
    set {
      // Follows the same pattern as deviceId: the value is passed by handle, and getCPtr maps null
      // to a zero handle.
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_displayRect_set(swigCPtr, PROMPTER_RECT.getCPtr(value));
    } 
    get {
      // Returns a new non-owning PROMPTER_RECT on every call, or null for a zero pointer, so two
      // gets never return the same managed object.
      IntPtr cPtr = EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_displayRect_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new PROMPTER_RECT(cPtr, false);
    } 
  }

  public double brightness {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_brightness_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_brightness_get(swigCPtr);
    } 
  }

  public double contrast {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_contrast_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_contrast_get(swigCPtr);
    } 
  }

  public bool isTurnedOn {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isTurnedOn_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isTurnedOn_get(swigCPtr);
    } 
  }

  public bool isFlippedHorizontally {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isFlippedHorizontally_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isFlippedHorizontally_get(swigCPtr);
    } 
  }

  public bool isFlippedVertically {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isFlippedVertically_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_isFlippedVertically_get(swigCPtr);
    } 
  }

  public PROMPTER_ROTATION_STATE rotation {
    set {
      // Passed as int and read back as int, like deviceType, so the get cast accepts any int
      // value.
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_rotation_set(swigCPtr, (int)value);
    } 
    get {
      return (PROMPTER_ROTATION_STATE)EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_rotation_get(swigCPtr);
    } 
  }

  public PROMPTER_DISPLAY_STATE displayState {
    set {
      // Uses the same int round trip as rotation; a native value outside PROMPTER_DISPLAY_STATE
      // still casts without error.
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_displayState_set(swigCPtr, (int)value);
    } 
    get {
      return (PROMPTER_DISPLAY_STATE)EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_displayState_get(swigCPtr);
    } 
  }

  public bool requiresDisplayLink {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_requiresDisplayLink_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_requiresDisplayLink_get(swigCPtr);
    } 
  }

  public string productName {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_productName_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_productName_get(swigCPtr);
    } 
  }

  public string modelName {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_modelName_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_INFO_modelName_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native record and takes ownership of it, so this object has to be disposed or
  /// finalized for the record to be deleted.
  /// </summary>
  public PROMPTER_DEVICE_INFO() : this(EGAVDSPINVOKE.new_PROMPTER_DEVICE_INFO(), true) {
  }

}

}
