/*
 * Holds directory and file paths, a boolean flag, two callback pointers and three integer category
 * values in a native parameter record. Each property forwards straight to an EGAVDSPINVOKE getter
 * or setter with the stored handle, so the values live only in native memory. The public
 * constructor allocates and owns a record. The internal constructor wraps an existing one with the
 * given ownership flag, which Dispose and the finalizer check before deleting. swigRelease hands
 * the pointer to another holder and leaves this object with a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport;

public class EGAVDS_INITIALIZE_PARAMS : IDisposable {
  /// <summary>
  /// Handle to the native record; holding the wrapper in it keeps this object alive during each
  /// interop call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether disposal deletes the native record; false for borrowed pointers and after
  /// release.
  /// </summary>
  protected bool swigCMemOwn;

  internal EGAVDS_INITIALIZE_PARAMS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_INITIALIZE_PARAMS obj) {
    // Null becomes a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership transfer: refuses with an exception when nothing is owned, and clears the flag
  /// before Dispose so the record survives while the handle is handed back.
  /// </summary>
  internal static HandleRef swigRelease(EGAVDS_INITIALIZE_PARAMS obj) {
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

  ~EGAVDS_INITIALIZE_PARAMS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Explicit disposal already freed the record, so the finalizer is no longer needed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes disposal run its delete at most once; a zero handle means it was already
    // disposed or released.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_INITIALIZE_PARAMS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every access reads or writes the native field directly; setting it twice just overwrites.
  /// </summary>
  public string appDataDirectoryPath { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_get(swigCPtr);
      return ret;
    } 
  }

  public string tmpDirectoryPath { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_get(swigCPtr);
      return ret;
    } 
  }

  public string logDirectoryPath { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_get(swigCPtr);
      return ret;
    } 
  }

  public string logFilename { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logFilename_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logFilename_get(swigCPtr);
      return ret;
    } 
  }

  public string firmwareDirectoryPath { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_get(swigCPtr);
      return ret;
    } 
  }

  public string edidDirectoryPath { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_get(swigCPtr);
      return ret;
    } 
  }

  public string deviceCapabilitiesFilePath { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_set(swigCPtr, value);
    } get {
      string ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_get(swigCPtr);
      return ret;
    } 
  }

  public bool expectManagedAssetManifest { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_set(swigCPtr, value);
    } get {
      bool ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void logCallback { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logCallback_set(swigCPtr, SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logCallback_get(swigCPtr);
      // A zero function pointer reads back as null; a non-zero one is wrapped anew on each read,
      // with ownership false.
      SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void eventCallback { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_eventCallback_set(swigCPtr, SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void.getCPtr(value));
    } get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_eventCallback_get(swigCPtr);
      SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Plain integer passed through unchanged; no range is checked here.
  /// </summary>
  public int deviceMonitoringCategories { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_set(swigCPtr, value);
    } get {
      int ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_get(swigCPtr);
      return ret;
    } 
  }

  public int autoInitializeDeviceCategories { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_set(swigCPtr, value);
    } get {
      int ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_get(swigCPtr);
      return ret;
    } 
  }

  public int deviceLifetimeManagementCategories { set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_set(swigCPtr, value);
    } get {
      int ret = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a fresh native record.
  /// </summary>
  public EGAVDS_INITIALIZE_PARAMS() : this(EGAVDSPINVOKE.new_EGAVDS_INITIALIZE_PARAMS(), true) {
  }

}
