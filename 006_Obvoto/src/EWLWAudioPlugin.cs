// C# side of the native EWLWPluginManager_API library, written in the shape SWIG gives its proxies: the
// native library itself is not part of this source and is not rebuilt; every member forwards to
// EWLWPluginManager_APIPINVOKE.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps one native audio-plugin record behind a HandleRef and an ownership flag. The public
/// constructor has native code build the record from five UTF-8 strings and owns the result; the
/// internal constructor adopts a pointer with whatever ownership its caller states. Each getter
/// sends the handle and returns the decoded string. Dispose or the finalizer frees the record at
/// most once, and only when owned, then zeroes the handle.
/// </summary>
public class EWLWAudioPlugin : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// EWLWAudioPluginList's indexer passes true here, so every plugin it returns frees its own
  /// native record.
  /// </summary>
  internal EWLWAudioPlugin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWAudioPlugin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EWLWAudioPlugin() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing the flag before the delete and zeroing the handle after it make any later Dispose do
  /// nothing. The disposing argument is never read, so the finalizer and Dispose free memory in the
  /// same way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWPluginManager_APIPINVOKE.delete_EWLWAudioPlugin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public EWLWAudioPlugin(string inIdentifier, string inDisplayName, string inCategory, string inVendor, string inFileName) : this(EWLWPluginManager_APIPINVOKE.new_EWLWAudioPlugin(inIdentifier, inDisplayName, inCategory, inVendor, inFileName), true) {
  }

  public string GetIdentifier() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWAudioPlugin_GetIdentifier(swigCPtr);
    return ret;
  }

  public string GetDisplayName() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWAudioPlugin_GetDisplayName(swigCPtr);
    return ret;
  }

  public string GetCategory() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWAudioPlugin_GetCategory(swigCPtr);
    return ret;
  }

  public string GetVendor() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWAudioPlugin_GetVendor(swigCPtr);
    return ret;
  }

  public string GetFileName() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWAudioPlugin_GetFileName(swigCPtr);
    return ret;
  }

  public string GetVersion() {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWAudioPlugin_GetVersion(swigCPtr);
    return ret;
  }
}
