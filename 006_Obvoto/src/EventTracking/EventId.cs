/*
 * Gives a number to each kind of tracked event: device and OS changes, Stream Deck, application
 * shutdown and update, recording and preview, prompter, voice sync, performance milestones, usage
 * views and snapshots. Invalid is -1 and sits below all real IDs.
 */
namespace Obvoto.EventTracking;

public enum EventId
{
    Invalid = -1,
    DeviceConnected = 0,
    DeviceDisconnected = 1,
    VideoDeviceInitialized = 2,
    VideoDeviceStreamingStateChanged = 3,
    VideoDeviceInputFormatChanged = 4,
    VideoDeviceSignalStateChanged = 5,
    VideoDeviceSettingsFlashedToDevice = 6,
    AudioDeviceInitialized = 7,
    PrompterDeviceOnOffStateChanged = 8,
    SoundDeviceMuteStateChanged = 9,
    OSPermissionsChanged = 10,
    OSSleepStateChanged = 11,
    StreamDeckInterfaceStartedStopped = 12,
    StreamDeckCommunicationStartedOrLost = 13,
    ApplicationShutDown = 14,
    ApplicationUpdateStarted = 15,
    DeviceSelected = 16,
    VideoStartStopRecording = 17,
    VideoPreviewStartStopPause = 18,
    VideoPreviewDestinationChanged = 19,
    VideoPreviewFormatChanged = 20,
    VideoEffectStateChanged = 21,
    VideoSnapShotTaken = 22,
    PrompterModeChanged = 23,
    PrompterScrollModeChanged = 24,
    PrompterScrollStateChanged = 25,
    PrompterScriptChannelSelected = 26,
    PrompterScriptChannelAddedRemoved = 27,
    PrompterChatLogin = 28,
    VoiceSyncInstallationStateUpdate = 29,
    VoiceSyncStatusChanged = 30,
    VoiceSyncStatusMicrophoneSelected = 31,
    PerformanceVideoDeviceReady = 32,
    PerformancePrompterDeviceReady = 33,
    PerformanceUIReady = 34,
    PerformanceAppLogicInitialized = 35,
    UsageViewSelected = 36,
    WaveLinkSnapshot = 37,
    WaveCastSnapshot = 38,
    /// <summary>
    /// EventIdMax is one past the last real ID, 38. So it equals the count of IDs from 0 to 38 and
    /// can bound a loop or an array.
    /// </summary>
    EventIdMax = 39
}
