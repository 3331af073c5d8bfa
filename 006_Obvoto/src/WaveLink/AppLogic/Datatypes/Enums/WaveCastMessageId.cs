/*
 * Gives wire numbers from 1 to 40, with no gaps. They are grouped as local and remote output
 * device, input device and process changes, mode, state and stability, licensing and peer
 * validation, sleep, network adapters, connection status and latency, errors, mixer data, buffer
 * latency and display names.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Identifiers for unsolicited messages pushed from WaveCast to Wave Link. Values must stay stable because they are part of the wire format.
/// </summary>
public enum WaveCastMessageId
{
    /// <summary>
    /// No member is 0, so a default-valued id matches no message.
    /// </summary>
    OutputDeviceAddedLocal = 1,
    OutputDeviceRemovedLocal = 2,

    OutputDeviceAddedRemote = 3,
    OutputDeviceRemovedRemote = 4,
    OutputDefaultDeviceChangedLocal = 5,
    OutputDefaultDeviceChangedRemote = 6,
    OutputDeviceSetFromRemote = 7,

    InputDeviceAddedLocal = 8,
    InputDeviceRemovedLocal = 9,

    InputDeviceAddedRemote = 10,
    InputDeviceRemovedRemote = 11,

    InputDefaultDeviceChangedLocal = 12,
    InputDefaultDeviceChangedRemote = 13,

    InputDeviceSetFromRemote = 14,

    ProcessAddedLocal = 15,
    ProcessRemovedLocal = 16,

    ProcessAddedRemote = 17,
    ProcessRemovedRemote = 18,

    ProcessSetFromRemote = 19,

    ModeChange = 20,
    StateChanged = 21,
    StabilityChanged = 22,

    LicenseStateChanged = 23,

    PeerValidationComplete = 24,
    RemoteLicensingFlowUpdate = 25,

    /// <summary>
    /// This member has no explicit value, so it takes 25 + 1 = 26. That fills the gap before
    /// NetworkAdapterListChanged at 27.
    /// </summary>
    SleepStateHandled,

    NetworkAdapterListChanged = 27,
    ConnectionStatusUpdate = 28,
    LatencyUpdated = 29,

    ErrorReported = 30,
    ErrorCleared = 31,

    MixerConfigReceived = 32,
    AvailableProcessesReceived = 33,

    AvailableInputDevicesReceived = 34,
    LevelMetersReceived = 35,
    MixerRemoteControlReceived = 36,
    MixerRemoteCommandReceived = 37,

    BufferLatencyReceived = 38,

    RemoteDisplayNameChanged = 39,

    CurrentNetworkAdapterChanged = 40
}
