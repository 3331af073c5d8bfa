/*
 * Backs a quick "add to mix" control for a single audio input. It tracks the selected mix, whether
 * a legacy device has no active input mix, and a command that adds the hardware input and
 * activates it in the selected mix. AudioMixChanged from the mixer service triggers a refresh on
 * the dispatcher queue. That refresh queues a second step that re-raises CanAddToMix and the
 * command's can-execute state. The mixing table view model is resolved from the app's services
 * only when CanAddToMix is first read. Dispose removes the mixer subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.ViewModels.MixingTable;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDeviceQuickAddToMixHelper : ObservableObject, IDisposable
{
    private readonly IAudioMixer _audioMixerService;
    private readonly IAudioInputModel _audioInputModel;
    private readonly Action _deviceAddedToMixHandler;
    private readonly Action _isLegacyDeviceNotInMixChangedHandler;
    private readonly Lazy<MixingTableViewModel> _mixingTableViewModel;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;

    [ObservableProperty]
    private bool _isLegacyDeviceNotInMix;

    [ObservableProperty]
    public IAudioMixModel? _selectedMix;

    public ObvotoDeviceQuickAddToMixHelper(
        IAudioInputModel audioInputModel,
        WaveDeviceType waveDeviceType,
        IAudioMixer audioMixerService,
        Action deviceAddedToMixHandler,
        Action isLegacyDeviceNotInMixChangedHandler,
        IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        _audioInputModel = audioInputModel;
        WaveDeviceType = waveDeviceType;
        _audioMixerService = audioMixerService;
        _deviceAddedToMixHandler = deviceAddedToMixHandler;
        _isLegacyDeviceNotInMixChangedHandler = isLegacyDeviceNotInMixChangedHandler;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        // Resolution is deferred until the first CanAddToMix read and then reused for every later
        // read.
        _mixingTableViewModel = new Lazy<MixingTableViewModel>(() => App.Current.Services.GetRequiredService<MixingTableViewModel>());

        // Writes the backing field directly, so the generated setter and
        // OnIsLegacyDeviceNotInMixChanged do not run, and the callback does not fire during
        // construction.
        _isLegacyDeviceNotInMix = GetIsLegacyDeviceNotInMix();
        // Null when the mixer has no mixes. AddDeviceToSelectedMix then does nothing.
        SelectedMix = Mixes.FirstOrDefault();

        _audioMixerService.AudioMixChanged += AudioMixerService_AudioMixChanged;
    }

    public string ObvotoDeviceID => _audioInputModel.InputId.Id;

    public WaveDeviceType WaveDeviceType { get; init; }

    public IReadOnlyList<IAudioMixModel> Mixes => _audioMixerService.Mixes;

    /// <summary>
    /// An existing input channel for this device ID makes adding possible without asking the mixing
    /// table, since the add then only needs to activate it in the chosen mix.
    /// </summary>
    public bool CanAddToMix => ExistsInputChannelForThisObvotoDevice || _mixingTableViewModel.Value.CanAddWaveHardwareInput();

    private bool ExistsInputChannelForThisObvotoDevice => _audioMixerService.Inputs.Any(input => input.InputId.Id == ObvotoDeviceID);

    public void Dispose()
    {
        _audioMixerService.AudioMixChanged -= AudioMixerService_AudioMixChanged;
    }

    private bool GetIsLegacyDeviceNotInMix()
    {
        // Non-legacy devices always report false.
        if (!WaveDeviceType.IsLegacyDevice())
        {
            return false;
        }

        // True when no input mix for this input ID is active, including when no input mix for it
        // exists at all.
        return !_audioMixerService.InputMixes.Where(inputMix => inputMix.AudioInputId.Id == _audioInputModel.InputId.Id && inputMix.IsActive).Any();
    }

    [RelayCommand(CanExecute = nameof(CanAddToMix))]
    private void AddDeviceToSelectedMix()
    {
        if (SelectedMix == null)
        {
            return;
        }

        // Only hardware inputs can be added; any other input model is ignored without feedback.
        if (_audioInputModel is not IHardwareAudioInputModel hardwareInputModel)
        {
            return;
        }

        if (hardwareInputModel.HardwareDevice.AudioDeviceModel == null)
        {
            return;
        }

        AudioDeviceInfo audioDeviceInfo = AudioDeviceInfo.New(hardwareInputModel.HardwareDevice.AudioDeviceModel);

        // The hardware input is added first, so the input mix for this device and the selected mix
        // can be looked up next. If no match is found, the null-conditional skips activation.
        _audioMixerService.AddHardwareInput(audioDeviceInfo, audioDeviceInfo.Name);
        _audioMixerService.InputMixes.FirstOrDefault(inputMix =>
            inputMix.AudioInputId.Id == ObvotoDeviceID && inputMix.AudioMixId == SelectedMix.AudioMixId)?.Activate();

        // Runs whenever a hardware device was present, even if no matching input mix was found to
        // activate.
        _deviceAddedToMixHandler();
    }

    private void AudioMixerService_AudioMixChanged(object? sender, AppLogic.Events.IAudioMixCollectionChangedEventArgs e)
    {
        // The state updates and their change notifications run as a queued dispatcher item rather
        // than inside the event raiser's call.
        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            IsLegacyDeviceNotInMix = GetIsLegacyDeviceNotInMix();

            // If the selected mix was removed, or was null, selection falls back to the first mix,
            // or null when none remain.
            if (!Mixes.Contains(SelectedMix))
            {
                SelectedMix = Mixes.FirstOrDefault();
            }

            // A further enqueue defers the CanAddToMix notification and the command refresh to a
            // later dispatcher pass, after the updates above.
            _dispatcherQueueWrapper.TryEnqueue(() => { OnPropertyChanged(nameof(CanAddToMix)); AddDeviceToSelectedMixCommand.NotifyCanExecuteChanged(); });
        });
    }

    partial void OnIsLegacyDeviceNotInMixChanged(bool value)
    {
        // Invoked by the generated setter, so it fires only when the refreshed value actually
        // differs from the previous one.
        _isLegacyDeviceNotInMixChangedHandler();
    }
}
