/*
 * Wraps a native plugin manager object behind a handle so managed code can list, rescan and query
 * audio plugins. Each public method passes the stored handle to a matching entry on
 * EWLWPluginManager_APIPINVOKE. Where the call returns a pointer, the method wraps it in a new
 * managed object that owns it, because the ownership flag is passed as true. Calls that can record
 * a native error check SWIGPendingException right afterwards and rethrow it as a managed
 * exception. Dispose, the finalizer and swigRelease all go through Dispose(bool), which deletes
 * the native object at most once and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

public class EWLWPluginManager : IDisposable {
  /// <summary>
  /// Native pointer used by every call below. HandleRef keeps this wrapper reachable for the length
  /// of a native call, so the finalizer cannot free the object mid-call. It is replaced by a zero
  /// handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion, so a
  /// later Dispose cannot delete it twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether disposal deletes it.
  /// </summary>
  internal EWLWPluginManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native calls get a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(EWLWPluginManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared before Dispose, so Dispose only zeroes this
  /// wrapper's handle and leaves the native object alive. The saved handle is returned for the
  /// caller to free. Throws for a wrapper that never owned its memory; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(EWLWPluginManager obj) {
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
  /// Runs only for a wrapper that was never disposed, since Dispose suppresses finalization.
  /// </summary>
  ~EWLWPluginManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops a Dispose call and the finalizer from both deleting the object. Example: on an
  /// owning wrapper the first call deletes the object and zeroes the handle; a second call sees the
  /// zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWPluginManager_APIPINVOKE.delete_EWLWPluginManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native manager and takes ownership of it.
  /// </summary>
  public EWLWPluginManager() : this(EWLWPluginManager_APIPINVOKE.new_EWLWPluginManager(), true) {
  }

  /// <summary>
  /// Each call returns a new owning list wrapper, which the caller should dispose.
  /// </summary>
  public EWLWAudioPluginList GetAvailablePlugins() {
    return new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetAvailablePlugins(swigCPtr), true);
  }

  /// <summary>
  /// The pending check must follow the native call: errors are recorded during the call and only
  /// raised here. The result wrapper already exists when this throws.
  /// </summary>
  public EWLWAudioPluginList RescanPlugins(string inFormatToScan, bool inSendCallbacks) {
    EWLWAudioPluginList ret = new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_RescanPlugins__SWIG_0(swigCPtr, inFormatToScan, inSendCallbacks), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EWLWAudioPluginList RescanPlugins(string inFormatToScan) {
    EWLWAudioPluginList ret = new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_RescanPlugins__SWIG_1(swigCPtr, inFormatToScan), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload does no pending-exception check.
  /// </summary>
  public EWLWAudioPluginList RescanPlugins() {
    return new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_RescanPlugins__SWIG_2(swigCPtr), true);
  }

  public EWLWAudioPluginList ScanPluginsInDirectory(string inPluginDirectoryPath, string pluginFormat, bool inSendCallbacks) {
    EWLWAudioPluginList ret = new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_ScanPluginsInDirectory(swigCPtr, inPluginDirectoryPath, pluginFormat, inSendCallbacks), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EWLWAudioPluginList GetPluginsFoundFromLastScan(bool inMoveToAvailableList) {
    return new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetPluginsFoundFromLastScan(swigCPtr, inMoveToAvailableList), true);
  }

  /// <summary>
  /// Any native error recorded during the lookup is thrown instead of returning the wrapper.
  /// </summary>
  public EWLWAudioPlugin GetPluginForIdentifier(string inIdentifier) {
    EWLWAudioPlugin ret = new EWLWAudioPlugin(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetPluginForIdentifier(swigCPtr, inIdentifier), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector GetBrokenPluginFilenames() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetBrokenPluginFilenames(swigCPtr), true);
  }

  /// <summary>
  /// Returns the native boolean directly, or throws a recorded native error.
  /// </summary>
  public bool ClearBlacklistedPlugin(string inPluginFilePath) {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManager_ClearBlacklistedPlugin(swigCPtr, inPluginFilePath);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int ClearAllBlacklistedPlugins() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManager_ClearAllBlacklistedPlugins(swigCPtr);
  }

  public StringVector GetPluginsCrashedDuringLastScan() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetPluginsCrashedDuringLastScan(swigCPtr), true);
  }

  public StringVector GetPluginsThatCrashedHost() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetPluginsThatCrashedHost(swigCPtr), true);
  }

  public StringVector GetInstrumentPluginFilenames() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetInstrumentPluginFilenames(swigCPtr), true);
  }

  public StringVector GetIncompatibleFilenames() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetIncompatibleFilenames(swigCPtr), true);
  }

  public string GetPluginDirectoryPath() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetPluginDirectoryPath(swigCPtr);
  }

  public void SetPluginDirectoryPath(string inPluginDirectoryPath) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManager_SetPluginDirectoryPath(swigCPtr, inPluginDirectoryPath);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPluginDirectoryPathReasonable(string inPluginDirectoryPath) {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManager_IsPluginDirectoryPathReasonable(swigCPtr, inPluginDirectoryPath);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The opaque result wrapper takes ownership of the returned native pointer, like the list
  /// results above.
  /// </summary>
  public SWIGTYPE_p_std__shared_ptrT_EWLW__EWLWPluginHost_t GetPluginHost() {
    return new SWIGTYPE_p_std__shared_ptrT_EWLW__EWLWPluginHost_t(EWLWPluginManager_APIPINVOKE.EWLWPluginManager_GetPluginHost(swigCPtr), true);
  }

}
