/*
 * Defines the contract for a streaming engine, made of calls that configure and drive it plus
 * events that report state, connection, licence and peer messages back to the app. Implementations
 * are set up and released through the inherited initialization and disposal interfaces. Local
 * mixer data goes out as JSON strings through the broadcast and remote-control setters. Data from
 * a peer comes back as raw JSON inside the message event records, each tagged with the sender's
 * name, so parsing stays with the caller.
 */
using System;
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

public interface IWaveCastEngine : IInitializable, IDisposable
{
    // Engine events
    event EventHandler<WaveCastApplicationState> StateChanged;
    event EventHandler<WaveCastStability> StabilityChanged;
    /// <summary>
    /// This event carries no payload, so a subscriber must call GetNetworkAdapters to see the new
    /// list.
    /// </summary>
    event EventHandler NetworkAdaptersChanged;
    /// <summary>
    /// The ulong payload is the same adapter id type that ChangeNetworkAdapter takes and
    /// GetCurrentNetworkAdapterId returns.
    /// </summary>
    event EventHandler<ulong> CurrentNetworkAdapterChanged;
    event EventHandler<WaveCastLicenseState> LicenseStateChanged;
    event EventHandler<WaveCastMessageId> RawMessageReceived;
    event EventHandler<PeerValidationResult> PeerValidationCompleted;
    event EventHandler<ConnectionStatusResult> ConnectionStatusUpdated;
    event EventHandler<PingStatistic> LatencyUpdated;
    event EventHandler<WaveCastAppError> ErrorReported;
    /// <summary>
    /// ErrorReported carries a full WaveCastAppError, but this event carries only the
    /// WaveCastErrorCode, so matching a clear to an earlier report has to go by the code.
    /// </summary>
    event EventHandler<WaveCastErrorCode> ErrorCleared;

    // Message events
    event EventHandler<MixerConfigReceivedArgs> MixerConfigReceived;
    event EventHandler<AvailableProcessesReceivedArgs> AvailableProcessesReceived;
    event EventHandler<AvailableInputDevicesReceivedArgs> AvailableInputDevicesReceived;
    event EventHandler<LevelMeterReceivedArgs> LevelMeterReceived;
    event EventHandler<MixerRemoteControlReceivedArgs> MixerRemoteControlReceived;
    event EventHandler<MixerRemoteCommandReceivedArgs> MixerRemoteCommandReceived;
    event EventHandler<int> BufferLatencyReceived;
    /// <summary>
    /// The payload is a named tuple, so handlers read e.ComputerName and e.DisplayName; the
    /// computer name is the same key that GetPeerDisplayName takes.
    /// </summary>
    event EventHandler<(string ComputerName, string DisplayName)> PeerDisplayNameChanged;

    // System
    string GetVersion();
    string GetLocalComputerName();
    bool IsConnected();
    WaveCastStability GetCurrentConnectionQuality();

    // Connection
    bool Connect(string remoteComputerName);
    void Disconnect();

    // Peer validation & device roster
    IReadOnlyList<PeerValidationResult> GetValidatedPeers();
    /// <summary>
    /// One bool chooses between the two device lists instead of a method per direction;
    /// ChangeDevice takes the same flag together with a DeviceId from DeviceInfo.
    /// </summary>
    IReadOnlyList<DeviceInfo> GetLocalDevices(bool input);
    IReadOnlyList<DeviceInfo> GetRemoteDevices(bool input);
    bool ChangeDevice(int deviceId, bool input);

    // Network adapters
    IReadOnlyList<NetworkAdapterInfo> GetNetworkAdapters();
    bool ChangeNetworkAdapter(ulong adapterId);
    ulong GetCurrentNetworkAdapterId();

    // Engine config
    int CurrentBufferLatency { get; }
    int CurrentDiscoveryPort { get; }
    string CurrentDisplayName { get; }
    void SetBufferLatency(int value);
    void SetDiscoveryPort(int port);
    void SetLocalDisplayName(string name);
    string GetPeerDisplayName(string computerName);
    /// <summary>
    /// Peer lists go in as a JSON string but come back as string lists, so a caller that edits a
    /// list must serialize it again before setting it.
    /// </summary>
    void SetAutoConnectPeers(string peersJson);
    IReadOnlyList<string> GetAutoConnectPeers();
    void SetTrustedPeers(string peersJson);
    IReadOnlyList<string> GetTrustedPeers();
    void SetDeniedPeers(string deniedPeersJson);
    IReadOnlyList<string> GetDeniedPeers();
    /// <summary>
    /// Per-peer calls are keyed by computer name, the same string that appears as RemoteName in
    /// PeerValidationResult and ConnectionStatusResult.
    /// </summary>
    void SetPeerTrustLevel(string computerName, WaveCastPeerTrustAction action);
    void RemovePeer(string computerName);
    void ClearValidatedPeer(string computerName);
    void AcknowledgeNonRecommendedAdapter();
    void AnswerConnectionApproval(string remoteName, bool accepted);

    // Licensing
    bool ValidateLicense(string serialKey);
    bool GetLicensed();
    WaveCastLicenseState GetLicenseState();

    // Mixer broadcast
    void SetLocalMixerConfig(string configJson);
    void SetLocalAvailableProcesses(string processesJson);
    void SetLocalAvailableInputDevices(string inputDevicesJson);
    void SetLocalLevelMeters(string levelMeterJson);

    // Mixer remote control
    void PushRemoteMixerControl(string configJson);
    void PushRemoteCommand(string commandJson);

    // Stream management
    bool AddWaveCastSendStream(string streamKey, string captureEndpointId);
    bool RemoveWaveCastSendStream(string streamKey);
    bool AddWaveCastReceiveStream(string streamKey, string renderEndpointId);
    bool RemoveWaveCastReceiveStream(string streamKey);

    // Diagnostics & error recovery
    string RunNetworkDiagnostics();
    void AcknowledgeError();

    // Lifecycle control
    void StartStateMachine(bool wifiGranted);
    void SetPermissionsGranted(bool wifiGranted);
    void TriggerRestart(bool wifiGranted);

    // Nested types
    public record DeviceInfo(int DeviceId, string FriendlyName, int WaveLinkChannelId, int DeviceType);

    public record NetworkAdapterInfo(
        ulong Id, string AdapterName, string NetworkName,
        int AdapterVisibility, int AdapterType);

    public record PeerValidationResult(
        string RemoteName, string RemoteDisplayName,
        WaveCastPeerValidationStatus Status,
        string LocalVersion, string RemoteVersion, bool IsLocalOutdated);

    public record ConnectionStatusResult(
        string RemoteName, WaveCastConnectionStatus Status, string Message, bool Success);

    /// <summary>
    /// The two averages are strings rather than numbers, so any comparison or arithmetic on them
    /// needs parsing first.
    /// </summary>
    public record PingStatistic(string AverageRTT, string AverageOneWay, int HealthStatus);

    // Message event args (raw JSON)
    public record MixerConfigReceivedArgs(string SenderName, string ConfigJson);
    public record AvailableProcessesReceivedArgs(string SenderName, string ProcessesJson);
    public record AvailableInputDevicesReceivedArgs(string SenderName, string InputDevicesJson);
    public record LevelMeterReceivedArgs(string SenderName, string LevelMeterJson);
    public record MixerRemoteControlReceivedArgs(string SenderName, string ConfigJson);
    public record MixerRemoteCommandReceivedArgs(string SenderName, string CommandJson);
}
