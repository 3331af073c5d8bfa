/*
 * Stores paths, company and product name strings, debug and manifest flags, log and event callback
 * pointers and three integer category values in a native parameter record. Every property calls
 * the matching EGAVDSPINVOKE getter or setter with the stored handle and returns its result
 * directly, with no managed copy kept. Ownership follows one flag: the public constructor
 * allocates and owns, the internal constructor takes the flag it is given, and Dispose or the
 * finalizer deletes only while it is set. swigRelease clears the flag, zeroes the handle and
 * returns the old handle to the new holder.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_INITIALIZE_PARAMS : IDisposable {
  /// <summary>
  /// Native handle tied to this wrapper for the length of each interop call; it becomes a zero
  /// handle after Dispose or release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this object is responsible for deleting the record; both disposal and release clear
  /// it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The caller picks ownership: true means disposal deletes the record, false means the record
  /// belongs elsewhere.
  /// </summary>
  internal EGAVDS_INITIALIZE_PARAMS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_INITIALIZE_PARAMS obj) {
    // Lets a null wrapper reach native code as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this object does not own the pointer. Otherwise the flag is cleared before
  /// Dispose, so Dispose zeroes the handle without deleting, and the caller gets the original
  /// handle back. Calling it on null returns a zero handle.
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

  /// <summary>
  /// Finalizer path: only deletes if Dispose was never called and ownership is still held.
  /// </summary>
  ~EGAVDS_INITIALIZE_PARAMS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppresses the finalizer because the native record has already been dealt with.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two disposals from racing; the flag is cleared before the delete call, so a
    // repeated call cannot delete twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_EGAVDS_INITIALIZE_PARAMS(swigCPtr);
        }
        // Zeroed whether owned or not, so a borrowed pointer is never touched again through this
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Property values are not cached; each get reads the native field again, and each set writes it
  /// at once.
  /// </summary>
  public string appDataDirectoryPath {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_appDataDirectoryPath_get(swigCPtr);
    } 
  }

  public string tmpDirectoryPath {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_tmpDirectoryPath_get(swigCPtr);
    } 
  }

  public string logDirectoryPath {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logDirectoryPath_get(swigCPtr);
    } 
  }

  public string logFilename {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logFilename_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logFilename_get(swigCPtr);
    } 
  }

  public string firmwareDirectoryPath {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_firmwareDirectoryPath_get(swigCPtr);
    } 
  }

  public string edidDirectoryPath {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_edidDirectoryPath_get(swigCPtr);
    } 
  }

  public string deviceCapabilitiesFilePath {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceCapabilitiesFilePath_get(swigCPtr);
    } 
  }

  public bool expectManagedAssetManifest {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_expectManagedAssetManifest_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The name strings go through the same direct native get and set as the paths above.
  /// </summary>
  public string companyNameShort {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_companyNameShort_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_companyNameShort_get(swigCPtr);
    } 
  }

  public string companyNameLong {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_companyNameLong_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_companyNameLong_get(swigCPtr);
    } 
  }

  public string productNameShort {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_productNameShort_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_productNameShort_get(swigCPtr);
    } 
  }

  public string productNameLong {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_productNameLong_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_productNameLong_get(swigCPtr);
    } 
  }

  public string productClientName {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_productClientName_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_productClientName_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Boolean flag stored only in the native record.
  /// </summary>
  public bool isDebug {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_isDebug_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_isDebug_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void logCallback {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logCallback_set(swigCPtr, SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_logCallback_get(swigCPtr);
      // Returns null for a zero pointer, or else a new wrapper on each read with ownership false.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_int_p_q_const__char_int__void(cPtr, false);
    } 
  }

  public SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void eventCallback {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_eventCallback_set(swigCPtr, SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_eventCallback_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_p_q_const__EGAVDS_EVENT__void(cPtr, false);
    } 
  }

  /// <summary>
  /// Integer passed through as is; this wrapper checks no range.
  /// </summary>
  public int deviceMonitoringCategories {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceMonitoringCategories_get(swigCPtr);
    } 
  }

  public int autoInitializeDeviceCategories {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_autoInitializeDeviceCategories_get(swigCPtr);
    } 
  }

  public int deviceLifetimeManagementCategories {
    set {
      EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.EGAVDS_INITIALIZE_PARAMS_deviceLifetimeManagementCategories_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates and owns a new native record, to be freed by Dispose or the finalizer.
  /// </summary>
  public EGAVDS_INITIALIZE_PARAMS() : this(EGAVDSPINVOKE.new_EGAVDS_INITIALIZE_PARAMS(), true) {
  }

}

}
