/*
 * Models one Wave XLR Pro output endpoint for the audio device layer, with its identity, volume,
 * mute and level meters. Reads go straight to the audio engine's software mixer and cache the last
 * good volume and mute, so a missing mixer handle still yields a value. Writes are not applied
 * here. The setters raise SettingWriteRequested with the device setting parameter the constructor
 * picked from the endpoint id, and a subscriber must carry out the write. Firmware updates come
 * back through OnFirmwareOutputSettingChanged and CoreAudio notifications through OnNotify, and
 * both re-raise VolumeChanged and MuteChanged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;
using Windows.Media.Devices;
using Windows.Win32.Media.Audio;
using Obvoto.WaveLink.AppLogic.Utility;

namespace Obvoto.WaveLink.AppLogic.Models;

/// <summary>
/// Represents an audio output endpoint of a connected Wave XLR Pro.
/// Handles device properties and manages volume and mute settings.
/// </summary>
internal sealed class MMWaveXlrProOutputDeviceModel : IMMAudioDeviceModel, IDisposable
{
    private const int MaxCountLevelMeters = 2;
    private readonly ILogger<MMWaveXlrProOutputDeviceModel> _log;
    private readonly IAudioEngine _audioEngine;
    private bool _isDisposed;

    /// <summary>
    /// Mixer keys for the left and right output meters, built once in the constructor and reused by
    /// every peak read.
    /// </summary>
    private readonly string _hardwareOutputLevelMeterLeftCall;
    private readonly string _hardwareOutputLevelMeterRightCall;

    /// <summary>
    /// Last mute value read from the mixer; it is false until the first successful read and is
    /// returned when the mixer handle is missing.
    /// </summary>
    private bool _lastKnownMute;

    /// <summary>
    /// Null when the constructor does not recognize the endpoint id; the setters then only log a
    /// warning.
    /// </summary>
    internal readonly DeviceSettingParameter<float>? VolumeParameter;
    internal readonly DeviceSettingParameter<bool>? MuteParameter;

    /// <summary>
    /// Used as a concurrent set: each session is stored as its own key, and Sessions exposes the
    /// values.
    /// </summary>
    private readonly ConcurrentDictionary<IAudioDeviceSession, IAudioDeviceSession> _sessions = new();
    /// <summary>
    /// Starts at full scale, so a volume read that fails before any successful mixer read returns
    /// 1.0.
    /// </summary>
    private float _lastKnownVolume = 1.0f;

    /// <inheritdoc cref="IAudioDeviceModel.DeviceType"/>
    public AudioDeviceType DeviceType { get; init; }

    public event EventHandler<float>? VolumeChanged;
    public event EventHandler<bool>? MuteChanged;
    public event EventHandler? NameChanged;

    /// <inheritdoc />
    event EventHandler<string>? IMMAudioDeviceModel.FriendlyNameChanged
    {
        // The add and remove accessors discard the handler, so subscribers to FriendlyNameChanged
        // are never called.
        add { }
        remove { }
    }

    public event EventHandler? SessionsChanged;
    public event EventHandler? StateChanged;

    /// <inheritdoc />
    event EventHandler? IMMAudioDeviceModel.WindowsAudioEnhancementsChanged
    {
        // Handlers are dropped here too, consistent with HasWindowsAudioEnhancements always being
        // false.
        add { }
        remove { }
    }

    /// <summary>
    /// Carries every volume and mute write as a parameter/value pair; with no subscriber the write
    /// is silently dropped, and nothing here updates the cached values.
    /// </summary>
    internal event EventHandler<(DeviceSettingParameter Parameter, object Value)>? SettingWriteRequested;

    /// <inheritdoc />
    public string EndpointId { get; init; }
    /// <inheritdoc />
    public string HardwareId { get; init; }
    /// <inheritdoc />
    public string Name { get; private set; }
    /// <inheritdoc />
    public string FriendlyName { get; init; }
    /// <inheritdoc />
    public string ContainerId { get; init; }

    /// <summary>
    /// The instance path for device identification in audio sessions.
    /// Always empty for this device.
    /// </summary>
    public string InstancePath => string.Empty;
    /// <inheritdoc />
    public string StableId => string.Empty;
    /// <inheritdoc />
    public string SerialKey { get; init; }
    /// <inheritdoc />
    public string DeviceSerial { get; init; }
    /// <inheritdoc />
    public WaveLinkDeviceId WaveLinkDeviceId { get; }
    /// <inheritdoc />
    public float MasterVolume { get => GetMasterVolume(); set => SetMasterVolume(value); }
    /// <inheritdoc />
    public bool Mute { get => GetMute(); set => SetMute(value); }
    /// <inheritdoc />
    public AudioLevel PeakValues => GetPeakValues();
    /// <inheritdoc />
    public bool IsPresent => DeviceState == DEVICE_STATE.DEVICE_STATE_ACTIVE;
    /// <inheritdoc />
    public bool HasWindowsAudioEnhancements => false;
    /// <inheritdoc cref="IAudioDeviceModel.WaveDeviceType" />
    public WaveDeviceType WaveDeviceType { get; init; }
    /// <inheritdoc />
    public IDeviceSettingsModel DeviceSettings { get; private set; }

    /// <inheritdoc />
    public IReadOnlyCollection<IAudioDeviceSession> Sessions => _sessions.AsReadOnly().Values;
    /// <inheritdoc />
    public DEVICE_STATE DeviceState => DEVICE_STATE.DEVICE_STATE_ACTIVE;

    /// <summary>
    /// Identity is assigned first because WaveLinkDeviceId needs hardwareId and SerialKey, and the
    /// meter keys need WaveLinkDeviceId; the endpoint id then selects which output's volume and
    /// mute parameters this instance controls.
    /// </summary>
    internal MMWaveXlrProOutputDeviceModel(string endpointId,
                                           string hardwareId,
                                           string name,
                                           string friendlyName,
                                           string serial,
                                           string containerId,
                                           string deviceSerial,
                                           IAudioEngine audioEngine,
                                           ILogger<MMWaveXlrProOutputDeviceModel> log)
    {
        EndpointId = endpointId;
        HardwareId = hardwareId;
        Name = name;
        FriendlyName = friendlyName;
        ContainerId = containerId;
        SerialKey = serial;
        DeviceSerial = deviceSerial;
        DeviceType = AudioDeviceType.WaveHardwareOutputDevice;
        WaveDeviceType = WaveDeviceType.WaveXLRPro;
        _audioEngine = audioEngine;
        _log = log;
        DeviceSettings = WaveDeviceType.WaveXLRPro.CreateDeviceSettings();
        WaveLinkDeviceId = WaveLinkDeviceId.New(hardwareId, SerialKey, DeviceType);

        _hardwareOutputLevelMeterLeftCall = AudioEngineCall.GetOutputLevelMeter(WaveLinkDeviceId, AudioMixUtility.Channel.Left);
        _hardwareOutputLevelMeterRightCall = AudioEngineCall.GetOutputLevelMeter(WaveLinkDeviceId, AudioMixUtility.Channel.Right);

        // Maps the output endpoint GUID to its volume and mute parameters.
        (VolumeParameter, MuteParameter) = endpointId switch
        {
            "7e4f0be5-69bd-4b12-8b6d-0fca5334293d" => (DeviceSettingParameters.Output.OutputVolumeHeadphone1, DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1),
            "913c9c05-82cf-484c-91ab-bb0cb652323c" => (DeviceSettingParameters.Output.OutputVolumeHeadphone2, DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2),
            "591e2c93-8463-42f4-be4f-c3d5d800f9d8" => (DeviceSettingParameters.Output.OutputVolumeLineOut, DeviceSettingParameters.Output.IsOutputMuteOnLineOut),
            "aab93e3d-4b95-4523-a473-8e8667f86c52" => (DeviceSettingParameters.Output.OutputVolumeUSBOut, DeviceSettingParameters.Output.IsOutputMuteOnUSBOut),
            _ => ((DeviceSettingParameter<float>?)null, (DeviceSettingParameter<bool>?)null),
        };
    }

    /// <inheritdoc />
    public void UpdateDeviceDescription(string newName)
    {
        // Only stores the stripped name; NameChanged is raised separately by RefreshName.
        Name = VirtualAudioEndpointNaming.StripAdapterSuffix(newName);
    }

    /// <inheritdoc />
    public async Task<DeviceInformation> GetDeviceInformationAsync()
    {
        // Enumerates all audio render devices on each call, then picks the first whose Id contains
        // EndpointId as a substring; returns null when none matches.
        var allDeviceInfos = await DeviceInformation.FindAllAsync(MediaDevice.GetAudioRenderSelector());
        var deviceInfo = allDeviceInfos.FirstOrDefault(info => info.Id.Contains(EndpointId));

        return deviceInfo;
    }

    private void SetMasterVolume(float volume)
    {
        // Without a mapped parameter there is nothing to write to, so the request ends after a
        // warning.
        if (VolumeParameter is null)
        {
            _log.LogWarning("No volume parameter mapped for output endpoint '{EndpointId}'", EndpointId);
            return;
        }

        // The cached volume is not touched here; the next MasterVolume read still asks the mixer.
        SettingWriteRequested?.Invoke(this, (VolumeParameter, volume));
    }

    private float GetMasterVolume()
    {
        try
        {
            var volumeCall = AudioEngineCall.GetOrSetOutputVolume(WaveLinkDeviceId);
            // Refreshes the cache on each successful read so the catch below can fall back to it.
            _lastKnownVolume = _audioEngine.GetSoftwareMixerFloatValueForKey(volumeCall, true);
            return _lastKnownVolume;
        }
        catch (Datatypes.Exceptions.AudioEngineExceptions.DeviceHandleDoesNotExistException)
        {
            // A missing mixer handle is logged at debug level only and answered with the cached
            // value, which is 1.0 before any successful read.
            _log.LogDebug("GetMasterVolume: software mixer handle unavailable for output '{EndpointId}', returning last known value {Volume}", EndpointId, _lastKnownVolume);
            return _lastKnownVolume;
        }
    }

    private void SetMute(bool isMuted)
    {
        if (MuteParameter is null)
        {
            _log.LogWarning("No mute parameter mapped for output endpoint '{EndpointId}'", EndpointId);
            return;
        }

        // Like SetMasterVolume, this only requests the write; the mute cache is refreshed by the
        // next GetMute.
        SettingWriteRequested?.Invoke(this, (MuteParameter, isMuted));
    }

    private bool GetMute()
    {
        try
        {
            var muteCall = AudioEngineCall.GetOrSetOutputMute(WaveLinkDeviceId);
            _lastKnownMute = _audioEngine.GetSoftwareMixerBoolValueForKey(muteCall);
            return _lastKnownMute;
        }
        catch (Datatypes.Exceptions.AudioEngineExceptions.DeviceHandleDoesNotExistException)
        {
            // Falls back to the cached mute, which is false if no read has ever succeeded.
            _log.LogDebug("GetMute: software mixer handle unavailable for output '{EndpointId}', returning last known value {Mute}", EndpointId, _lastKnownMute);
            return _lastKnownMute;
        }
    }

    private AudioLevel GetPeakValues()
    {
        try
        {
            // Reading Mute queries the mixer, and GetMute handles a missing handle itself, so a
            // muted output reports zero without touching the meters.
            if (Mute)
            {
                return AudioLevel.Zero;
            }

            var leftLevelMeterValue = _audioEngine.GetSoftwareMixerFloatValueForKey(_hardwareOutputLevelMeterLeftCall, false);
            var rightLevelMeterValue = _audioEngine.GetSoftwareMixerFloatValueForKey(_hardwareOutputLevelMeterRightCall, false);

            // Each channel is mapped from the mixer's range separately into the AudioLevel.
            return new AudioLevel(AudioMixUtility.MapFromMixerRange(leftLevelMeterValue),
                                  AudioMixUtility.MapFromMixerRange(rightLevelMeterValue));
        }

        // This exception is thrown repeatedly while the handle is unavailable.
        catch (Datatypes.Exceptions.AudioEngineExceptions.DeviceHandleDoesNotExistException)
        {
            // A missing handle is treated as silence: both channels read as zero rather than a
            // stale level.
            return AudioLevel.Zero;
        }
    }

    public unsafe void OnNotify(AUDIO_VOLUME_NOTIFICATION_DATA* pNotify)
    {
        // Each notification raises both events, volume first, whether or not either value changed.
        VolumeChanged?.Invoke(this, pNotify->fMasterVolume);
        MuteChanged?.Invoke(this, pNotify->bMuted);
    }

    /// <summary>
    /// Called when a firmware output setting (volume or mute) has been updated remotely.
    /// Fires the corresponding CoreAudio notification without writing back to the device.
    /// </summary>
    internal void OnFirmwareOutputSettingChanged(DeviceSettingParameter parameter)
    {
        // Parameters are matched by Name; volume is checked first and returns early, so at most
        // one event fires per call.
        if (VolumeParameter is not null && parameter.Name == VolumeParameter.Name)
        {
            // The event carries a fresh mixer read through MasterVolume, not a value taken from
            // the parameter.
            VolumeChanged?.Invoke(this, MasterVolume);
            return;
        }

        if (MuteParameter is not null && parameter.Name == MuteParameter.Name)
        {
            MuteChanged?.Invoke(this, Mute);
        }
    }

    public void OnSessionCreated(IAudioSessionControl newSession)
    {
        // Only raises SessionsChanged; the session object is not added to _sessions here.
        SessionsChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        // Repeat calls return early; disposal only sets the flag.
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
    }

    void IMMAudioDeviceModel.RefreshName()
    {
        NameChanged?.Invoke(this, EventArgs.Empty);
        _log.LogDebug(
            "Refreshed windows device name of Wave XLR Pro output device '{DeviceId}' to {DeviceName}",
            EndpointId, Name);
    }

    void IMMAudioDeviceModel.RefreshState()
    {
        // DeviceState is fixed at active, so this log always reports the active state.
        StateChanged?.Invoke(this, new());
        _log.LogInformation(
            "Device state of Wave XLR Pro output device '{DeviceId}' changed to {DeviceState}",
            EndpointId, DeviceState);
    }

    /// <summary>
    /// Both refreshes are no-ops for this device.
    /// </summary>
    void IMMAudioDeviceModel.RefreshWindowsAudioEnhancements() { }
    void IMMAudioDeviceModel.RefreshSessionRegistration() { }
}
