/*
 * Declares the managed bindings to the native engine and keeps no state of its own. Control runs
 * two ways: managed code calls the static imports, and once SetDelegate has registered an
 * EGACDelegate, the engine calls back through it with an int message. Lists are exposed as a count
 * function plus an at-index function that fills an out struct and returns a bool. The struct text
 * fields are decoded through ReadUtf8. As App shows, shutdown has to go EnterExitingState, then a
 * wait for Exit, then ShutdownApplication. A restart registers the delegate again before starting
 * the state machine.
 */
using System.Runtime.InteropServices;

namespace Obvoto.WaveCast.Services;

/// <summary>
/// The C# side of the native Wave Cast engine: its enums, the structs it fills, the callback it
/// calls and the functions it exports. The engine itself is native and ships beside the program;
/// every call below goes straight to it, and its answers decide (the licence check included).
/// Struct layouts follow the engine's records: fixed 250-byte UTF-8 text fields, then the numbers.
/// </summary>
public static class WaveCastAPI
{
    /// <summary>
    /// Every import resolves through this one name, and the runtime's native library probing adds
    /// the platform extension, so on Windows it loads WaveCastAPI.dll.
    /// </summary>
    private const string DllName = "WaveCastAPI";
    /// <summary>
    /// This must equal the engine's field size, or every later field in each struct is read from
    /// the wrong offset. It counts bytes of UTF-8, not characters, so text with multi-byte
    /// characters fits fewer than 250 characters.
    /// </summary>
    private const int MaxStringLength = 250;

    #region Enums

    /// <summary>
    /// Numbered as the engine sends them with the StateChanged message.
    /// </summary>
    public enum ApplicationState
    {
        /// <summary>
        /// No member has the value 0, so default(ApplicationState) matches no named state;
        /// IStateMonitor keeps CurrentState nullable instead.
        /// </summary>
        Init = 1,
        Licensing = 2,
        ReadyForConnect = 3,
        Connecting = 4,
        Connected = 5,
        Disconnect = 6,
        Exiting = 7,
        Exit = 8,
        Sleep = 9,
        ConnectionError = 10,
        RemoteLicensing = 11,
    }

    /// <summary>
    /// StabilityModel casts the raw int from GetCurrentConnectionQuality straight to this type
    /// without a range check, so a number outside 0 to 4 arrives as an unnamed value.
    /// </summary>
    public enum Stability
    {
        noConnection = 0,
        badStability = 1,
        mediumStability = 2,
        goodStability = 3,
        bestStability = 4,
    }

    /// <summary>
    /// Unknown is the state before the engine has reported one, so the first report always counts
    /// as a change. Unlocked is the engine's answer to an accepted licence.
    /// </summary>
    public enum LicensingStates
    {
        Unknown = 0,
        SerialKey = 1,
        InvalidSerialKey = 2,
        RemoteLicensingDisplayed = 3,
        Unlocked = 4,
    }

    /// <summary>
    /// Paired with LicensingStates in LicensingModel.LicenseState, while EGACLicenseState carries
    /// both as plain ints.
    /// </summary>
    public enum InvalidSerialKeyErrors
    {
        NoErr = 0,
        MaximumReached = 1,
        WrongSerialKey = 2,
        NetworkError = 3,
    }

    public enum WaveLinkOutputChannels
    {
        None = 0,
        System = 1,
        SFX = 2,
        Game = 3,
        Browser = 4,
        Music = 5,
        Aux1 = 6,
        Aux2 = 7,
        Chat = 8,
    }

    public enum AudioDeviceType
    {
        Output = 0,
        Input = 1,
    }

    /// <summary>
    /// The role of a computer, numbered as the engine's application modes.
    /// </summary>
    public enum PCType
    {
        /// <summary>
        /// ApplicationModeModel checks Enum.IsDefined, so any mode number other than 1 or 2 becomes
        /// a null mode rather than an unnamed PCType.
        /// </summary>
        Gaming = 1,
        Streaming = 2,
    }

    #endregion

    #region Structs and callback

    /// <summary>
    /// The engine calls through a plain cdecl function pointer, and context is handed over as an
    /// opaque IntPtr. Callbacks start in native code, which is why ComputerViewModel queues the
    /// found and lost reports on the dispatcher.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void EGACDelegate(int message, IntPtr context);

