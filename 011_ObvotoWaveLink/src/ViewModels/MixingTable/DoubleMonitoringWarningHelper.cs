/*
 * Raises DoubleMonitoringDetected or DoubleMonitoringResolved when a qualifying hardware input has
 * direct monitoring turned up and is also routed audibly into a mix that plays on that device's
 * own headphone output. The constructor subscribes to both collections, to each channel, to each
 * mix's volume, output devices and elements, and to device-setting updates, then seeds the tracked
 * set without raising events. Every relevant change runs EvaluateAllDevices, which compares each
 * channel's current result with the set of flagged ids and raises an event only on a transition.
 * Collection handlers keep per-item subscriptions in step, and Dispose detaches them.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// Handles detection and warning for double monitoring scenarios where a non-xlr pro device
/// with direct monitoring active is also playing through the headphone output.
/// </summary>
public sealed class DoubleMonitoringWarningHelper : IDisposable
{
    private readonly ObservableCollection<MixingTableInputChannelViewModel> _inputChannels;
    private readonly ObservableCollection<MixingTableOutputMixViewModel> _outputMixes;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<DoubleMonitoringWarningHelper> _logger;
    /// <summary>
    /// Ids of input channels currently flagged. The bool results of HashSet.Add and Remove make
    /// each detection and each resolution fire once per transition rather than on every
    /// re-evaluation.
    /// </summary>
    private readonly HashSet<string> _devicesWithActiveDoubleMonitoring = [];

    public event EventHandler<DoubleMonitoringEventArgs>? DoubleMonitoringDetected;
    public event EventHandler? DoubleMonitoringResolved;

    public DoubleMonitoringWarningHelper(
        ObservableCollection<MixingTableInputChannelViewModel> inputChannels,
        ObservableCollection<MixingTableOutputMixViewModel> outputMixes,
        IAudioDeviceManager audioDeviceManager,
        IDeviceSupportService deviceSupportService,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<DoubleMonitoringWarningHelper> logger)
    {
        _inputChannels = inputChannels;
        _outputMixes = outputMixes;
        _audioDeviceManager = audioDeviceManager;
        _deviceSupportService = deviceSupportService;
        _dispatcherQueue = dispatcherQueue;
        _logger = logger;

        // Collection handlers are attached before the existing items are walked, so later
        // additions and removals keep per-item subscriptions in step.
        _inputChannels.CollectionChanged += OnInputChannelsCollectionChanged;
        _outputMixes.CollectionChanged += OnOutputMixesCollectionChanged;
        _deviceSupportService.WaveDeviceSettingsUpdated += OnWaveDeviceSettingsUpdated;

        foreach (MixingTableInputChannelViewModel inputChannel in _inputChannels)
        {
            SubscribeToInputChannel(inputChannel);
        }

        foreach (MixingTableOutputMixViewModel outputMix in _outputMixes)
        {
            SubscribeToOutputMix(outputMix);
        }

        // Seeding runs after subscribing and records existing double monitoring silently, so a
        // channel already flagged here raises no DoubleMonitoringDetected on its first evaluation.
        SeedCurrentState();
    }

    private void SeedCurrentState()
    {
        foreach (MixingTableInputChannelViewModel inputChannel in _inputChannels)
        {
            SeedDeviceState(inputChannel);
        }
    }

    /// <summary>
    /// Adds the channel's id to the tracked set when it already qualifies, without raising an
    /// event. It is used at construction and for newly added channels before EvaluateAllDevices
    /// runs.
    /// </summary>
    private void SeedDeviceState(MixingTableInputChannelViewModel inputChannel)
    {
        if (!IsNonXlrProObvotoDevice(inputChannel))
        {
            return;
        }

        MixingTableOutputMixViewModel? doubleMonitoringMix = FindDoubleMonitoringOutputMix(inputChannel);
        if (doubleMonitoringMix != null)
        {
            _devicesWithActiveDoubleMonitoring.Add(inputChannel.Id);
        }
    }

    /// <summary>
    /// Detaches the collection and device-settings handlers, then the per-item handlers for the
    /// items the collections hold now. Items removed earlier were already detached by the
    /// collection handlers.
    /// </summary>
    public void Dispose()
    {
        _inputChannels.CollectionChanged -= OnInputChannelsCollectionChanged;
        _outputMixes.CollectionChanged -= OnOutputMixesCollectionChanged;
        _deviceSupportService.WaveDeviceSettingsUpdated -= OnWaveDeviceSettingsUpdated;

        foreach (MixingTableInputChannelViewModel inputChannel in _inputChannels)
        {
            UnsubscribeFromInputChannel(inputChannel);
        }

        foreach (MixingTableOutputMixViewModel outputMix in _outputMixes)
        {
            UnsubscribeFromOutputMix(outputMix);
        }
    }

    private void SubscribeToInputChannel(MixingTableInputChannelViewModel inputChannel)
    {
        inputChannel.PropertyChanged += OnInputChannelPropertyChanged;
    }

    private void UnsubscribeFromInputChannel(MixingTableInputChannelViewModel inputChannel)
    {
        inputChannel.PropertyChanged -= OnInputChannelPropertyChanged;
    }

    private void SubscribeToOutputMix(MixingTableOutputMixViewModel outputMix)
    {
        // The virtual output device's volume decides whether the mix is audible at all, so its
        // changes trigger re-evaluation.
        outputMix.VirtualMixOutputDevice.PropertyChanged += OnOutputMixVolumeChanged;
        outputMix.OutputDevices.CollectionChanged += OnOutputDevicesCollectionChanged;
        outputMix.Elements.CollectionChanged += OnElementsCollectionChanged;

        // Elements present now are subscribed here; later ones are picked up through
        // OnElementsCollectionChanged.
        foreach (MixingTableElementViewModel element in outputMix.Elements)
        {
            SubscribeToElement(element);
        }
    }

    private void UnsubscribeFromOutputMix(MixingTableOutputMixViewModel outputMix)
    {
        outputMix.VirtualMixOutputDevice.PropertyChanged -= OnOutputMixVolumeChanged;
        outputMix.OutputDevices.CollectionChanged -= OnOutputDevicesCollectionChanged;
        outputMix.Elements.CollectionChanged -= OnElementsCollectionChanged;

        foreach (MixingTableElementViewModel element in outputMix.Elements)
        {
            UnsubscribeFromElement(element);
        }
    }

    private void SubscribeToElement(MixingTableElementViewModel element)
    {
        element.PropertyChanged += OnElementPropertyChanged;
    }

    private void UnsubscribeFromElement(MixingTableElementViewModel element)
    {
        element.PropertyChanged -= OnElementPropertyChanged;
    }

    private void OnInputChannelsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            // A removed channel loses its flag without raising DoubleMonitoringResolved, because
            // EvaluateAllDevices only walks channels still in the collection.
            foreach (MixingTableInputChannelViewModel inputChannel in e.OldItems)
            {
                UnsubscribeFromInputChannel(inputChannel);
                _devicesWithActiveDoubleMonitoring.Remove(inputChannel.Id);
            }
        }

        if (e.NewItems != null)
        {
            foreach (MixingTableInputChannelViewModel inputChannel in e.NewItems)
            {
                SubscribeToInputChannel(inputChannel);
                // A new channel that already qualifies is flagged silently before the evaluation
                // below, so adding it raises no detection event.
                SeedDeviceState(inputChannel);
            }
        }

        EvaluateAllDevices();
    }

    private void OnOutputMixesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (MixingTableOutputMixViewModel outputMix in e.OldItems)
            {
                UnsubscribeFromOutputMix(outputMix);
            }
        }

        if (e.NewItems != null)
        {
            foreach (MixingTableOutputMixViewModel outputMix in e.NewItems)
            {
                SubscribeToOutputMix(outputMix);
            }
        }

        EvaluateAllDevices();
    }

    private void OnInputChannelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Muting and channel volume are the only channel properties FindDoubleMonitoringOutputMix
        // reads, so other property changes are ignored.
        if (e.PropertyName is nameof(MixingTableInputChannelViewModel.IsMuted)
            or nameof(MixingTableInputChannelViewModel.InputChannelVolume))
        {
            EvaluateAllDevices();
        }
    }

    private void OnOutputMixVolumeChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(GenericOutputDeviceViewModel.Volume))
        {
            EvaluateAllDevices();
        }
    }

    /// <summary>
    /// Adding or removing a device from a mix changes whether the headphone endpoint is among that
    /// mix's outputs.
    /// </summary>
    private void OnOutputDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        EvaluateAllDevices();
    }

    private void OnElementsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (MixingTableElementViewModel element in e.OldItems)
            {
                UnsubscribeFromElement(element);
            }
        }

        if (e.NewItems != null)
        {
            foreach (MixingTableElementViewModel element in e.NewItems)
            {
                SubscribeToElement(element);
            }
        }

        EvaluateAllDevices();
    }

    private void OnElementPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // These three properties are exactly the element checks made in
        // FindDoubleMonitoringOutputMix.
        if (e.PropertyName is nameof(MixingTableElementViewModel.IsInMix)
            or nameof(MixingTableElementViewModel.IsMuted)
            or nameof(MixingTableElementViewModel.VolumeLevel))
        {
            EvaluateAllDevices();
        }
    }

    private void OnWaveDeviceSettingsUpdated(object? sender, WaveDeviceSettingUpdate e)
    {
        // Only the direct monitor volume setting affects the result, and evaluation is queued onto
        // the dispatcher instead of running on the thread that raised the update.
        if (e.parameter == DeviceSettingParameters.Input.DirectMonitorVolume)
        {
            _dispatcherQueue.TryEnqueue(EvaluateAllDevices);
        }
    }

    /// <summary>
    /// Walks every channel, skips unsupported devices and compares the current result with the
    /// tracked set. Example: a flagged channel whose headphone mix volume drops to 0 gets null
    /// back, Remove returns true and Resolved fires once; a later evaluation finds Remove false and
    /// stays silent.
    /// </summary>
    private void EvaluateAllDevices()
    {
        foreach (MixingTableInputChannelViewModel inputChannel in _inputChannels)
        {
            if (!IsNonXlrProObvotoDevice(inputChannel))
            {
                continue;
            }

            MixingTableOutputMixViewModel? doubleMonitoringMix = FindDoubleMonitoringOutputMix(inputChannel);
            string deviceId = inputChannel.Id;

            // Add returns false when the id is already tracked, so an ongoing condition is not
            // reported again.
            if (doubleMonitoringMix != null && _devicesWithActiveDoubleMonitoring.Add(deviceId))
            {
                // The args carry the channel name, the matching mix name and whether the channel's
                // device view model shows self-monitoring options.
                DoubleMonitoringDetected?.Invoke(this, new DoubleMonitoringEventArgs(
                    inputChannel.Name,
                    doubleMonitoringMix.Name,
                    HasSelfMonitoringOptions(inputChannel)));
            }
            else if (doubleMonitoringMix == null && _devicesWithActiveDoubleMonitoring.Remove(deviceId))
            {
                DoubleMonitoringResolved?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// True only for hardware input models whose device type is neither WaveXLRPro nor the zero
    /// enum value; any other kind of input model gives false.
    /// </summary>
    private static bool IsNonXlrProObvotoDevice(MixingTableInputChannelViewModel inputChannel)
    {
        // ReSharper disable once MergeIntoPattern
        return inputChannel.AudioInputModel is IWaveHardwareAudioInputModel hardwareInput
               && hardwareInput.WaveDeviceType != WaveDeviceType.WaveXLRPro
               && (uint)hardwareInput.WaveDeviceType != 0;
    }

    /// <summary>
    /// Returns the first mix, in collection order, where the channel is audible and the output
    /// devices include its own hardware's headphone endpoint. It returns null when direct
    /// monitoring is off, the channel is muted or at volume 0 or below, no endpoint is found, or no
    /// mix matches. The per-channel checks run before the per-mix loop.
    /// </summary>
    private MixingTableOutputMixViewModel? FindDoubleMonitoringOutputMix(MixingTableInputChannelViewModel inputChannel)
    {
        if (!HasDirectMonitoringActive(inputChannel.AudioInputModel.InputId))
        {
            return null;
        }

        if (inputChannel.IsMuted || inputChannel.InputChannelVolume <= 0)
        {
            return null;
        }

        string? headphoneOutputEndpointId = GetHeadphoneOutputEndpointId(inputChannel);
        if (headphoneOutputEndpointId == null)
        {
            return null;
        }

        foreach (MixingTableOutputMixViewModel outputMix in _outputMixes)
        {
            // Elements are matched to the channel by reference, and a mix with no element for this
            // channel is skipped.
            MixingTableElementViewModel? element = outputMix.Elements.FirstOrDefault(el => el.InputChannelViewModel == inputChannel);

            // The property pattern also rejects a null element.
            if (element is not { IsInMix: true, IsMuted: false, VolumeLevel: > 0 })
            {
                continue;
            }

            if (outputMix.VirtualMixOutputDevice.Volume <= 0)
            {
                continue;
            }

            // Endpoint ids are compared with ordinal string equality.
            if (outputMix.OutputDevices.Any(device => device.DeviceId == headphoneOutputEndpointId))
            {
                return outputMix;
            }
        }

        return null;
    }

    private bool HasDirectMonitoringActive(AudioInputId inputId)
    {
        // Any exception from the settings lookup is logged and counts as direct monitoring off, so
        // one failing device does not stop evaluation of the other channels.
        try
        {
            float directMonitorVolume = _deviceSupportService.GetDeviceSettingsParameterByInputId<float>(
                inputId,
                DeviceSettingParameters.Input.DirectMonitorVolume);
            // Only a strictly positive volume counts as active; 0 is off.
            return directMonitorVolume > 0;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to retrieve direct monitor volume for input {InputId}", inputId);
            return false;
        }
    }

    /// <summary>
    /// Looks up the output device paired with this input's id and returns its endpoint id, or null
    /// when no device comes back.
    /// </summary>
    private string? GetHeadphoneOutputEndpointId(MixingTableInputChannelViewModel inputChannel)
    {
        return _audioDeviceManager
            .GetWaveHardwareOutputDeviceWithInputId(inputChannel.AudioInputModel.InputId.Id)
            ?.EndpointId;
    }

    private static bool HasSelfMonitoringOptions(MixingTableInputChannelViewModel inputChannel)
    {
        // A null device view model yields false.
        return inputChannel.ObvotoDeviceViewModel?.ObvotoDevicePropertiesVisibilityViewModel.ShowSelfMonitoringOptions ?? false;
    }
}
