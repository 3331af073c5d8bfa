/*
 * Defines the shape of an audio device model: a left/right peak level record, a three-state
 * initialization status, and an interface whose callers run InitializeAsync, read the resulting
 * status, and follow StatusChanged and PeakVolumeChanged.
 */
using System;
using System.Threading.Tasks;
using Obvoto.EventTracking;
using Windows.Win32;
using Windows.Win32.System.Com;
using Windows.Win32.Devices.FunctionDiscovery;
using Windows.Win32.Media.Audio;
using Windows.Win32.Media.Audio.Endpoints;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.Variant;

namespace Obvoto.Studio.Models.AudioDevice;

internal record AudioVolumeData(float Left, float Right);

/// <summary>
/// Uninitalized is value 0, so a default status reads as not initialized.
/// </summary>
internal enum AudioDeviceStatus
{
  Uninitalized = 0,
  InitializationFailed = 1,
  Initialized = 2
}

internal interface IAudioDeviceModel
{
	AudioDeviceInfo Info { get; }
	DeviceConnection Connection { get; }
	AudioDeviceStatus Status { get; }
	event EventHandler<AudioDeviceStatus> StatusChanged;
	bool IsInitialized { get; }
  AudioVolumeData PeakVolume { get; }
	event EventHandler PeakVolumeChanged;
	bool IsMuted { get; set; }
	float Volume { get; set; }
	Task<AudioDeviceStatus> InitializeAsync();
	void Uninitialize();
}