    /// <summary>
    /// Sequential layout makes field order the memory layout: two 250-byte arrays come first, then
    /// three ints, so DeviceID sits at offset 500 and the struct is 512 bytes. Reordering or
    /// retyping a field shifts everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EGACOutputDeviceInstance
    {
        /// <summary>
        /// The raw buffers stay private and are exposed only through decoded properties; the
        /// marshaller copies exactly SizeConst bytes into each one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _friendlyName;

        /// <summary>
        /// No property reads _hardwareID, but the field must stay, since its 250 bytes place the
        /// ints after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _hardwareID;

        public int DeviceID;
        public int WaveLinkID;
        public int DeviceType;

        public string FriendlyName => ReadUtf8(_friendlyName);
    }

    /// <summary>
    /// The layout is 250 + 250 bytes of text, then the uint ProcessID at offset 500, for 504 bytes
    /// in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EGACProcessInstance
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _friendlyName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _iconPath;

        /// <summary>
        /// Unsigned, like GetCurrentSelectedProcessID's result and SetProcess's argument, so an ID
        /// passes between them without conversion.
        /// </summary>
        public uint ProcessID;

        public string FriendlyName => ReadUtf8(_friendlyName);
        public string IconPath => ReadUtf8(_iconPath);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct EGACWaveCastInstance
    {
        /// <summary>
        /// The address comes before the name here, the reverse of WaveCastInstance's parameter
        /// order, so a conversion has to match fields by name and not by position.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _ipv4;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _computerName;

        public int AudioPort;
        public int RemoteComPort;

        public string IPv4 => ReadUtf8(_ipv4);
        public string ComputerName => ReadUtf8(_computerName);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct EGACLicenseState
    {
        public int LicensingState;
        public int Error;
    }

    /// <summary>
    /// With default packing the ulong ID is aligned to 8 bytes. The text ends at offset 500, so 4
    /// padding bytes put ID at 504, Recommended at 512 and Type at 516, and the struct is 520
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EGACNetworkAdapterInstance
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _adapterName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxStringLength)]
        private byte[] _networkName;

        /// <summary>
        /// A ulong, the type ChangeCurrentNetworkAdapter takes.
        /// </summary>
        public ulong ID;
        public int Recommended;
        public int Type;

        public string AdapterName => ReadUtf8(_adapterName);
        public string NetworkName => ReadUtf8(_networkName);
    }

    /// <summary>
    /// Reads a zero-padded text field up to its first 0 byte. A struct that was never filled has no
    /// buffer and reads as empty.
    /// </summary>
    private static string ReadUtf8(byte[]? buffer)
    {
        if (buffer is null)
        {
            return string.Empty;
        }

        // For a buffer starting 0x41, 0x42, 0x00, termination is 2 and the text is "AB"; bytes
        // after the first zero are ignored.
        int termination = Array.IndexOf(buffer, (byte)0);
        // With no zero byte, all 250 bytes are decoded, and a multi-byte character cut off at the
        // end becomes the replacement character.
        return System.Text.Encoding.UTF8.GetString(buffer, 0, termination < 0 ? buffer.Length : termination);
    }

    #endregion

    #region Lifecycle

    /// <summary>
    /// The engine keeps only the function pointer; the caller keeps the delegate alive.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetDelegate(EGACDelegate pDelegate);

    /// <summary>
    /// U1 marshals each bool as one byte instead of the 4-byte Win32 BOOL. Wi-Fi comes first, then
    /// microphone; both are bools, so swapped arguments still compile.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetPermissionsGranted([MarshalAs(UnmanagedType.U1)] bool wifiPermissionGranted, [MarshalAs(UnmanagedType.U1)] bool micPermissionGranted);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetupDeviceManager();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void StartStateMachine();

    /// <summary>
    /// On shutdown App calls this first. It then waits through IStateMonitor until the engine
    /// reports Exit, and only after that calls ShutdownApplication.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void EnterExitingState();

    /// <summary>
    /// App.CloseBackend calls this both at shutdown and before a permission change restarts the
    /// engine; in the restart, InitAndStartBackend then registers the delegate again.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ShutdownApplication();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void InstallWindowFocusHook();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void UninstallWindowFocusHook();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void HandleSleepMode([MarshalAs(UnmanagedType.U1)] bool enterSleep);

    /// <summary>
    /// Polled by ApplicationModeModel.GetCurrentMode, while HandleModeChanged receives the same
    /// numbering from the callback.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetCurrentMode();

    #endregion

    #region Connection and licensing

    /// <summary>
    /// LPUTF8Str passes a zero-terminated UTF-8 copy of the name, valid only for the length of the
    /// call.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool ConnectionInitiated([MarshalAs(UnmanagedType.LPUTF8Str)] string remoteComputerName);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void DisconnectInitiated();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool IsConnected();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void AcknowledgeError();

    /// <summary>
    /// Returns the raw number that StabilityModel casts to Stability.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetCurrentConnectionQuality();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool ValidateLicense([MarshalAs(UnmanagedType.LPUTF8Str)] string serialKey);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetLicensed();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetLicenseState(int state);

    #endregion

    #region Devices and processes

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetLocalDeviceCount([MarshalAs(UnmanagedType.U1)] bool input);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetRemoteDeviceCount([MarshalAs(UnmanagedType.U1)] bool input);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetLocalDeviceAtIndex(uint index, [MarshalAs(UnmanagedType.U1)] bool input, out EGACOutputDeviceInstance device);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetRemoteDeviceAtIndex(uint index, [MarshalAs(UnmanagedType.U1)] bool input, out EGACOutputDeviceInstance device);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetLocalSelectedDevice([MarshalAs(UnmanagedType.U1)] bool input, out EGACOutputDeviceInstance device);

    /// <summary>
    /// Unlike GetLocalSelectedDevice, the out struct comes before the input flag here. Arguments
    /// bind by position to the export, so the order must stay as declared.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetCurrentSelectedDeviceFromRemote(out EGACOutputDeviceInstance device, [MarshalAs(UnmanagedType.U1)] bool input);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetCurrentDefaultDevice([MarshalAs(UnmanagedType.U1)] bool remote, [MarshalAs(UnmanagedType.U1)] bool input, out EGACOutputDeviceInstance device);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetWaveCastVirtualOutput(out EGACOutputDeviceInstance device, [MarshalAs(UnmanagedType.U1)] bool remote);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool ChangeDevice(int ID, [MarshalAs(UnmanagedType.U1)] bool input);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetLocalProcessCount();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetRemoteProcessCount();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetLocalProcessAtIndex(uint index, out EGACProcessInstance process);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetRemoteProcessAtIndex(uint index, out EGACProcessInstance process);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern uint GetCurrentSelectedProcessID();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetProcess(uint processID);

    #endregion

    #region Settings and network adapters

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetAutoConnectSetting();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetAutoConnectSetting([MarshalAs(UnmanagedType.U1)] bool autoConnect);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetBufferLatency();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetBufferLatency(int value);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetNetworkAdapterCount();

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetNetworkAdapterAtIndex(uint index, out EGACNetworkAdapterInstance adapter);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool ChangeCurrentNetworkAdapter(ulong ID);

    #endregion

    #region Version, computer name and logging

    /// <summary>
    /// The engine owns the returned text, so it is copied here and never freed.
    /// </summary>
    public static string GetWaveCastVersion() => Marshal.PtrToStringUTF8(GetWaveCastVersionNative()) ?? string.Empty;

    /// <summary>
    /// Follows the same ownership rule as GetWaveCastVersion. PtrToStringUTF8 returns null for a
    /// null pointer, and ?? turns that into an empty name.
    /// </summary>
    public static string GetLocalComputerName() => Marshal.PtrToStringUTF8(GetLocalComputerNameNative()) ?? string.Empty;

    /// <summary>
    /// EntryPoint keeps the export's name while the C# method gets another one; otherwise it would
    /// clash with the public wrapper of the same name and no parameters.
    /// </summary>
    [DllImport(DllName, EntryPoint = "GetWaveCastVersion", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr GetWaveCastVersionNative();

    [DllImport(DllName, EntryPoint = "GetLocalComputerName", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr GetLocalComputerNameNative();

    /// <summary>
    /// The four log imports take the same three UTF-8 texts in the same order: message, method,
    /// then class name.
    /// </summary>
    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void LogDebugWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string message, [MarshalAs(UnmanagedType.LPUTF8Str)] string method, [MarshalAs(UnmanagedType.LPUTF8Str)] string className);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void LogInfoWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string message, [MarshalAs(UnmanagedType.LPUTF8Str)] string method, [MarshalAs(UnmanagedType.LPUTF8Str)] string className);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void LogWarningWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string message, [MarshalAs(UnmanagedType.LPUTF8Str)] string method, [MarshalAs(UnmanagedType.LPUTF8Str)] string className);

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    public static extern void LogErrorWithCaller([MarshalAs(UnmanagedType.LPUTF8Str)] string message, [MarshalAs(UnmanagedType.LPUTF8Str)] string method, [MarshalAs(UnmanagedType.LPUTF8Str)] string className);

    #endregion
}
