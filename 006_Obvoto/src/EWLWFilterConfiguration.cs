// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native filter-configuration record. The eight-string public constructor has native code
/// create the record and makes this wrapper its owner; the internal constructor adopts a pointer
/// with or without ownership. Most members are UTF-8 string getters, and the display name, bypass
/// state and filter settings can also be written back. Settings travel as a Uint8Vector: the getter
/// wraps the returned pointer as an owning vector, and the setter passes the caller's vector
/// handle. Dispose and the finalizer free the record at most once, when owned, and then zero the
/// handle.
/// </summary>
public class EWLWFilterConfiguration : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only drops the handle and leaves the native record to whoever
  /// owns it.
  /// </summary>
  internal EWLWFilterConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWFilterConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EWLWFilterConfiguration() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this instance makes the check, the flag clear and the delete a single step. Two
  /// threads disposing at the same time therefore delete the record at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWPluginManager_APIPINVOKE.delete_EWLWFilterConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EWLWFilterConfiguration(string inFilterConfigUUID, string inPluginID, string inOriginalName, string inDisplayName, string inCategory, string inVendor, string inURL, string inFilePath) : this(EWLWPluginManager_APIPINVOKE.new_EWLWFilterConfiguration(inFilterConfigUUID, inPluginID, inOriginalName, inDisplayName, inCategory, inVendor, inURL, inFilePath), true) {
  }

  public string GetFilterConfigID() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetFilterConfigID(swigCPtr);
    return ret;
  }

  public string GetPluginID() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetPluginID(swigCPtr);
    return ret;
  }

  public string GetOriginalName() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetOriginalName(swigCPtr);
    return ret;
  }

  public string GetDisplayName() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetDisplayName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The display name is the only string field with a setter; every other string is fixed at
  /// construction.
  /// </summary>
  public void SetDisplayName(string inName) {
    EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_SetDisplayName(swigCPtr, inName);
  }

  public string GetCategory() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetCategory(swigCPtr);
    return ret;
  }

  public string GetVendor() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetVendor(swigCPtr);
    return ret;
  }

  public string GetURL() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetURL(swigCPtr);
    return ret;
  }

  public string GetFilePath() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetFilePath(swigCPtr);
    return ret;
  }

  public bool GetBypassState() {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetBypassState(swigCPtr);
    return ret;
  }

  public void SetBypassState(bool inBypassState) {
    EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_SetBypassState(swigCPtr, inBypassState);
  }

  /// <summary>
  /// Each call returns a new owning Uint8Vector. Repeated calls each allocate a native vector, and
  /// each one is freed by its own Dispose or finalizer.
  /// </summary>
  public Uint8Vector GetFilterSettings() {
    Uint8Vector ret = new Uint8Vector(EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_GetFilterSettings(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Only the vector's handle is passed. The caller's Uint8Vector keeps its ownership flag and
  /// stays the caller's to dispose.
  /// </summary>
  public void SetFilterSettings(Uint8Vector inFilterSettings) {
    EWLWPluginManager_APIPINVOKE.EWLWFilterConfiguration_SetFilterSettings(swigCPtr, Uint8Vector.getCPtr(inFilterSettings));
  }
}
