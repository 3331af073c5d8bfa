/*
 * Wraps a native firmware-description object in a managed class. The native pointer is kept in
 * swigCPtr, and swigCMemOwn records whether this wrapper must delete that object. The public
 * constructor allocates a new native object and owns it. The internal constructor wraps an
 * existing pointer with whatever ownership the caller passes. Every property getter and setter
 * forwards straight to an EGAVDSPINVOKE call on that pointer, so no value is cached on the managed
 * side.
 */
namespace Obvoto.EGAVDeviceSupport {
using System;
using System.Runtime.InteropServices;

public class EGAVDSFirmwareInfo : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable while a native call
  /// that receives the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing must delete the native object; wrappers built over borrowed pointers hold
  /// false and only drop the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal EGAVDSFirmwareInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle for passing this object to native calls; a null object becomes a zero
  /// handle, so native code receives a null pointer instead of the call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(EGAVDSFirmwareInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. The flag is cleared before Dispose, so
  /// Dispose only zeroes the handle instead of deleting, and the saved handle comes back still
  /// pointing at live memory. A borrowed wrapper throws, and a null object yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(EGAVDSFirmwareInfo obj) {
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

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization; the disposing
  /// flag is not read, so both paths release the same way.
  /// </summary>
  ~EGAVDSFirmwareInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks so a finalizer and an explicit Dispose cannot both delete the native object; clearing
  /// the flag and zeroing the handle make any later call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDSFirmwareInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string FirmwareVersion {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_FirmwareVersion_set(swigCPtr, value);
    } 
    get {
      string ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_FirmwareVersion_get(swigCPtr);
      return ret;
    } 
  }

  public string FilePath {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_FilePath_set(swigCPtr, value);
    } 
    get {
      string ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_FilePath_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Enum properties cross the native boundary as int; the getter casts without a range check, so
  /// an unknown native value comes back as an unnamed enum value rather than an exception.
  /// </summary>
  public EGAVDSFirmwareType Type {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_Type_set(swigCPtr, (int)value);
    } 
    get {
      EGAVDSFirmwareType ret = (EGAVDSFirmwareType)EGAVDSPINVOKE.EGAVDSFirmwareInfo_Type_get(swigCPtr);
      return ret;
    } 
  }

  public int TimeOutPreparationSec {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_TimeOutPreparationSec_set(swigCPtr, value);
    } 
    get {
      int ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_TimeOutPreparationSec_get(swigCPtr);
      return ret;
    } 
  }

  public int TimeOutUpdateSec {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_TimeOutUpdateSec_set(swigCPtr, value);
    } 
    get {
      int ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_TimeOutUpdateSec_get(swigCPtr);
      return ret;
    } 
  }

  public int TimeOutUSBReconnectSec {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_TimeOutUSBReconnectSec_set(swigCPtr, value);
    } 
    get {
      int ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_TimeOutUSBReconnectSec_get(swigCPtr);
      return ret;
    } 
  }

  public bool DoNotUpdateWhileHavingSignal {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_DoNotUpdateWhileHavingSignal_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_DoNotUpdateWhileHavingSignal_get(swigCPtr);
      return ret;
    } 
  }

  public bool DoNotUpdateWhileStreaming {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_DoNotUpdateWhileStreaming_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_DoNotUpdateWhileStreaming_get(swigCPtr);
      return ret;
    } 
  }

  public bool IsHiddenUpdate {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_IsHiddenUpdate_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_IsHiddenUpdate_get(swigCPtr);
      return ret;
    } 
  }

  public bool PromoteThisUpdate {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_PromoteThisUpdate_set(swigCPtr, value);
    } 
    get {
      bool ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_PromoteThisUpdate_get(swigCPtr);
      return ret;
    } 
  }

  public int UpdateOrder {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_UpdateOrder_set(swigCPtr, value);
    } 
    get {
      int ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_UpdateOrder_get(swigCPtr);
      return ret;
    } 
  }

  public long FirmwareVersionNumber {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_FirmwareVersionNumber_set(swigCPtr, value);
    } 
    get {
      long ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_FirmwareVersionNumber_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDSFirmwareVersionFormat VersionFormat {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_VersionFormat_set(swigCPtr, (int)value);
    } 
    get {
      EGAVDSFirmwareVersionFormat ret = (EGAVDSFirmwareVersionFormat)EGAVDSPINVOKE.EGAVDSFirmwareInfo_VersionFormat_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDSFirmwarePostAction PostAction {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_PostAction_set(swigCPtr, (int)value);
    } 
    get {
      EGAVDSFirmwarePostAction ret = (EGAVDSFirmwarePostAction)EGAVDSPINVOKE.EGAVDSFirmwareInfo_PostAction_get(swigCPtr);
      return ret;
    } 
  }

  public EGAVDSFirmwareImportance Importance {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_Importance_set(swigCPtr, (int)value);
    } 
    get {
      EGAVDSFirmwareImportance ret = (EGAVDSFirmwareImportance)EGAVDSPINVOKE.EGAVDSFirmwareInfo_Importance_get(swigCPtr);
      return ret;
    } 
  }

  public string DownloadUrl {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_DownloadUrl_set(swigCPtr, value);
    } 
    get {
      string ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_DownloadUrl_get(swigCPtr);
      return ret;
    } 
  }

  public string ReleaseNotesUrl {
    set {
      EGAVDSPINVOKE.EGAVDSFirmwareInfo_ReleaseNotesUrl_set(swigCPtr, value);
    } 
    get {
      string ret = EGAVDSPINVOKE.EGAVDSFirmwareInfo_ReleaseNotesUrl_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native object and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public EGAVDSFirmwareInfo() : this(EGAVDSPINVOKE.new_EGAVDSFirmwareInfo(), true) {
  }

}

}
