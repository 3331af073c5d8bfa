/*
 * Exposes the plugin-hosting API of a native object to managed code. It covers setup and teardown,
 * plugin scanning, inserting and removing effect plugins per input, saved plugin state, bypass,
 * position and editor windows. It keeps the same handle and ownership scheme as EWLWPluginManager:
 * the constructor creates one native object, and Dispose(bool) deletes it once. Results come back
 * as plain values, or as ObvotoResultPM, list or vector wrappers that own their native memory.
 * Most per-plugin methods name a plugin by an input identifier plus a filter configuration ID.
 */
using System;
using System.Runtime.InteropServices;

public class EWLWPluginManagerApi : IDisposable {
  /// <summary>
  /// Native object handle shared by every call below; it becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native object on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal EWLWPluginManagerApi(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so it can be passed straight to a native call.
  /// </summary>
  internal static HandleRef getCPtr(EWLWPluginManagerApi obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out. The flag is cleared before Dispose, so the native object survives and
  /// only this wrapper's handle is zeroed. The returned handle is then the caller's to free. Throws
  /// for a non-owning wrapper.
  /// </summary>
  internal static HandleRef swigRelease(EWLWPluginManagerApi obj) {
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
  /// Fallback for a wrapper that was never disposed; Dispose suppresses it.
  /// </summary>
  ~EWLWPluginManagerApi() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeat calls harmless. Only the first call on an owning
  /// wrapper reaches delete_EWLWPluginManagerApi; a non-owning wrapper just drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWPluginManager_APIPINVOKE.delete_EWLWPluginManagerApi(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The error check runs after the chained constructor, so the wrapper already holds and owns the
  /// native pointer when it throws.
  /// </summary>
  public EWLWPluginManagerApi(string packageDir) : this(EWLWPluginManager_APIPINVOKE.new_EWLWPluginManagerApi(packageDir), true) {
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The callback goes across as its native handle, and a null callback becomes a zero pointer via
  /// getCPtr. There is no pending-exception check here.
  /// </summary>
  public ObvotoResultPM EWLWApiPM_Initialize(EWLWLogCallbackPM logCallback) {
    return new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_EWLWApiPM_Initialize(swigCPtr, EWLWLogCallbackPM.getCPtr(logCallback)), true);
  }

  /// <summary>
  /// shutdownJuce is forwarded unchanged. This does not release the native object; the wrapper
  /// still needs Dispose.
  /// </summary>
  public void EWLWApiPM_Deinitialize(bool shutdownJuce) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_EWLWApiPM_Deinitialize(swigCPtr, shutdownJuce);
  }

  /// <summary>
  /// inHostMode is cast to its int value for the native side, and each callback object is reduced
  /// to its native handle (zero for null). Buffer size and sample rate are uint, so negative values
  /// cannot be passed.
  /// </summary>
  public ObvotoResultPM CreatePluginManager(uint inBuffersize, uint inSampleRate, string inUserDataFolder, string inPluginHostDeviceId, EWLWPluginHostMode inHostMode, IPluginHostCallback inPluginHostCallback, IPluginInstanceCallback inPluginInstanceCallback, IPluginScannerCallback inPluginScannerCallback) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_CreatePluginManager(swigCPtr, inBuffersize, inSampleRate, inUserDataFolder, inPluginHostDeviceId, (int)inHostMode, IPluginHostCallback.getCPtr(inPluginHostCallback), IPluginInstanceCallback.getCPtr(inPluginInstanceCallback), IPluginScannerCallback.getCPtr(inPluginScannerCallback)), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetPluginDirectoryPath() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginDirectoryPath(swigCPtr);
  }

  public void SetPluginDirectoryPath(string inPluginDirectoryPath) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetPluginDirectoryPath(swigCPtr, inPluginDirectoryPath);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native verdict, or throws a native error recorded during the check.
  /// </summary>
  public bool IsPluginDirectoryPathReasonable(string inPluginDirectoryPath) {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_IsPluginDirectoryPathReasonable(swigCPtr, inPluginDirectoryPath);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning list wrapper on each call.
  /// </summary>
  public EWLWAudioPluginList GetAvailablePlugins() {
    return new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetAvailablePlugins(swigCPtr), true);
  }

  /// <summary>
  /// Unlike EWLWPluginManager.RescanPlugins, these overloads return nothing, so results have to be
  /// read through the list getters such as GetPluginsFoundFromLastScan.
  /// </summary>
  public void ReScanPlugins(string inFormatToScan, bool inDoCallback) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ReScanPlugins__SWIG_0(swigCPtr, inFormatToScan, inDoCallback);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReScanPlugins(string inFormatToScan) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ReScanPlugins__SWIG_1(swigCPtr, inFormatToScan);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload skips the pending-exception check.
  /// </summary>
  public void ReScanPlugins() {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ReScanPlugins__SWIG_2(swigCPtr);
  }

