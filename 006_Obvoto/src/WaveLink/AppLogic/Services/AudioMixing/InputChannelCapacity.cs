/*
 * Answers whether another input channel or output mix may be added. It reads the pool limits from
 * the audio mixer and the current devices from the device manager. A connected DFU device blocks
 * both answers; that state is read once at construction and then updated from the support
 * service's event. Four subscribed events (mix collection changes other than updates, device
 * changes, hardware mixing changes and DFU changes) each re-raise Changed so listeners query
 * again, and no answer is cached between queries. Dispose removes all four handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// App-logic answer to "can I add another input channel right now?" and "can I add another mix?". Reacts to audio
/// mix changes, audio device changes, hardware mixing changes and firmware-update device connection changes.
/// </summary>
internal sealed class InputChannelCapacity : IInputChannelCapacity, IDisposable
{
    private readonly IAudioMixer _audioMixer;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IHardwareMixingObserverService _hardwareMixingObserver;
    private readonly IDeviceSupportService _deviceSupportService;
    /// <summary>
    /// Volatile so a write from the DFU event handler is seen by later reads on any thread.
    /// </summary>
    private volatile bool _isDfuDeviceConnected;

    public event EventHandler? Changed;

    public InputChannelCapacity(
        IAudioMixer audioMixer,
        IAudioDeviceManager audioDeviceManager,
        IHardwareMixingObserverService hardwareMixingObserver,
        IDeviceSupportService deviceSupportService)
    {
        _audioMixer = audioMixer;
        _audioDeviceManager = audioDeviceManager;
        _hardwareMixingObserver = hardwareMixingObserver;
        _deviceSupportService = deviceSupportService;
        // Seeded here so the answers are correct before the first DFU event arrives.
        _isDfuDeviceConnected = deviceSupportService.IsDFUDeviceConnected();

        _audioMixer.AudioMixChanged += OnAudioMixChanged;
        _audioDeviceManager.AudioDeviceChange += OnAudioDeviceChange;
        _hardwareMixingObserver.HardwareMixingStateChanged += OnHardwareMixingStateChanged;
        _deviceSupportService.DfuDeviceConnectionChanged += OnDfuDeviceConnectionChanged;
    }

    /// <summary>
    /// Room for any one of the three channel kinds is enough, but a DFU device overrides all of
    /// them.
    /// </summary>
    public bool CanAddInputChannel => !_isDfuDeviceConnected &&
        (CanAddSoftwareChannel || CanAddExternalHardwareInput || CanAddWaveHardwareInput);

    public bool CanAddSoftwareChannel => _audioMixer.CanAddSoftwarePoolInput;

    public bool CanAddExternalHardwareInput => _audioMixer.CanAddExternalHardwareInput;

    /// <summary>
    /// Pool room alone is not enough: at least one addable device must be a Wave device. The
    /// addable list already accounts for presence, hidden inputs and external capacity.
    /// </summary>
    public bool CanAddWaveHardwareInput =>
        _audioMixer.CanAddWaveHardwarePoolInput &&
        GetAddableHardwareInputs().Any(device => device.WaveDeviceType != WaveDeviceType.NoWaveDevice);

    /// <summary>
    /// Adding is allowed while fewer mixes exist than the mixer's limit; a connected DFU device
    /// blocks it.
    /// </summary>
    public bool CanAddOutputMix => !_isDfuDeviceConnected && _audioMixer.Mixes.Count < _audioMixer.MaxOutputMixes;

    public IReadOnlyList<IMMAudioDeviceModel> GetAddableHardwareInputs()
    {
        var hardwareInputs = _audioMixer.Inputs.OfType<IHardwareAudioInputModel>().ToList();
        // Read once so every device is judged against the same external-capacity answer.
        var canAddExternalHardwareInput = CanAddExternalHardwareInput;
        var result = new List<IMMAudioDeviceModel>();
        result.AddRange(_audioDeviceManager.GetAllAudioDevices()
            .Where(device => IsAddable(device, hardwareInputs, canAddExternalHardwareInput)));
        return result.AsReadOnly();
    }

    /// <summary>
    /// Addable means a present hardware input device that has no input yet, or whose input is
    /// hidden and may be unhidden; non-Wave devices also need external room. Example: a present
    /// non-Wave mic whose input is visible returns false at the hidden check.
    /// </summary>
    private bool IsAddable(IMMAudioDeviceModel device, List<IHardwareAudioInputModel> hardwareInputs, bool canAddExternalHardwareInput)
    {
        if (!device.DeviceType.IsHardwareInputDevice())
        {
            return false;
        }

        var input = hardwareInputs.FirstOrDefault(input => input.HardwareDevice.DeviceId == device.EndpointId);
        if (input is not null)
        {
            if (!input.IsHiddenFromMixes)
            {
                return false;
            }
            if (!_audioMixer.CanUnhideAudioInput(input.InputId))
            {
                return false;
            }
        }

        if (device.WaveDeviceType == WaveDeviceType.NoWaveDevice && !canAddExternalHardwareInput)
        {
            return false;
        }

        return device.IsPresent;
    }

    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        // Update actions are skipped, so only the remaining collection actions make listeners
        // re-query capacity.
        if (e.Action != CollectionAction.Update)
        {
            RaiseChanged();
        }
    }

    private void OnAudioDeviceChange(object? sender, (IMMAudioDeviceModel device, DeviceAction action) e) => RaiseChanged();

    private void OnHardwareMixingStateChanged(object? sender, bool isHardwareMixingEnabled) => RaiseChanged();

    private void OnDfuDeviceConnectionChanged(object? sender, bool isDfuConnected)
    {
        // Stored before raising so handlers that read the Can properties see the new DFU state.
        _isDfuDeviceConnected = isDfuConnected;
        RaiseChanged();
    }

    private void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);

    public void Dispose()
    {
        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        _audioDeviceManager.AudioDeviceChange -= OnAudioDeviceChange;
        _hardwareMixingObserver.HardwareMixingStateChanged -= OnHardwareMixingStateChanged;
        _deviceSupportService.DfuDeviceConnectionChanged -= OnDfuDeviceConnectionChanged;
    }
}
