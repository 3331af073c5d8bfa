/*
 * Stands in for a Windows audio endpoint, so the app can show a device that is not plugged in. It
 * keeps the identity, type and settings it was built with. Every hardware query gets a fixed
 * answer: present, active, silent, with no sessions and no enhancements. Mute and volume are plain
 * stored values. Event subscriptions and refresh calls are accepted but do nothing, so callers
 * wired to the real model keep working and are never notified.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using DEVICE_STATE = Windows.Win32.Media.Audio.DEVICE_STATE;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// An <see cref="IMMAudioDeviceModel"/> that never touches the MMDevice API.
/// It carries real device settings, but reports no level and raises no events.
/// </summary>
internal sealed class PresentationFakeAudioDeviceModel : IMMAudioDeviceModel
{
    public PresentationFakeAudioDeviceModel(string endpointId, string name, string serialKey, AudioDeviceType deviceType, WaveDeviceType waveDeviceType)
    {
        EndpointId     = endpointId;
        Name           = name;
        SerialKey      = serialKey;
        DeviceType     = deviceType;
        WaveDeviceType = waveDeviceType;

        // The Wave Link id reuses the endpoint id as its Id, so the two always agree for this
        // fake.
        WaveLinkDeviceId = new WaveLinkDeviceId
        {
            Id   = endpointId,
            Guid = Guid.Empty,
        };

        // Settings are created once here from the Wave device type and never replaced, since the
        // property has no setter.
        DeviceSettings = waveDeviceType.CreateDeviceSettings();
    }

    public string EndpointId { get; }
    public string HardwareId => string.Empty;
    public string SerialKey { get; }
    public string DeviceSerial => SerialKey;
    public string ContainerId => string.Empty;
    public string InstancePath => string.Empty;
    public string StableId => string.Empty;
    public WaveLinkDeviceId WaveLinkDeviceId { get; }

    public string Name { get; private set; }

    public string FriendlyName => Name;

    /// <summary>
    /// Mute and volume only store what is set; nothing raises a change event when they change.
    /// </summary>
    public bool       Mute       { get; set; }
    public float      MasterVolume { get; set; } = 1.0f;
    public AudioLevel PeakValues  => AudioLevel.Zero;
    public bool       IsPresent => true;
    public bool       HasWindowsAudioEnhancements => false;

    public AudioDeviceType DeviceType    { get; }
    public WaveDeviceType WaveDeviceType { get; }
    public DEVICE_STATE DeviceState      => DEVICE_STATE.DEVICE_STATE_ACTIVE;

    public IDeviceSettingsModel DeviceSettings     { get; }
    public Task<DeviceInformation?> GetDeviceInformationAsync() => Task.FromResult<DeviceInformation?>(null);

    public IReadOnlyCollection<IAudioDeviceSession> Sessions => Array.Empty<IAudioDeviceSession>();

    /// <summary>
    /// Empty accessors discard every handler, so subscribing never fails and the handler never
    /// fires.
    /// </summary>
    event EventHandler<float> IMMAudioDeviceModel.VolumeChanged
    {
        add { }
        remove { }
    }

    public event EventHandler<bool> MuteChanged
    {
        add { }
        remove { }
    }

    event EventHandler IMMAudioDeviceModel.NameChanged
    {
        add { }
        remove { }
    }

    event EventHandler<string> IMMAudioDeviceModel.FriendlyNameChanged
    {
        add { }
        remove { }
    }

    event EventHandler IMMAudioDeviceModel.SessionsChanged
    {
        add { }
        remove { }
    }

    event EventHandler IMMAudioDeviceModel.StateChanged
    {
        add { }
        remove { }
    }

    event EventHandler IMMAudioDeviceModel.WindowsAudioEnhancementsChanged
    {
        add { }
        remove { }
    }

    /// <summary>
    /// Renaming changes Name, and FriendlyName along with it, but raises neither NameChanged nor
    /// FriendlyNameChanged.
    /// </summary>
    public void UpdateDeviceDescription(string newName) => Name = newName;

    /// <summary>
    /// There is no endpoint to re-read, so every refresh is a no-op.
    /// </summary>
    void IMMAudioDeviceModel.RefreshName()
    {
    }

    void IMMAudioDeviceModel.RefreshState()
    {
    }

    void IMMAudioDeviceModel.RefreshWindowsAudioEnhancements()
    {
    }

    void IMMAudioDeviceModel.RefreshSessionRegistration()
    {
    }

    public void Dispose()
    {
    }
}
