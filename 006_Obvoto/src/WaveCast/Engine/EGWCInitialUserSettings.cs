/*
 * Wraps a native settings record covering latency, discovery port, network adapter, mode, device
 * identifiers, several JSON-encoded peer and adapter lists, a process name and display names. Each
 * property forwards to an EWLWCastEngineApiPINVOKE getter or setter on swigCPtr, so values live
 * only in the native object. The public constructor creates and owns that object. The internal
 * constructor wraps an existing pointer with the stated ownership, and Dispose or the finalizer
 * deletes an owned object at most once.
 */
namespace Obvoto.WaveCast.Engine {

using System;
using System.Runtime.InteropServices;

public class EGWCInitialUserSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGWCInitialUserSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle so it can still be passed to native calls.
  /// </summary>
  internal static HandleRef getCPtr(EGWCInitialUserSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the caller the handle and the duty to delete it. Ownership is cleared before Dispose, so
  /// Dispose only forgets the handle. Throws if this wrapper does not own the object.
  /// </summary>
  internal static HandleRef swigRelease(EGWCInitialUserSettings obj) {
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

  ~EGWCInitialUserSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Because of the lock and the zero-handle check, repeated or concurrent calls return after the
  /// first without deleting again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWCastEngineApiPINVOKE.delete_EGWCInitialUserSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No range check is made here; zero or negative values are forwarded as they are.
  /// </summary>
  public int bufferLatencyMs {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_bufferLatencyMs_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_bufferLatencyMs_get(swigCPtr);
      return ret;
    } 
  }

  public int discoveryPort {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_discoveryPort_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_discoveryPort_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Held as a 64-bit unsigned value, so it cannot be negative on the managed side.
  /// </summary>
  public ulong networkAdapterID {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_networkAdapterID_set(swigCPtr, value);
    } 
    get {
      ulong ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_networkAdapterID_get(swigCPtr);
      return ret;
    } 
  }

  public int applicationMode {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_applicationMode_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_applicationMode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Device identifiers are passed as plain strings; the wrapper does not check for null or empty
  /// values.
  /// </summary>
  public string inputDeviceID {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_inputDeviceID_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_inputDeviceID_get(swigCPtr);
      return ret;
    } 
  }

  public string outputDeviceID {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_outputDeviceID_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_outputDeviceID_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// This and the other properties ending in Json hold raw strings. The wrapper neither parses nor
  /// validates them, so malformed JSON is passed on unchanged.
  /// </summary>
  public string autoConnectPeersJson {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_autoConnectPeersJson_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_autoConnectPeersJson_get(swigCPtr);
      return ret;
    } 
  }

  public string trustedPeersJson {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_trustedPeersJson_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_trustedPeersJson_get(swigCPtr);
      return ret;
    } 
  }

  public string deniedPeersJson {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_deniedPeersJson_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_deniedPeersJson_get(swigCPtr);
      return ret;
    } 
  }

  public string acknowledgedAdaptersJson {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_acknowledgedAdaptersJson_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_acknowledgedAdaptersJson_get(swigCPtr);
      return ret;
    } 
  }

  public string autoSelectedProcessName {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_autoSelectedProcessName_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_autoSelectedProcessName_get(swigCPtr);
      return ret;
    } 
  }

  public string displayName {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_displayName_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_displayName_get(swigCPtr);
      return ret;
    } 
  }

  public string peerDisplayNamesJson {
    set {
      EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_peerDisplayNamesJson_set(swigCPtr, value);
    } 
    get {
      string ret = EWLWCastEngineApiPINVOKE.EGWCInitialUserSettings_peerDisplayNamesJson_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a fresh native record; set its fields afterwards through the properties.
  /// </summary>
  public EGWCInitialUserSettings() : this(EWLWCastEngineApiPINVOKE.new_EGWCInitialUserSettings(), true) {
  }

}

}
