// C# side of the native EWLWCastEngineApi library: SWIG's P/Invoke class, written the way the wrappers call
// it. The native library itself is not part of this source and is not rebuilt; where it is absent,
// each call throws DllNotFoundException.
using System;
using System.Runtime.InteropServices;

namespace Obvoto.WaveCast.Engine;

/// <summary>
/// Flat set of static extern entry points. Each C# name is bound to the native export named in its
/// EntryPoint, so renaming a C# method leaves the binding alone while editing EntryPoint changes
/// which export is looked up. Native object pointers go in as HandleRef and come out of new_* as
/// IntPtr.
/// </summary>
public class EWLWCastEngineApiPINVOKE {
  /// <summary>
  /// The runtime probes for this name with the platform's usual library prefix and extension when
  /// an entry point is first called, not when the class loads.
  /// </summary>
  private const string LibraryName = "EWLWCastEngineApi";

  /// <summary>
  /// An exception that the native side recorded during a call; the wrapper rethrows it once the
  /// call has returned.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception recorded on one thread can be retrieved only
    /// on that thread. The inline initializer runs only for the first thread, but every other
    /// thread's slot also starts null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Count shared by all threads. It lets Pending and Retrieve skip the thread-static read when
    /// nothing is pending anywhere, and it is changed only under exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only when some thread has a pending exception and the calling thread is one of them.
    /// Example: after Set on thread A the count is 1, yet Pending on thread B is false because B's
    /// slot is null.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// A second Set on the same thread before Retrieve throws ApplicationException carrying the
    /// earlier exception in its message and e as the inner exception. The earlier exception stays
    /// in place and the count is unchanged.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not rethrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's exception and clears the slot so the next Set is accepted. With
    /// nothing pending it returns null and leaves the count alone. Example: Set(e) then Retrieve()
    /// returns e and moves the count from 1 to 0; a second Retrieve returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Native code invokes this with an int message id and an opaque context. The instance given to
  /// SetDelegate must stay referenced on the managed side for as long as native code may call it,
  /// because marshalling a delegate does not keep it alive.
  /// </summary>
  public delegate void EGWCDelegate(int messageId, nint context);

  /// <summary>
  /// Network adapters are identified by a ulong here, as in ChangeCurrentNetworkAdapter,
  /// GetCurrentNetworkAdapterId and the networkAdapterID settings field.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_AcknowledgeCurrentNetworkAdapter")]
  public static extern ulong AcknowledgeCurrentNetworkAdapter();

  [DllImport(LibraryName, EntryPoint="CSharp_AcknowledgeError")]
  public static extern void AcknowledgeError();

