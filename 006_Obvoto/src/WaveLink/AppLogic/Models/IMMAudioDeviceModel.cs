/*
 * Defines the contract for one audio endpoint device: its identifiers, names, volume and mute,
 * peak levels, state, per-app sessions and change events. Internal Refresh methods re-read name,
 * state, enhancements and session registration, and the matching events report changes. The
 * default ToDeviceSettings method copies only identity fields (id, name, serial key, type,
 * container, WaveLink id, instance path, stable id) into a settings record, leaving out volume and
 * mute. The extension class sorts AudioDeviceType values into direction and hardware groups.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.UI.Xaml;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using static Windows.Win32.UI.Shell.PropertiesSystem.PROPERTYKEY;
using DEVICE_STATE = Windows.Win32.Media.Audio.DEVICE_STATE;

namespace Obvoto.WaveLink.AppLogic.Models;

public interface IMMAudioDeviceModel : IDisposable
{
  // Windows.Media.Devices.MediaDevice Information
  string EndpointId { get; }
  string HardwareId { get; }
  string SerialKey { get; }   // Device Serial Key (SK), as defined by the manufacturer.
  string DeviceSerial { get; }   // Device Serial Number DSN.
  string ContainerId { get; }
  string InstancePath { get; }
  string StableId { get; }

  // Location Information
  WaveLinkDeviceId WaveLinkDeviceId { get; }

  // Description
  string Name { get; }                        // like Speaker
  string FriendlyName { get; }                // like Manufacturer / Speaker

  // Volume Information
  float MasterVolume { get; set; }
  bool Mute { get; set; }

  // Peak Value
  AudioLevel PeakValues { get; }

  // Device Settings
  bool IsPresent { get; }
  bool HasWindowsAudioEnhancements { get; }
  AudioDeviceType DeviceType { get; }
  WaveDeviceType WaveDeviceType { get; }
  /// <summary>
  /// Internal, so only code inside this assembly can read the raw device state; IsPresent is the
  /// public view of presence.
  /// </summary>
  internal DEVICE_STATE DeviceState { get; }
  IDeviceSettingsModel DeviceSettings { get; }

  // Sessions
  IReadOnlyCollection<IAudioDeviceSession> Sessions { get; }

  // Async Methods, which could gather further Information
  Task<DeviceInformation> GetDeviceInformationAsync();

  // Events
  internal event EventHandler<float> VolumeChanged;
  /// <summary>
  /// Raised with the new value, so handlers need not read the property back.
  /// </summary>
  event EventHandler<bool> MuteChanged;
  event EventHandler NameChanged;
  event EventHandler<string> FriendlyNameChanged;
  event EventHandler SessionsChanged;
  event EventHandler StateChanged;
  event EventHandler WindowsAudioEnhancementsChanged;

  // Change
  void UpdateDeviceDescription(string newName);

  // Refresh
  internal void RefreshName();
  /// <summary>
  /// Each internal Refresh method pairs with an event above, such as RefreshState with
  /// StateChanged.
  /// </summary>
  internal void RefreshState();
  internal void RefreshWindowsAudioEnhancements();
  internal void RefreshSessionRegistration();

  // Device Settings
  public AppLogic.Settings.DeviceSettings ToDeviceSettings() => new()
  {
    DeviceId = EndpointId,
    DeviceName = Name,
    DeviceSerialKey = SerialKey,
    DeviceType = DeviceType,
    ContainerId = ContainerId,
    WaveLinkDeviceId = WaveLinkDeviceId.Id,
    InstancePath = InstancePath,
    StableId = StableId
  };
}

/// <summary>
/// Wave-side direction and Windows-side direction differ for software and mic pipeline types, so
/// callers must pick the right family of checks.
/// </summary>
public static class AudioDeviceTypeExtensions
{
  public static bool IsHardwareOutputDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.WaveHardwareOutputDevice
    or AudioDeviceType.HardwareOutputDevice;

  public static bool IsHardwareInputDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.WaveHardwareInputDevice
    or AudioDeviceType.HardwareInputDevice;

  /// <summary>
  /// The mic pipeline type counts as an input on the Wave side, next to the software and both
  /// hardware input types.
  /// </summary>
  public static bool IsInputDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.WaveSoftwareInputDevice
    or AudioDeviceType.WaveHardwareInputDevice
    or AudioDeviceType.HardwareInputDevice
    or AudioDeviceType.WaveMicPipelineDevice;

  public static bool IsOutputDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.WaveSoftwareOutputDevice
    or AudioDeviceType.WaveHardwareOutputDevice
    or AudioDeviceType.HardwareOutputDevice;

  /// <summary>
  /// Only the two plain hardware types match, so a Wave hardware device is a hardware device but
  /// not an external one.
  /// </summary>
  public static bool IsExternalHardwareDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.HardwareInputDevice
    or AudioDeviceType.HardwareOutputDevice;

  /// <summary>
  /// Software types appear reversed here: WaveSoftwareOutputDevice gives IsOutputDevice true but
  /// IsWindowsInputDevice true and IsWindowsOutputDevice false.
  /// </summary>
  public static bool IsWindowsInputDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.WaveHardwareInputDevice
    or AudioDeviceType.HardwareInputDevice
    or AudioDeviceType.WaveSoftwareOutputDevice;

  /// <summary>
  /// WaveSoftwareInputDevice and WaveMicPipelineDevice are inputs for Wave but outputs for Windows,
  /// while hardware types keep the same direction on both sides.
  /// </summary>
  public static bool IsWindowsOutputDevice(this AudioDeviceType deviceType) => deviceType
    is AudioDeviceType.WaveHardwareOutputDevice
    or AudioDeviceType.HardwareOutputDevice
    or AudioDeviceType.WaveSoftwareInputDevice
    or AudioDeviceType.WaveMicPipelineDevice;
}
