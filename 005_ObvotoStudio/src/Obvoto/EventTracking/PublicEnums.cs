/*
 * Shared enums for device kinds, connection types, and UI and recording options; most reserve -1
 * for Invalid, with two exceptions noted below.
 */
namespace Obvoto.EventTracking;

public enum AudioDeviceType
{
  Invalid = -1,
  Unknown = 0,
  Input = 1,
  Output = 2,
  /// <summary>
  /// InputOutput is 3, the sum of Input 1 and Output 2.
  /// </summary>
  InputOutput = 3
}
public enum ColorTheme
{
  Invalid = -1,
  NoTheme = 0,
  Light = 1,
  Dark = 2,
  System = 3
}
public enum DeviceConnection
{
  Invalid = -1,
  BuiltIn = 0,
  USB = 1,
  Bluetooth = 2,
  BluetoothLE = 3,
  HDMI = 4,
  DisplayPort = 5,
  Thunderbolt = 6,
  AirPlay = 7,
  Aggregate = 8,
  AutoAggregate = 9,
  Virtual = 10,
  PCI = 11,
  FireWire = 12,
  AVB = 13,
  ContinuityCaptureWired = 14,
  ContinuityCaptureWireless = 15,
  Unknown = 16
}
public enum DeviceType
{
  Invalid = -1,
  Camera,
  CaptureDevice,
  Prompter,
  Microphone,
  AudioMixDevice,
  AudioOutputDevice,
}
public enum FileNumbering
{
  Invalid = -1,
  DateAndTime,
  IncreasedNumbers
}
public enum PreviewRenderTarget
{
  /// <summary>
  /// Invalid is 0 here rather than -1, so default(PreviewRenderTarget) is Invalid and Primary is 1.
  /// </summary>
  Invalid = 0,
  Primary,
  Secondary,
}
public enum PrompterMode
{
  Invalid = -1,
  Text,
  Chat,
  Display,
}
public enum PrompterScrollMode
{
  Invalid = -1,
  Constant,
  VoiceSync
}
public enum RecordingQuality
{
  Invalid = -1,
  Low,
  Medium,
  High
}
public enum ReleaseChannel
{
  Invalid = -1,
  Testing,
  Alpha,
  Beta,
  Stable
}
public enum StartStopPausedState
{
  /// <summary>
  /// No Invalid member: Started is 0 and therefore the default value.
  /// </summary>
  Started,
  Stopped,
  Paused,
  Running
}
public enum WaveCastNetworkType
{
  Invalid = -1,
  Ethernet = 0,
  WiFi = 1,
  Loopback = 2,
  Virtual = 3,
  Other = 4,
}