  /// <summary>
  /// A bool without MarshalAs, whether argument or return, marshals as a 4-byte Win32 BOOL, and any
  /// nonzero value reads as true. The two strings go out as null-terminated UTF-8 copies.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_AddWaveCastReceiveStream")]
  public static extern bool AddWaveCastReceiveStream([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_AddWaveCastSendStream")]
  public static extern bool AddWaveCastSendStream([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_AnswerConnectionApproval")]
  public static extern void AnswerConnectionApproval([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CancelRemoteLicensing")]
  public static extern void CancelRemoteLicensing();

  /// <summary>
  /// Enum-valued arguments and results in this class cross as plain int. A C# enum must be cast at
  /// the call site, and its numbering must match the native one.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ChangeApplicationMode")]
  public static extern void ChangeApplicationMode(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ChangeCurrentNetworkAdapter")]
  public static extern bool ChangeCurrentNetworkAdapter(ulong jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ChangeDevice")]
  public static extern bool ChangeDevice(int jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ClearValidatedPeer")]
  public static extern void ClearValidatedPeer([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionInitiated")]
  public static extern bool ConnectionInitiated([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_DisconnectInitiated")]
  public static extern void DisconnectInitiated();

  /// <summary>
  /// Struct field accessors take the native struct pointer as the first HandleRef argument. A
  /// handle built from a null wrapper passes a zero pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_appVariant_get")]
  public static extern int EGWCAppConfig_appVariant_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_appVariant_set")]
  public static extern void EGWCAppConfig_appVariant_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_environment_get")]
  public static extern int EGWCAppConfig_environment_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_environment_set")]
  public static extern void EGWCAppConfig_environment_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_licensingEnvironment_get")]
  public static extern int EGWCAppConfig_licensingEnvironment_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_licensingEnvironment_set")]
  public static extern void EGWCAppConfig_licensingEnvironment_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// For string returns, the marshaller copies the UTF-8 buffer into a managed string and then
  /// frees the native buffer with CoTaskMemFree.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_variantId_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCAppConfig_variantId_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_variantId_set")]
  public static extern void EGWCAppConfig_variantId_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_version_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCAppConfig_version_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCAppConfig_version_set")]
  public static extern void EGWCAppConfig_version_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// The *Json fields carry JSON text as plain strings; nothing in this class parses or checks it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_acknowledgedAdaptersJson_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_acknowledgedAdaptersJson_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_acknowledgedAdaptersJson_set")]
  public static extern void EGWCInitialUserSettings_acknowledgedAdaptersJson_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_applicationMode_get")]
  public static extern int EGWCInitialUserSettings_applicationMode_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_applicationMode_set")]
  public static extern void EGWCInitialUserSettings_applicationMode_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_autoConnectPeersJson_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_autoConnectPeersJson_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_autoConnectPeersJson_set")]
  public static extern void EGWCInitialUserSettings_autoConnectPeersJson_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_autoSelectedProcessName_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_autoSelectedProcessName_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_autoSelectedProcessName_set")]
  public static extern void EGWCInitialUserSettings_autoSelectedProcessName_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_bufferLatencyMs_get")]
  public static extern int EGWCInitialUserSettings_bufferLatencyMs_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_bufferLatencyMs_set")]
  public static extern void EGWCInitialUserSettings_bufferLatencyMs_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_deniedPeersJson_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_deniedPeersJson_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_deniedPeersJson_set")]
  public static extern void EGWCInitialUserSettings_deniedPeersJson_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_discoveryPort_get")]
  public static extern int EGWCInitialUserSettings_discoveryPort_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_discoveryPort_set")]
  public static extern void EGWCInitialUserSettings_discoveryPort_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_displayName_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_displayName_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_displayName_set")]
  public static extern void EGWCInitialUserSettings_displayName_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_inputDeviceID_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_inputDeviceID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_inputDeviceID_set")]
  public static extern void EGWCInitialUserSettings_inputDeviceID_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_networkAdapterID_get")]
  public static extern ulong EGWCInitialUserSettings_networkAdapterID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_networkAdapterID_set")]
  public static extern void EGWCInitialUserSettings_networkAdapterID_set(HandleRef jarg1, ulong jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_outputDeviceID_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_outputDeviceID_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_outputDeviceID_set")]
  public static extern void EGWCInitialUserSettings_outputDeviceID_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_peerDisplayNamesJson_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_peerDisplayNamesJson_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_peerDisplayNamesJson_set")]
  public static extern void EGWCInitialUserSettings_peerDisplayNamesJson_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_trustedPeersJson_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string EGWCInitialUserSettings_trustedPeersJson_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_EGWCInitialUserSettings_trustedPeersJson_set")]
  public static extern void EGWCInitialUserSettings_trustedPeersJson_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// Calls the native OnLog of the callback object at jarg1. The level crosses as an int, followed
  /// by three UTF-8 strings in positional order.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EGWCLogCallback_OnLog")]
  public static extern void EGWCLogCallback_OnLog(HandleRef jarg1, int jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg5);

  /// <summary>
  /// The second argument uses the delegate type declared in EGWCLogCallback, so that type's
  /// signature and this import must change together.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_EGWCLogCallback_director_connect")]
  public static extern void EGWCLogCallback_director_connect(HandleRef jarg1, global::Obvoto.WaveCast.Engine.EGWCLogCallback.SwigDelegateEGWCLogCallback_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_EnterExitingState")]
  public static extern void EnterExitingState();

  [DllImport(LibraryName, EntryPoint="CSharp_GetCurrentConnectionQuality")]
  public static extern int GetCurrentConnectionQuality();

  /// <summary>
  /// The HandleRef is the pointer of a native object that the caller supplies, usually taken from a
  /// wrapper through getCPtr. The bool return is the call's result.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_GetCurrentDefaultDevice")]
  public static extern bool GetCurrentDefaultDevice(bool jarg1, bool jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_GetCurrentMode")]
  public static extern int GetCurrentMode();

  [DllImport(LibraryName, EntryPoint="CSharp_GetCurrentNetworkAdapterId")]
  public static extern ulong GetCurrentNetworkAdapterId();

  /// <summary>
  /// Here the object pointer comes first, unlike GetCurrentDefaultDevice where it comes last.
  /// P/Invoke binds by position, so each import's order must follow its native export.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_GetCurrentSelectedDeviceFromRemote")]
  public static extern bool GetCurrentSelectedDeviceFromRemote(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Process ids are uint here and in SetProcess, so a value read here can be passed back
  /// unchanged.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_GetCurrentSelectedProcessID")]
  public static extern uint GetCurrentSelectedProcessID();

  [DllImport(LibraryName, EntryPoint="CSharp_GetLicenseState")]
  public static extern int GetLicenseState();

  [DllImport(LibraryName, EntryPoint="CSharp_GetLicensed")]
  public static extern bool GetLicensed();

  [DllImport(LibraryName, EntryPoint="CSharp_GetLocalComputerName")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string GetLocalComputerName();

  /// <summary>
  /// Count functions return int while the AtIndex calls take uint, so a loop index needs a cast.
  /// Example: a count of 3 means indices 0u, 1u and 2u.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_GetLocalDeviceAtIndex")]
  public static extern bool GetLocalDeviceAtIndex(uint jarg1, bool jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_GetLocalDeviceCount")]
  public static extern int GetLocalDeviceCount(bool jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_GetLocalProcessAtIndex")]
  public static extern bool GetLocalProcessAtIndex(uint jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_GetLocalProcessCount")]
  public static extern int GetLocalProcessCount();

  [DllImport(LibraryName, EntryPoint="CSharp_GetLocalSelectedDevice")]
  public static extern bool GetLocalSelectedDevice(bool jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_GetNetworkAdapterAtIndex")]
  public static extern bool GetNetworkAdapterAtIndex(uint jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_GetNetworkAdapterCount")]
  public static extern int GetNetworkAdapterCount();

  [DllImport(LibraryName, EntryPoint="CSharp_GetRemoteDeviceAtIndex")]
  public static extern bool GetRemoteDeviceAtIndex(uint jarg1, bool jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_GetRemoteDeviceCount")]
  public static extern int GetRemoteDeviceCount(bool jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_GetRemoteProcessAtIndex")]
  public static extern bool GetRemoteProcessAtIndex(uint jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_GetRemoteProcessCount")]
  public static extern int GetRemoteProcessCount();

  [DllImport(LibraryName, EntryPoint="CSharp_GetValidatedPeerAtIndex")]
  public static extern bool GetValidatedPeerAtIndex(uint jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_GetValidatedPeerCount")]
  public static extern int GetValidatedPeerCount();

  [DllImport(LibraryName, EntryPoint="CSharp_GetWaveCastVersion")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string GetWaveCastVersion();

  [DllImport(LibraryName, EntryPoint="CSharp_GetWaveCastVirtualOutput")]
  public static extern bool GetWaveCastVirtualOutput(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_HandleSleepMode")]
  public static extern void HandleSleepMode(bool jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_InitUnvirtualizedFilePaths")]
  public static extern void InitUnvirtualizedFilePaths([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_InitializeAPIWithSettings")]
  public static extern void InitializeAPIWithSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_InitializeLogging")]
  public static extern void InitializeLogging(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_InstallWindowFocusHook")]
  public static extern void InstallWindowFocusHook();

  [DllImport(LibraryName, EntryPoint="CSharp_IsConnected")]
  public static extern bool IsConnected();

  /// <summary>
  /// The three UTF-8 strings bind by position. Swapping two string arguments at a call site
  /// compiles but sends each text into the other's slot.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_LogDebugWithCaller")]
  public static extern void LogDebugWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_LogErrorWithCaller")]
  public static extern void LogErrorWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_LogInfoWithCaller")]
  public static extern void LogInfoWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_LogWarningWithCaller")]
  public static extern void LogWarningWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg3);

  /// <summary>
  /// Each read crosses into native code; this class does not cache the value.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_MAX_STRING_LENGTH_get")]
  public static extern int MAX_STRING_LENGTH_get();

  [DllImport(LibraryName, EntryPoint="CSharp_PushRemoteCommand")]
  public static extern void PushRemoteCommand([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PushRemoteMixerControl")]
  public static extern void PushRemoteMixerControl([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_RemoveManagedPeer")]
  public static extern void RemoveManagedPeer([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RemoveWaveCastReceiveStream")]
  public static extern bool RemoveWaveCastReceiveStream([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RemoveWaveCastSendStream")]
  public static extern bool RemoveWaveCastSendStream([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RevalidateRunningProcesses")]
  public static extern void RevalidateRunningProcesses();

  [DllImport(LibraryName, EntryPoint="CSharp_RunNetworkDiagnostics")]
  public static extern bool RunNetworkDiagnostics([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SetAcknowledgedAdapters")]
  public static extern void SetAcknowledgedAdapters([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetAppConfig")]
  public static extern void SetAppConfig(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetAutoConnectPeers")]
  public static extern void SetAutoConnectPeers([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetBufferLatency")]
  public static extern void SetBufferLatency(int jarg1);

  /// <summary>
  /// The delegate passed here is only marshalled to a function pointer. The caller has to hold a
  /// reference to it, as described for EGWCDelegate.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_SetDelegate")]
  public static extern void SetDelegate(EGWCDelegate jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetDeniedPeers")]
  public static extern void SetDeniedPeers([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetDiscoveryPort")]
  public static extern void SetDiscoveryPort(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetLocalAvailableInputDevices")]
  public static extern void SetLocalAvailableInputDevices([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SetLocalAvailableProcesses")]
  public static extern void SetLocalAvailableProcesses([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SetLocalDisplayName")]
  public static extern void SetLocalDisplayName([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetLocalLevelMeters")]
  public static extern void SetLocalLevelMeters([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SetLocalMixerConfig")]
  public static extern void SetLocalMixerConfig([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SetLogCallbackLevel")]
  public static extern void SetLogCallbackLevel(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetPeerTrustLevel")]
  public static extern void SetPeerTrustLevel([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SetPermissionsGranted")]
  public static extern void SetPermissionsGranted(bool jarg1, bool jarg2);

  /// <summary>
  /// Takes the same uint process id form that GetCurrentSelectedProcessID returns.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_SetProcess")]
  public static extern void SetProcess(uint jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SetTrustedPeers")]
  public static extern void SetTrustedPeers([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ShutdownApplication")]
  public static extern void ShutdownApplication();

  [DllImport(LibraryName, EntryPoint="CSharp_StartStateMachine")]
  public static extern void StartStateMachine();

  [DllImport(LibraryName, EntryPoint="CSharp_UninstallWindowFocusHook")]
  public static extern void UninstallWindowFocusHook();

  [DllImport(LibraryName, EntryPoint="CSharp_ValidateLicense")]
  public static extern bool ValidateLicense([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1);

  /// <summary>
  /// Each delete_* frees a native object made by the matching new_*. This class keeps no record of
  /// which pointers were freed, so tracking ownership rests with the caller.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_EGWCAppConfig")]
  public static extern void delete_EGWCAppConfig(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EGWCInitialUserSettings")]
  public static extern void delete_EGWCInitialUserSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_EGWCLogCallback")]
  public static extern void delete_EGWCLogCallback(HandleRef jarg1);

  /// <summary>
  /// new_* returns a bare IntPtr because no managed wrapper exists yet. The caller wraps it in a
  /// HandleRef-holding proxy before passing it to any accessor.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EGWCAppConfig")]
  public static extern IntPtr new_EGWCAppConfig();

  [DllImport(LibraryName, EntryPoint="CSharp_new_EGWCInitialUserSettings")]
  public static extern IntPtr new_EGWCInitialUserSettings();

  /// <summary>
  /// A callback object created here is meant to be passed as the first argument of
  /// EGWCLogCallback_director_connect, together with the delegate, and released through
  /// delete_EGWCLogCallback.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_EGWCLogCallback")]
  public static extern IntPtr new_EGWCLogCallback();
}
