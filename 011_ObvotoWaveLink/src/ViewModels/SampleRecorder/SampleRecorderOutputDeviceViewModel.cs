/*
 * Keeps a sorted list of output endpoints the sample recorder can play through, and keeps the
 * chosen one in step with the audio input model. The list is built from the device list's present
 * hardware outputs, each tagged as belonging to this device, being its headphones, or carrying
 * DSP. Changes to that collection are merged into one reload queued on the UI dispatcher. Each
 * reload rebuilds the list and restores the saved choice, or else picks a fallback. A user
 * selection, or a fallback chosen during reload, is written back to the input model's
 * SampleRecorderOutputDeviceId.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.WinUI.Collections;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Obvoto.WaveLink.ViewModels.SampleRecorder;

public partial class SampleRecorderOutputDeviceViewModel : ObservableObject, IDisposable
{
    private static readonly ILogger<SampleRecorderOutputDeviceViewModel> _logger = Log.LoggerFactory.CreateLogger<SampleRecorderOutputDeviceViewModel>();

    private readonly string _obvotoDeviceID;
    private IAudioInputModel _audioInputModel;
    private readonly DeviceListViewModel _deviceListViewModel;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly bool _doesSupportDSP;
    private readonly DispatcherQueue _dispatcherQueue;

    private readonly ObservableCollection<OutputDeviceViewModel> _outputDevicesSource = new();
    /// <summary>
    /// Sorted view over _outputDevicesSource; the sort description names FriendlyName as a string,
    /// so renaming that property silently breaks the ordering.
    /// </summary>
    public CommunityToolkit.WinUI.Collections.AdvancedCollectionView OutputDevicesSorted { get; }

    private bool _isReloading = false;
    /// <summary>
    /// Set while a reload is queued, so a burst of collection changes causes only one rebuild.
    /// </summary>
    private bool _isReloadScheduled = false;
    /// <summary>
    /// Checked by a queued reload that may run after Dispose, so it does not rebuild a list nobody
    /// uses.
    /// </summary>
    private bool _isDisposed = false;

    [ObservableProperty]
    private OutputDeviceViewModel? _selectedOutputDevice;

    private const int E_FAIL = unchecked((int)0x80004005);

    public SampleRecorderOutputDeviceViewModel(string obvotoDeviceID, IAudioInputModel audioInputModel, DeviceListViewModel deviceListViewModel, IAudioDeviceManager audioDeviceManager)
    {
        _obvotoDeviceID = obvotoDeviceID;
        _audioInputModel = audioInputModel;
        _deviceListViewModel = deviceListViewModel;
        _audioDeviceManager = audioDeviceManager;
        _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        // Must run before ReloadOutputDevices below, because CreateOutputDeviceViewModel reads
        // _doesSupportDSP when tagging each output.
        _doesSupportDSP = DoesSupportDSP(obvotoDeviceID);

        OutputDevicesSorted = new AdvancedCollectionView(_outputDevicesSource);
        OutputDevicesSorted.SortDescriptions.Add(new SortDescription("FriendlyName", SortDirection.Ascending));

        // The first load runs synchronously, before subscribing, so the list and selection are
        // filled when the constructor returns.
        ReloadOutputDevices();
        _deviceListViewModel.PresentHardwareOutputDevices.CollectionChanged += PresentHardwareOutputDevices_CollectionChanged;
    }

    public void Dispose()
    {
        _isDisposed = true;
        _deviceListViewModel.PresentHardwareOutputDevices.CollectionChanged -= PresentHardwareOutputDevices_CollectionChanged;
    }

    /// <summary>
    /// Picks the selection in this order: the id saved on the input model, then this device's
    /// headphones, then any output of this device, then the first item; an empty list leaves the
    /// selection null.
    /// </summary>
    private void ReloadOutputDevices()
    {
        // While this flag is set, OnSelectedOutputDeviceChanged does not write selection changes
        // back to the input model, so clearing and refilling cannot overwrite the saved id.
        _isReloading = true;
        try
        {
            _outputDevicesSource.Clear();
            _deviceListViewModel.PresentHardwareOutputDevices
                .Select(CreateOutputDeviceViewModel)
                .ToList()
                .ForEach(_outputDevicesSource.Add);
        }
        catch (System.Runtime.InteropServices.COMException ex) when (ex.HResult == E_FAIL)
        {
            _logger.LogWarning(ex, "Suppressed native E_FAIL while rebuilding the Sample Recorder output device list; it may be stale until the next device change.");
        }

        SelectedOutputDevice = _outputDevicesSource.FirstOrDefault(device => device.DeviceId == _audioInputModel?.SampleRecorderOutputDeviceId);
        // Cleared before the fallbacks on purpose, so a fallback pick is saved to the input model
        // as the new choice.
        _isReloading = false;

        if (SelectedOutputDevice is null)
        {
            SelectedOutputDevice = _outputDevicesSource.FirstOrDefault(device => device.IsHeadphonesForThisObvotoDevice);
        }

        if (SelectedOutputDevice is null)
        {
            SelectedOutputDevice = _outputDevicesSource.FirstOrDefault(device => device.BelongsToThisObvotoDevice);
        }

        if (SelectedOutputDevice is null)
        {
            SelectedOutputDevice = _outputDevicesSource.FirstOrDefault();
        }
    }

    private void PresentHardwareOutputDevices_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Skips the reload when the removed item's serial key equals this hardware input's own
        // serial key. Only the first removed item is checked.
        if (e.Action == NotifyCollectionChangedAction.Remove &&
            (e.OldItems?[0] is GenericOutputDeviceViewModel genericOutputDeviceViewModel) &&
            (_audioInputModel is IWaveHardwareAudioInputModel hardwareAudioInputModel) &&
            (genericOutputDeviceViewModel.OutputDevice.DeviceSerialKey == hardwareAudioInputModel.HardwareDevice.DeviceSerialKey))
        {
            // Ignore the handling if this shortly a removed device and the device list is not yet updated
            // and this is the own device ViewModel
            return;
        }

        ScheduleReloadOutputDevices();
    }

    private void ScheduleReloadOutputDevices()
    {
        if (_isReloadScheduled)
        {
            return;
        }

        _isReloadScheduled = true;
        // Runs the reload inline when there is no dispatcher for the creating thread or enqueueing
        // fails.
        if (_dispatcherQueue is null || !_dispatcherQueue.TryEnqueue(RunScheduledReload))
        {
            RunScheduledReload();
        }
    }

    private void RunScheduledReload()
    {
        // Cleared before reloading, so a collection change during the reload can queue another
        // one.
        _isReloadScheduled = false;
        if (_isDisposed)
        {
            return;
        }

        ReloadOutputDevices();
    }

    private OutputDeviceViewModel CreateOutputDeviceViewModel(GenericOutputDeviceViewModel genericOutputDeviceViewModel)
    {
        var belongsToThisObvotoDevice = IsOutputMappedToThisObvotoDevice(genericOutputDeviceViewModel);
        // An output counts as headphones only if it also belongs to this device. For example, an
        // output of another device gives false for all three flags.
        var isThisDeviceHeadphonesForThisObvotoDevice = belongsToThisObvotoDevice && IsPrimaryHeadphonesOutput(genericOutputDeviceViewModel.OutputDevice.AudioDeviceModel);
        // DSP is shown only on this device's headphones output, and only when the input device
        // supports DSP.
        var includesDSP = _doesSupportDSP && isThisDeviceHeadphonesForThisObvotoDevice;
        return new OutputDeviceViewModel(
            genericOutputDeviceViewModel.DeviceId,
            genericOutputDeviceViewModel.FriendlyName,
            belongsToThisObvotoDevice,
            isThisDeviceHeadphonesForThisObvotoDevice,
            includesDSP
        );
    }

    private bool DoesSupportDSP(string inputID)
    {
        // If the manager finds no hardware input for the id, DSP is treated as unsupported.
        var deviceModel = _audioDeviceManager.GetWaveHardwareInputDeviceWithInputId(inputID);
        return deviceModel is not null && deviceModel.DeviceSettings.DoesSupportDSP();
    }

    /// <summary>
    /// Returns true for any non-null model whose type is neither Sample nor VirtualHeadphoneDevice.
    /// A virtual headphone endpoint passes only when its EndpointId equals the fixed id below,
    /// compared case-insensitively.
    /// </summary>
    internal static bool IsPrimaryHeadphonesOutput(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel? audioDeviceModel)
    {
        if (audioDeviceModel is null)
        {
            return false;
        }

        // The sample bus never counts as headphones, and of the virtual headphone
        // endpoints only the primary headphones output does.
        if (audioDeviceModel.WaveDeviceType == AppLogic.Models.WaveDeviceType.Sample)
        {
            return false;
        }

        return audioDeviceModel.WaveDeviceType != AppLogic.Models.WaveDeviceType.VirtualHeadphoneDevice
            || string.Equals(audioDeviceModel.EndpointId, "7e4f0be5-69bd-4b12-8b6d-0fca5334293d", StringComparison.OrdinalIgnoreCase);
    }

    private bool IsOutputMappedToThisObvotoDevice(GenericOutputDeviceViewModel genericOutputDeviceViewModel)
    {
        if (genericOutputDeviceViewModel.OutputDevice.AudioDeviceModel is { } audioDeviceModel)
        {
            // A container id is available only when the input model is an
            // IHardwareAudioInputModel; otherwise it stays null and only the serial comparison can
            // match.
            var inputContainerId = (_audioInputModel as IHardwareAudioInputModel)?.HardwareDevice.AudioDeviceModel?.ContainerId;
            return IsAudioOutputMappedToInput(audioDeviceModel, _obvotoDeviceID, inputContainerId);
        }

        return false;
    }

    /// <summary>
    /// Matches by serial first, then by container id, both compared case-insensitively. For
    /// example, output serial "AB12" against an input id whose extracted serial is "ab12" returns
    /// true. If either serial is empty, the result depends on both container ids being non-empty
    /// and equal.
    /// </summary>
    internal static bool IsAudioOutputMappedToInput(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel audioDeviceModel, string inputId, string? inputContainerId = null)
    {
        // The sample bus is never treated as an output of this input.
        if (audioDeviceModel.WaveDeviceType == AppLogic.Models.WaveDeviceType.Sample)
        {
            return false;
        }

        var outputSerialNumber = audioDeviceModel.DeviceSerial;
        var inputSerialNumber = WaveDeviceDefinitions.GetSerialNumberFromInputId(inputId) ?? string.Empty;
        if (!string.IsNullOrEmpty(outputSerialNumber) &&
            !string.IsNullOrEmpty(inputSerialNumber) &&
            string.Equals(outputSerialNumber, inputSerialNumber, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return !string.IsNullOrEmpty(inputContainerId) &&
               !string.IsNullOrEmpty(audioDeviceModel.ContainerId) &&
               string.Equals(audioDeviceModel.ContainerId, inputContainerId, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Generated hook called after SelectedOutputDevice changes. A null selection writes a null id
    /// to the model.
    /// </summary>
    partial void OnSelectedOutputDeviceChanged(OutputDeviceViewModel? value)
    {
        if (_isReloading)
        {
            return;
        }

        if (_audioInputModel is not null)
        {
            _audioInputModel.SampleRecorderOutputDeviceId = value?.DeviceId;
        }
    }
}