  /// <summary>
  /// Unlike ReScanPlugins, this returns the found plugins directly; pluginFormat is passed as an
  /// unchanged string.
  /// </summary>
  public EWLWAudioPluginList ScanPluginsInDirectory(string inPluginDirectoryPath, string pluginFormat, bool inDoCallback) {
    EWLWAudioPluginList ret = new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ScanPluginsInDirectory(swigCPtr, inPluginDirectoryPath, pluginFormat, inDoCallback), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// inMoveToAvailableList is forwarded as is; the result is a new owning list.
  /// </summary>
  public EWLWAudioPluginList GetPluginsFoundFromLastScan(bool inMoveToAvailableList) {
    return new EWLWAudioPluginList(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginsFoundFromLastScan(swigCPtr, inMoveToAvailableList), true);
  }

  public StringVector GetBrokenPluginFilenames() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetBrokenPluginFilenames(swigCPtr), true);
  }

  /// <summary>
  /// Returns the native boolean, or throws a recorded native error.
  /// </summary>
  public bool ClearBlacklistedPlugin(string inPluginFilePath) {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ClearBlacklistedPlugin(swigCPtr, inPluginFilePath);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged and has no error check.
  /// </summary>
  public int ClearAllBlacklistedPlugins() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ClearAllBlacklistedPlugins(swigCPtr);
  }

  public StringVector GetPluginsCrashedDuringLastScan() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginsCrashedDuringLastScan(swigCPtr), true);
  }

  public StringVector GetPluginsThatCrashedHost() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginsThatCrashedHost(swigCPtr), true);
  }

  public StringVector GetInstrumentPluginFilenames() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetInstrumentPluginFilenames(swigCPtr), true);
  }

  public StringVector GetIncompatibleFilenames() {
    return new StringVector(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetIncompatibleFilenames(swigCPtr), true);
  }

  /// <summary>
  /// The configuration goes across by handle, so the caller keeps ownership of
  /// inFilterConfiguration. HandleRef keeps it alive through the call.
  /// </summary>
  public ObvotoResultPM InsertEffectPlugin(string inInputIdentifier, EWLWFilterConfiguration inFilterConfiguration) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_InsertEffectPlugin(swigCPtr, inInputIdentifier, EWLWFilterConfiguration.getCPtr(inFilterConfiguration)), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EWLWAudioPlugin GetPluginForIdentifier(string inIdentifier) {
    EWLWAudioPlugin ret = new EWLWAudioPlugin(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginForIdentifier(swigCPtr, inIdentifier), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Names one plugin by input identifier plus filter configuration ID, the same key that the
  /// state, bypass, position and window methods below take.
  /// </summary>
  public ObvotoResultPM RemoveEffectPluginForInput(string inInputIdentifier, string inFilterConfigID) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_RemoveEffectPluginForInput(swigCPtr, inInputIdentifier, inFilterConfigID), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Void result, so failure shows only as a thrown recorded native error.
  /// </summary>
  public void RemoveAllEffectPluginsForInput(string inInputIdentifier) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_RemoveAllEffectPluginsForInput(swigCPtr, inInputIdentifier);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveAllFilterSettingsForInput(string inInputIdentifier) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SaveAllFilterSettingsForInput(swigCPtr, inInputIdentifier);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the plugin's state as a byte vector the caller owns. That vector is the type taken by
  /// SetPluginParameterState and GetXmlTreeFromPluginParameterState.
  /// </summary>
  public Uint8Vector GetPluginParameterState(string inInputIdentifier, string inFilterConfigID) {
    Uint8Vector ret = new Uint8Vector(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginParameterState(swigCPtr, inInputIdentifier, inFilterConfigID), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte vector goes across by handle, so inFilterSettings stays owned by the caller.
  /// </summary>
  public ObvotoResultPM SetPluginParameterState(string inInputIdentifier, string inFilterConfigID, Uint8Vector inFilterSettings) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetPluginParameterState(swigCPtr, inInputIdentifier, inFilterConfigID, Uint8Vector.getCPtr(inFilterSettings)), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no manager instance and works only on the given byte vector.
  /// </summary>
  public static string GetXmlTreeFromPluginParameterState(Uint8Vector inFilterSettings) {
    string ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetXmlTreeFromPluginParameterState(Uint8Vector.getCPtr(inFilterSettings));
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native boolean, or throws a recorded native error.
  /// </summary>
  public bool GetPluginBypassState(string inInputIdentifier, string inFilterConfigID) {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginBypassState(swigCPtr, inInputIdentifier, inFilterConfigID);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObvotoResultPM SetPluginBypassState(string inInputIdentifier, string inFilterConfigID, bool inBypassState) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetPluginBypassState(swigCPtr, inInputIdentifier, inFilterConfigID, inBypassState), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// parameterID and the float value are forwarded unchanged.
  /// </summary>
  public ObvotoResultPM SetDefaultPluginParameter(string inInputIdentifier, string inFilterConfigID, string parameterID, float value) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetDefaultPluginParameter(swigCPtr, inInputIdentifier, inFilterConfigID, parameterID, value), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check happens here; inPosition reaches the native side unchanged.
  /// </summary>
  public ObvotoResultPM SetPluginPosition(string inInputIdentifier, string inFilterConfigID, int inPosition) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetPluginPosition(swigCPtr, inInputIdentifier, inFilterConfigID, inPosition), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int directly, or throws a recorded native error.
  /// </summary>
  public int GetPluginPosition(string inInputIdentifier, string inFilterConfigID) {
    int ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginPosition(swigCPtr, inInputIdentifier, inFilterConfigID);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPluginExistsOnInput(string inInputIdentifier, string inFilterConfigID) {
    bool ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetPluginExistsOnInput(swigCPtr, inInputIdentifier, inFilterConfigID);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rectangle goes across by handle, and the caller keeps owning inRect.
  /// </summary>
  public ObvotoResultPM CreateWindowController(string inInputIdentifier, string inFilterConfigID, EWLWPluginWindowRect inRect) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_CreateWindowController(swigCPtr, inInputIdentifier, inFilterConfigID, EWLWPluginWindowRect.getCPtr(inRect)), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObvotoResultPM ShowPluginWindow(string inInputIdentifier, string inFilterConfigID) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ShowPluginWindow(swigCPtr, inInputIdentifier, inFilterConfigID), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// inDestroy is forwarded to the native close call.
  /// </summary>
  public ObvotoResultPM ClosePluginWindow(string inInputIdentifier, string inFilterConfigID, bool inDestroy) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_ClosePluginWindow(swigCPtr, inInputIdentifier, inFilterConfigID, inDestroy), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObvotoResultPM SetPluginWindowBounds(string inInputIdentifier, string inFilterConfigID, EWLWPluginWindowRect inRect) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetPluginWindowBounds(swigCPtr, inInputIdentifier, inFilterConfigID, EWLWPluginWindowRect.getCPtr(inRect)), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no pending-exception check, unlike the per-plugin window methods above.
  /// </summary>
  public void CloseAllPluginWindows() {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_CloseAllPluginWindows(swigCPtr);
  }

  /// <summary>
  /// Returns a status wrapper without a pending-exception check.
  /// </summary>
  public ObvotoResultPM SetDefaultAutoScalePluginWindowValue(bool shouldAutoScale) {
    return new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetDefaultAutoScalePluginWindowValue(swigCPtr, shouldAutoScale), true);
  }

  public bool GetDefaultAutoScalePluginWindowValue() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetDefaultAutoScalePluginWindowValue(swigCPtr);
  }

  /// <summary>
  /// autoScaleSetting is a raw int here, while the default above is a bool.
  /// </summary>
  public ObvotoResultPM SetAutoScalePluginWindow(string inInputIdentifier, string inFilterConfigID, int autoScaleSetting) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_SetAutoScalePluginWindow(swigCPtr, inInputIdentifier, inFilterConfigID, autoScaleSetting), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAutoScalePluginWindow(string inInputIdentifier, string inFilterConfigID) {
    int ret = EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetAutoScalePluginWindow(swigCPtr, inInputIdentifier, inFilterConfigID);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The theme enum is cast to int for the native call.
  /// </summary>
  public void UpdateHostTheme(EWLWThemeMode inThemeMode) {
    EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_UpdateHostTheme(swigCPtr, (int)inThemeMode);
  }

  public bool GetCanHostBeBypassed() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetCanHostBeBypassed(swigCPtr);
  }

  /// <summary>
  /// Returned as a signed int, although CreatePluginManager takes the buffer size as uint.
  /// </summary>
  public int GetCurrentBufferSize() {
    return EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_GetCurrentBufferSize(swigCPtr);
  }

  /// <summary>
  /// The caller owns the returned status wrapper; a recorded native error is thrown instead of
  /// returning it.
  /// </summary>
  public ObvotoResultPM WriteGraphJsonToFile(string inFilePath) {
    ObvotoResultPM ret = new ObvotoResultPM(EWLWPluginManager_APIPINVOKE.EWLWPluginManagerApi_WriteGraphJsonToFile(swigCPtr, inFilePath), true);
    if (EWLWPluginManager_APIPINVOKE.SWIGPendingException.Pending) throw EWLWPluginManager_APIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
