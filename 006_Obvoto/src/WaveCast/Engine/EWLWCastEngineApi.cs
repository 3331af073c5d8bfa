/*
 * Forwards every call of this static facade to the native engine through EWLWCastEngineApiPINVOKE,
 * turning wrapper objects into native pointers with getCPtr and enums into their int values. The
 * nested structs mirror native records: each text field is a fixed inline UTF-8 buffer, and
 * ReadUtf8 turns it into a string on each property read. Lists are read in two steps: a
 * Get...Count call gives the number of entries, then Get...AtIndex fills a caller-supplied native
 * record for one index. InitializeLogging is the one method here that checks for and rethrows an
 * exception left pending by the native call.
 */
using System.Runtime.InteropServices;

namespace Obvoto.WaveCast.Engine;

/// <summary>
/// Holds no instance state; every member is static and the native side keeps all engine state
/// between calls.
/// </summary>
public class EWLWCastEngineApi {

    //------------------------------------------------------------------------------------------------
    //  CONSTANTS
    //------------------------------------------------------------------------------------------------
    private const int MaxStringLength = 250;

    /// <summary>
    /// Fetched by a native call during type initialization, not on each read. The structs use the
    /// private constant instead, because a MarshalAs SizeConst must be a compile-time constant.
    /// </summary>
    public static readonly int MAX_STRING_LENGTH = EWLWCastEngineApiPINVOKE.MAX_STRING_LENGTH_get();

    //------------------------------------------------------------------------------------------------
    //  STRUCTURES
    //------------------------------------------------------------------------------------------------
    public struct EGWCProcessInstance {
        /// <summary>
        /// ByValArray with SizeConst stores the 250 bytes inline in the struct rather than as a
        /// pointer, and the marshaler creates the managed array when it copies a native record in.
        /// On a default-constructed struct the array is null, and reading FriendlyName then throws
        /// from Array.IndexOf.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _friendlyName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _iconPath;

        /// <summary>
        /// C# structs default to sequential layout, so the declared field order is the memory
        /// layout and must match the native record field by field.
        /// </summary>
        public uint ProcessID;

        /// <summary>
        /// Each read decodes the buffer again and returns a new string, so callers reading in a
        /// loop may want to keep the result.
        /// </summary>
        public string FriendlyName => ReadUtf8(_friendlyName);
        public string IconPath => ReadUtf8(_iconPath);
    }

    public struct EGWCAudioDeviceInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _friendlyName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _hardwareID;

        /// <summary>
        /// DeviceID is the value that ChangeDevice takes to select this device.
        /// </summary>
        public int DeviceID;
        public int WaveLinkChannelID;
        public int DeviceType;

