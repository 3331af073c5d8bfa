/*
 * Declares the enums that describe tracked events: where events go, which event happened, and what
 * kind of payload it carries. Each enum here uses -1 for Invalid, so its first real member is 0.
 */
using System.Collections.Concurrent;

namespace Obvoto.EventTracking;

/// <summary>
/// Enumerates the targets for  events
/// </summary>
public enum EET_SinkTarget
{
  Invalid = -1,
  FileLog,
  MParticle,
  DataMaster
}

/// <summary>
/// Enumerates event IDs  
/// </summary>
public enum EventId
{
  Invalid = -1,
  DeviceConnected,
  DeviceDisconnected,
  VideoDeviceInitialized,
  VideoDeviceStreamingStateChanged,
  VideoDeviceInputFormatChanged,
  VideoDeviceSignalStateChanged,
  VideoDeviceSettingsFlashedToDevice,
  AudioDeviceInitialized,
  PrompterDeviceOnOffStateChanged,
  SoundDeviceMuteStateChanged,
  OSPermissionsChanged,
  OSSleepStateChanged,
  StreamDeckInterfaceStartedStopped,
  StreamDeckCommunicationStartedOrLost,
  ApplicationShutDown,
  ApplicationUpdateStarted,
  DeviceSelected,
  VideoStartStopRecording,
  VideoPreviewStartStopPause,
  VideoPreviewDestinationChanged,
  VideoPreviewFormatChanged,
  VideoEffectStateChanged,
  VideoSnapShotTaken,
  PrompterModeChanged,
  PrompterScrollModeChanged,
  PrompterScrollStateChanged,
  PrompterScriptChannelSelected,
  PrompterScriptChannelAddedRemoved,
  VoiceSyncInstallationStateUpdate,
  VoiceSyncStatusChanged,
  VoiceSyncStatusMicrophoneSelected,
  PerformanceVideoDeviceReady,
  PerformancePrompterDeviceReady,
  PerformanceUIReady,
  PerformanceAppLogicInitialized,
  UsageViewSelected,
  WaveLinkSnapshot,
  WaveCastSnapshot,
  /// <summary>
  /// EventIdMax sits after the 38 real IDs, which run from DeviceConnected at 0 to WaveCastSnapshot
  /// at 37, so its value is 38 and it can size arrays indexed by EventId or bound loops over it.
  /// </summary>
  EventIdMax
}

/// <summary>
/// Enumerates data types used in the event structure
/// similar to USD. Uses much less memory than storing
/// strings of the data types  
/// </summary>
public enum EventDataType
{
  /// <summary>
  /// Invalid is -1, so PerformanceData is 0 and WaveCastSnapshotData is 18; reordering members
  /// changes every later numeric value.
  /// </summary>
  Invalid = -1,
  PerformanceData,
  EnumInt,
  PrompterMode,
  PrompterScrollMode,
  FormatString,
  PreviewRenderTarget,
  StartStopPaused,
  ScriptChannelInfo,
  VideoFormat,
  FormatInfo,
  RecordingInfo,
  AdditionalDeviceInfo,
  AdditionalRecordingInfo,
  AdditionalAudioDeviceInfo,
  DSPSettingsList,
  AudioInputsList,
  AudioOutputsList,
  WaveLinkSnapshotData,
  WaveCastSnapshotData
}