        public string FriendlyName => ReadUtf8(_friendlyName);
        public string HardwareID => ReadUtf8(_hardwareID);
    }

    public struct EGWCNetworkAdapterInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _adapterName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _networkName;

        /// <summary>
        /// ID is the 64-bit value passed to ChangeCurrentNetworkAdapter and returned by
        /// GetCurrentNetworkAdapterId.
        /// </summary>
        public ulong ID;
        public int AdapterVisibility;
        public int AdapterType;

        public string AdapterName => ReadUtf8(_adapterName);
        public string NetworkName => ReadUtf8(_networkName);
    }

    public struct EGWCWaveCastInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _ipv4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _computerName;

        public int AudioPort;
        public int RemoteControlPort;

        public string IPv4 => ReadUtf8(_ipv4);
        public string ComputerName => ReadUtf8(_computerName);
    }

    public struct EGWCPeerValidationResultInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteDisplayName;

        /// <summary>
        /// Status lies between the name buffers and the version buffers, so moving it would shift
        /// every later field's offset.
        /// </summary>
        public int Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _localVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteVersion;

        /// <summary>
        /// U1 marshals the bool as a single byte instead of the default four-byte Win32 BOOL, which
        /// keeps the offsets of any later fields and the struct size in step with the native
        /// layout.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool IsLocalOutdated;

        public string RemoteName => ReadUtf8(_remoteName);
        public string RemoteDisplayName => ReadUtf8(_remoteDisplayName);
        public string LocalVersion => ReadUtf8(_localVersion);
        public string RemoteVersion => ReadUtf8(_remoteVersion);
    }

    public struct EGWCConnectionStatusInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _message;

        public int State;

        /// <summary>
        /// Like IsLocalOutdated, Success is marshaled as one byte to match the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool Success;

        public string RemoteName => ReadUtf8(_remoteName);
        public string Message => ReadUtf8(_message);
    }

    /// <summary>
    /// The timing values come across as text, not numbers, so any arithmetic on them needs parsing
    /// first.
    /// </summary>
    public struct EGWCPingStatisticInstance {
        public int Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _averageRTT;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _averageOneWay;

        public string AverageRTT => ReadUtf8(_averageRTT);
        public string AverageOneWay => ReadUtf8(_averageOneWay);
    }

    public struct EGWCRemoteLicensingResultInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteComputerName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteIPv4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _message;

        public int Status;

        public string RemoteComputerName => ReadUtf8(_remoteComputerName);
        public string RemoteIPv4 => ReadUtf8(_remoteIPv4);
        public string Message => ReadUtf8(_message);
    }

    /// <summary>
    /// Only RemoteContext is text; the other five fields are raw int codes handed over without
    /// translation.
    /// </summary>
    public struct EGWCErrorInstance {
        public int Code;
        public int Severity;
        public int Domain;
        public int ClearBehavior;
        public int RecoveryAction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _remoteContext;

        public string RemoteContext => ReadUtf8(_remoteContext);
    }

    public struct EGWCMixerConfigInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _senderName;

        /// <summary>
        /// The struct carries only an address and a length. No member here copies the bytes, so a
        /// reader must copy ConfigLength bytes out with Marshal, for example Marshal.Copy into a
        /// new byte array.
        /// </summary>
        public nint ConfigData;
        public int ConfigLength;

        public string SenderName => ReadUtf8(_senderName);
    }

    public struct EGWCPeerDisplayNameInstance {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _computerName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _displayName;

        public string ComputerName => ReadUtf8(_computerName);
        public string DisplayName => ReadUtf8(_displayName);
    }

    /// <summary>
    /// Wraps a single int so the status can travel as a struct; GetLicenseState returns the same
    /// kind of value as a bare int.
    /// </summary>
    public struct EGWCLicenseState {
        public int Status;
    }

    /// <summary>
    /// Decodes up to the first zero byte. For a 250-byte buffer holding "abc" and then zeros,
    /// IndexOf returns 3 and three bytes are decoded. If the first byte is zero the result is
    /// empty. With no zero at all the whole buffer is decoded, and a multi-byte character cut off
    /// at the end becomes a replacement character.
    /// </summary>
    private static string ReadUtf8(byte[] buffer) {
        int termination = System.Array.IndexOf(buffer, (byte) 0);
        if (termination < 0) {
            termination = buffer.Length;
        }

        return System.Text.Encoding.UTF8.GetString(buffer, 0, termination);
    }

    //------------------------------------------------------------------------------------------------
    //  API
    //------------------------------------------------------------------------------------------------
    public static void SetAppConfig(EGWCAppConfig config) => EWLWCastEngineApiPINVOKE.SetAppConfig(EGWCAppConfig.getCPtr(config));
    /// <summary>
    /// The settings wrapper is passed by native pointer; the call returns nothing, so failures are
    /// not reported back here.
    /// </summary>
    public static void InitializeAPIWithSettings(EGWCInitialUserSettings settings) => EWLWCastEngineApiPINVOKE.InitializeAPIWithSettings(EGWCInitialUserSettings.getCPtr(settings));

    /// <summary>
    /// The callback wrapper is handed over as a native pointer, so the wrapper object must stay
    /// reachable for as long as the native side may invoke the callback.
    /// </summary>
    public static void InitializeLogging(EGWCLogCallback logCallback) {
        EWLWCastEngineApiPINVOKE.InitializeLogging(EGWCLogCallback.getCPtr(logCallback));

        // Checked straight after the native call, so an exception recorded during it is thrown on
        // this thread instead of being left for some later check.
        if (EWLWCastEngineApiPINVOKE.SWIGPendingException.Pending) {
            throw EWLWCastEngineApiPINVOKE.SWIGPendingException.Retrieve();
        }
    }

    /// <summary>
    /// The enum is cast to its underlying int, so its member values must match the numbering the
    /// native side expects.
    /// </summary>
    public static void SetLogCallbackLevel(EGWCLogLevel level) => EWLWCastEngineApiPINVOKE.SetLogCallbackLevel((int) level);

    public static void StartStateMachine() => EWLWCastEngineApiPINVOKE.StartStateMachine();

    /// <summary>
    /// Both flags are sent together in one call, so updating one permission means passing the
    /// current value of the other as well.
    /// </summary>
    public static void SetPermissionsGranted(bool wifiPermissionGranted, bool micPermissionGranted) => EWLWCastEngineApiPINVOKE.SetPermissionsGranted(wifiPermissionGranted, micPermissionGranted);

    public static void EnterExitingState() => EWLWCastEngineApiPINVOKE.EnterExitingState();
    public static void ShutdownApplication() => EWLWCastEngineApiPINVOKE.ShutdownApplication();

    public static void InitUnvirtualizedFilePaths(string appDataPath, string appDataTempPath) => EWLWCastEngineApiPINVOKE.InitUnvirtualizedFilePaths(appDataPath, appDataTempPath);

    public static void InstallWindowFocusHook() => EWLWCastEngineApiPINVOKE.InstallWindowFocusHook();
    public static void UninstallWindowFocusHook() => EWLWCastEngineApiPINVOKE.UninstallWindowFocusHook();

    /// <summary>
    /// Modes travel as plain ints both ways; the value read back by GetCurrentMode is in the same
    /// numbering as newMode.
    /// </summary>
    public static void ChangeApplicationMode(int newMode) => EWLWCastEngineApiPINVOKE.ChangeApplicationMode(newMode);
    public static int GetCurrentMode() => EWLWCastEngineApiPINVOKE.GetCurrentMode();

    /// <summary>
    /// The marshaler keeps a managed delegate alive only for the duration of the call, so the
    /// caller must hold a reference for as long as native code may call it, or the garbage
    /// collector can reclaim it.
    /// </summary>
    public static void SetDelegate(EWLWCastEngineApiPINVOKE.EGWCDelegate pDelegate) => EWLWCastEngineApiPINVOKE.SetDelegate(pDelegate);

    public static bool ValidateLicense(string serialKey) => EWLWCastEngineApiPINVOKE.ValidateLicense(serialKey);

    public static bool GetLicensed() => EWLWCastEngineApiPINVOKE.GetLicensed();

    public static int GetLicenseState() => EWLWCastEngineApiPINVOKE.GetLicenseState();

    public static void CancelRemoteLicensing() => EWLWCastEngineApiPINVOKE.CancelRemoteLicensing();

    public static void HandleSleepMode(bool enterSleep) => EWLWCastEngineApiPINVOKE.HandleSleepMode(enterSleep);

    public static void AcknowledgeError() => EWLWCastEngineApiPINVOKE.AcknowledgeError();

    public static void RevalidateRunningProcesses() => EWLWCastEngineApiPINVOKE.RevalidateRunningProcesses();

    public static void SetProcess(uint processID) => EWLWCastEngineApiPINVOKE.SetProcess(processID);

    public static int GetLocalProcessCount() => EWLWCastEngineApiPINVOKE.GetLocalProcessCount();
    public static int GetRemoteProcessCount() => EWLWCastEngineApiPINVOKE.GetRemoteProcessCount();

    /// <summary>
    /// Takes a uint index while the counts come back as int, so a loop bounded by
    /// GetLocalProcessCount needs a cast. The bool result comes straight from the native call.
    /// </summary>
    public static bool GetLocalProcessAtIndex(uint index, SWIGTYPE_p_EGWCProcessInstance process) => EWLWCastEngineApiPINVOKE.GetLocalProcessAtIndex(index, SWIGTYPE_p_EGWCProcessInstance.getCPtr(process));
    public static bool GetRemoteProcessAtIndex(uint index, SWIGTYPE_p_EGWCProcessInstance process) => EWLWCastEngineApiPINVOKE.GetRemoteProcessAtIndex(index, SWIGTYPE_p_EGWCProcessInstance.getCPtr(process));

    public static uint GetCurrentSelectedProcessID() => EWLWCastEngineApiPINVOKE.GetCurrentSelectedProcessID();

    /// <summary>
    /// The input flag selects which device list is counted, and the same flag must go to the
    /// matching AtIndex call so that indexes refer to the same list.
    /// </summary>
    public static int GetLocalDeviceCount(bool input) => EWLWCastEngineApiPINVOKE.GetLocalDeviceCount(input);
    public static int GetRemoteDeviceCount(bool input) => EWLWCastEngineApiPINVOKE.GetRemoteDeviceCount(input);

    public static bool GetLocalDeviceAtIndex(uint index, bool input, SWIGTYPE_p_EGWCAudioDeviceInstance device) => EWLWCastEngineApiPINVOKE.GetLocalDeviceAtIndex(index, input, SWIGTYPE_p_EGWCAudioDeviceInstance.getCPtr(device));
    public static bool GetRemoteDeviceAtIndex(uint index, bool input, SWIGTYPE_p_EGWCAudioDeviceInstance device) => EWLWCastEngineApiPINVOKE.GetRemoteDeviceAtIndex(index, input, SWIGTYPE_p_EGWCAudioDeviceInstance.getCPtr(device));
    public static bool GetLocalSelectedDevice(bool input, SWIGTYPE_p_EGWCAudioDeviceInstance device) => EWLWCastEngineApiPINVOKE.GetLocalSelectedDevice(input, SWIGTYPE_p_EGWCAudioDeviceInstance.getCPtr(device));
    
    /// <summary>
    /// ID is the DeviceID read from an EGWCAudioDeviceInstance, and input must match the list it
    /// came from.
    /// </summary>
    public static bool ChangeDevice(int ID, bool input) => EWLWCastEngineApiPINVOKE.ChangeDevice(ID, input);
    public static bool GetCurrentDefaultDevice(bool remote, bool input, SWIGTYPE_p_EGWCAudioDeviceInstance device) => EWLWCastEngineApiPINVOKE.GetCurrentDefaultDevice(remote, input, SWIGTYPE_p_EGWCAudioDeviceInstance.getCPtr(device));
    /// <summary>
    /// The device record comes before the flag here and in GetWaveCastVirtualOutput, unlike the
    /// other device getters; since two bools sit next to each other in GetCurrentDefaultDevice,
    /// argument order is easy to swap without a compile error.
    /// </summary>
    public static bool GetCurrentSelectedDeviceFromRemote(SWIGTYPE_p_EGWCAudioDeviceInstance device, bool input) => EWLWCastEngineApiPINVOKE.GetCurrentSelectedDeviceFromRemote(SWIGTYPE_p_EGWCAudioDeviceInstance.getCPtr(device), input);
    public static bool GetWaveCastVirtualOutput(SWIGTYPE_p_EGWCAudioDeviceInstance device, bool remote) => EWLWCastEngineApiPINVOKE.GetWaveCastVirtualOutput(SWIGTYPE_p_EGWCAudioDeviceInstance.getCPtr(device), remote);

    public static int GetValidatedPeerCount() => EWLWCastEngineApiPINVOKE.GetValidatedPeerCount();
    /// <summary>
    /// Peers are then addressed by computer name rather than by index in ClearValidatedPeer and
    /// RemoveManagedPeer.
    /// </summary>
    public static bool GetValidatedPeerAtIndex(uint index, SWIGTYPE_p_EGWCPeerValidationResultInstance result) => EWLWCastEngineApiPINVOKE.GetValidatedPeerAtIndex(index, SWIGTYPE_p_EGWCPeerValidationResultInstance.getCPtr(result));
    public static void ClearValidatedPeer(string computerName) => EWLWCastEngineApiPINVOKE.ClearValidatedPeer(computerName);
    public static void RemoveManagedPeer(string computerName) => EWLWCastEngineApiPINVOKE.RemoveManagedPeer(computerName);

    /// <summary>
    /// Targets a peer by computer name, while DisconnectInitiated takes no argument and so acts on
    /// whatever connection is current.
    /// </summary>
    public static bool ConnectionInitiated(string remoteComputerName) => EWLWCastEngineApiPINVOKE.ConnectionInitiated(remoteComputerName);
    public static void DisconnectInitiated() => EWLWCastEngineApiPINVOKE.DisconnectInitiated();
    public static void AnswerConnectionApproval(string remoteComputerName, bool accepted) => EWLWCastEngineApiPINVOKE.AnswerConnectionApproval(remoteComputerName, accepted);
    public static bool IsConnected() => EWLWCastEngineApiPINVOKE.IsConnected();
    public static int GetCurrentConnectionQuality() => EWLWCastEngineApiPINVOKE.GetCurrentConnectionQuality();

    public static int GetNetworkAdapterCount() => EWLWCastEngineApiPINVOKE.GetNetworkAdapterCount();
    public static bool GetNetworkAdapterAtIndex(uint index, SWIGTYPE_p_EGWCNetworkAdapterInstance adapter) => EWLWCastEngineApiPINVOKE.GetNetworkAdapterAtIndex(index, SWIGTYPE_p_EGWCNetworkAdapterInstance.getCPtr(adapter));
    /// <summary>
    /// Takes the ulong ID from an EGWCNetworkAdapterInstance filled by GetNetworkAdapterAtIndex.
    /// </summary>
    public static bool ChangeCurrentNetworkAdapter(ulong ID) => EWLWCastEngineApiPINVOKE.ChangeCurrentNetworkAdapter(ID);
    public static ulong GetCurrentNetworkAdapterId() => EWLWCastEngineApiPINVOKE.GetCurrentNetworkAdapterId();
    public static ulong AcknowledgeCurrentNetworkAdapter() => EWLWCastEngineApiPINVOKE.AcknowledgeCurrentNetworkAdapter();

    public static string GetWaveCastVersion() => EWLWCastEngineApiPINVOKE.GetWaveCastVersion();
    public static void SetDiscoveryPort(int port) => EWLWCastEngineApiPINVOKE.SetDiscoveryPort(port);
    public static string GetLocalComputerName() => EWLWCastEngineApiPINVOKE.GetLocalComputerName();

    public static void SetBufferLatency(int value) => EWLWCastEngineApiPINVOKE.SetBufferLatency(value);

    /// <summary>
    /// These peer and adapter lists are passed as JSON text with no parsing or checking on this
    /// side; the native engine receives the string as given.
    /// </summary>
    public static void SetAutoConnectPeers(string peersJson) => EWLWCastEngineApiPINVOKE.SetAutoConnectPeers(peersJson);
    public static void SetTrustedPeers(string peersJson) => EWLWCastEngineApiPINVOKE.SetTrustedPeers(peersJson);
    public static void SetDeniedPeers(string peersJson) => EWLWCastEngineApiPINVOKE.SetDeniedPeers(peersJson);
    public static void SetPeerTrustLevel(string computerName, int trustAction) => EWLWCastEngineApiPINVOKE.SetPeerTrustLevel(computerName, trustAction);
    public static void SetAcknowledgedAdapters(string acknowledgedAdaptersJson) => EWLWCastEngineApiPINVOKE.SetAcknowledgedAdapters(acknowledgedAdaptersJson);
    public static void SetLocalDisplayName(string displayName) => EWLWCastEngineApiPINVOKE.SetLocalDisplayName(displayName);

    /// <summary>
    /// The length is passed as given and never derived from the string here, so callers must
    /// compute it in whatever unit the native side expects and keep it consistent with the text.
    /// </summary>
    public static void SetLocalMixerConfig(string configJson, int configLength) => EWLWCastEngineApiPINVOKE.SetLocalMixerConfig(configJson, configLength);
    public static void SetLocalAvailableProcesses(string processesJson, int processesLength) => EWLWCastEngineApiPINVOKE.SetLocalAvailableProcesses(processesJson, processesLength);
    public static void SetLocalAvailableInputDevices(string devicesJson, int devicesLength) => EWLWCastEngineApiPINVOKE.SetLocalAvailableInputDevices(devicesJson, devicesLength);
    public static void SetLocalLevelMeters(string levelMeterJson, int levelMeterLength) => EWLWCastEngineApiPINVOKE.SetLocalLevelMeters(levelMeterJson, levelMeterLength);
    public static void PushRemoteMixerControl(string configJson, int configLength) => EWLWCastEngineApiPINVOKE.PushRemoteMixerControl(configJson, configLength);
    public static void PushRemoteCommand(string commandJson, int commandLength) => EWLWCastEngineApiPINVOKE.PushRemoteCommand(commandJson, commandLength);

    //------------------------------------------------------------------------------------------------
    //  SEND / RECEIVE STREAMS
    //------------------------------------------------------------------------------------------------
    public static bool AddWaveCastSendStream(string streamKey, string captureEndpointId) => EWLWCastEngineApiPINVOKE.AddWaveCastSendStream(streamKey, captureEndpointId);

    public static bool RemoveWaveCastSendStream(string streamKey) => EWLWCastEngineApiPINVOKE.RemoveWaveCastSendStream(streamKey);

    /// <summary>
    /// Receive streams take a render endpoint id where send streams take a capture endpoint id;
    /// both return the native bool result unchanged.
    /// </summary>
    public static bool AddWaveCastReceiveStream(string streamKey, string renderEndpointId) => EWLWCastEngineApiPINVOKE.AddWaveCastReceiveStream(streamKey, renderEndpointId);

    public static bool RemoveWaveCastReceiveStream(string streamKey) => EWLWCastEngineApiPINVOKE.RemoveWaveCastReceiveStream(streamKey);

    /// <summary>
    /// outputPath goes with a separate maximum length that the caller supplies; nothing here checks
    /// it against the string.
    /// </summary>
    public static bool RunNetworkDiagnostics(string outputPath, int maxPathLength) => EWLWCastEngineApiPINVOKE.RunNetworkDiagnostics(outputPath, maxPathLength);

    /// <summary>
    /// Caller method and class names are passed explicitly as strings, so each log line is tagged
    /// with whatever the call site supplies rather than with names found automatically.
    /// </summary>
    public static void LogInfoWithCaller(string message, string method, string className) => EWLWCastEngineApiPINVOKE.LogInfoWithCaller(message, method, className);
    public static void LogDebugWithCaller(string message, string method, string className) => EWLWCastEngineApiPINVOKE.LogDebugWithCaller(message, method, className);
    public static void LogWarningWithCaller(string message, string method, string className) => EWLWCastEngineApiPINVOKE.LogWarningWithCaller(message, method, className);
    public static void LogErrorWithCaller(string message, string method, string className) => EWLWCastEngineApiPINVOKE.LogErrorWithCaller(message, method, className);

}
