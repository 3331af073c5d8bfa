/*
 * Models one cell of a mixing table: the routing of a single input channel into a single output
 * mix, backed by the matching input-mix model in the mixer's InputMixes. Cell membership, volume
 * and mute are kept in step with that model. Volume and mute are written back through the
 * generated change hooks, and activation changes arrive through the model's Updated event.
 * Selected property changes of the row and column view models are re-raised under this cell's own
 * names, and incoming level meter readings are scaled for display, with their UI notification
 * batched through a flush registration. Adding to the mix is gated by a feedback loop guard, and
 * Dispose detaches each handler the constructor attached.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.FXCapabilites;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Utility;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.Misc;
using System;
using System.ComponentModel;
using System.Linq;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public sealed partial class MixingTableElementViewModel : ObservableObject, IMixingTableElementViewModel, IDisposable
{
    /// <summary>
    /// Per-cell volume; each change through the generated setter is written to the input-mix model
    /// by OnVolumeLevelChanged.
    /// </summary>
    [ObservableProperty]
    private float _volumeLevel;
    [ObservableProperty]
    private bool _isInMix;

    /// <summary>
    /// Written directly to the field by OnLevelMeterUpdate, so the change notification comes later
    /// from the flush registration instead of the generated setter.
    /// </summary>
    [ObservableProperty]
    private AudioLevel _audioLevel;
    /// <summary>
    /// Cell-level mute; each change through the generated setter is pushed to the model by
    /// OnIsMutedChanged.
    /// </summary>
    [ObservableProperty]
    private bool _isMuted;
    [ObservableProperty]
    private InputPresence _presence;
    [ObservableProperty]
    private bool _isXLRProConnected;

    private readonly IAudioMixer _audioMixerService;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    /// <summary>
    /// Registration whose callback raises AudioLevel; Request marks a pending update, and Dispose
    /// releases the registration.
    /// </summary>
    private readonly ILevelMeterUiFlushRegistration _audioLevelNotification;
    private readonly DeviceListViewModel _deviceList;
    private readonly IFeedbackLoopGuard _feedbackLoopGuard;
    private readonly IAudioInputMixModel _audioInputMixModel;

    public MixingTableInputChannelViewModel InputChannelViewModel { get; }
    public MixingTableOutputMixViewModel OutputMixViewModel { get; }
    IMixingTableOutputMixViewModel IMixingTableElementViewModel.OutputMixViewModel => OutputMixViewModel;
    
    public string ChannelId => InputChannelViewModel.Id;
    public float InputChannelVolume => InputChannelViewModel.InputChannelVolume;

    public AudioInputMixId Id => _audioInputMixModel.AudioInputMixId;
    /// <summary>
    /// True when routing this input into this mix would close a feedback loop; each change
    /// re-evaluates AddToMixCommand's CanExecute.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddToMixCommand))]
    public partial bool IsAddToMixBlocked { get; private set; }

    public DuckingElementViewModel DuckingViewModel { get; }

    public SupportedProperty<bool> LowLatencyMonitoring { get; }
    public double OutputWidth => OutputMixViewModel.Width;
    
    public bool ChannelIsMuted => InputChannelViewModel.IsMuted;
    public bool ChannelIsDeviceHardwareMuted => InputChannelViewModel.IsObvotoDeviceHardwareInputMuted;

    public bool AlwaysShowSliders => OutputMixViewModel.AlwaysShowSliders;
    public WaveDeviceType WaveDeviceTypeInput => InputChannelViewModel.WaveDeviceType;

    public MixingTableElementViewModel(MixingTableInputChannelViewModel inputChannelViewModel,
        MixingTableOutputMixViewModel outputMixViewModel, IAudioMixer audioMixerService, IDispatcherQueueWrapper dispatcherQueue, ILevelMeterUiFlush levelMeterUiFlush, DeviceListViewModel deviceList, IFeedbackLoopGuard feedbackLoopGuard)
    {
        _audioMixerService = audioMixerService;
        _dispatcherQueue = dispatcherQueue;
        _audioLevelNotification = levelMeterUiFlush.Register(() => OnPropertyChanged(nameof(AudioLevel)));
        _deviceList = deviceList;
        _feedbackLoopGuard = feedbackLoopGuard;
        // Single throws unless exactly one input mix matches this channel id and mix id pair, so
        // that mix must already exist in the mixer.
        _audioInputMixModel = _audioMixerService.InputMixes
            .Single(inputMix => inputMix.AudioInputId.Id == inputChannelViewModel.Id &&
                             inputMix.AudioMixId.Id == outputMixViewModel.Id);
        
        if (inputChannelViewModel.AudioInputModel is ILowLatencyCapable lowLatencyCapable)
        {
            // The initial value is read for this column's mix, and backend changes are followed
            // for as long as the cell lives.
            LowLatencyMonitoring = new(true, lowLatencyCapable.GetLowLatencyMonitoring(outputMixViewModel.AudioMixModel), OnLowLatencyModeChanged);
            lowLatencyCapable.LowLatencyMonitoringChanged += OnLowLatencyBackendChange;
        }
        else
        {
            // Inputs that are not ILowLatencyCapable get false for both leading arguments, and
            // OnLowLatencyModeChanged returns early for them.
            LowLatencyMonitoring = new(false, false, OnLowLatencyModeChanged);                
        }
        
        DuckingViewModel = new(inputChannelViewModel.AudioInputModel, outputMixViewModel.AudioMixModel, audioMixerService.DuckingWrapper, dispatcherQueue);

        this.InputChannelViewModel = inputChannelViewModel;
        this.OutputMixViewModel = outputMixViewModel;

        // Backing fields are set directly so construction raises no change notifications, and
        // OnIsMutedChanged does not write the model's own mute state back into it.
        this._isXLRProConnected = this._deviceList.IsXLRProConnected;
        this._deviceList.IsXLRProConnectedChanged += this.OnDeviceListIsXLRProConnectedChanged;
        
        this._isInMix = this._audioInputMixModel.IsActive;
        this._isMuted = this._audioInputMixModel.IsMuted;
        this._presence = this.InputChannelViewModel.Presence;

        // Volume is loaded only for an active cell; going through the setter writes the same value
        // back to the model.
        if (this._isInMix)
        {
            this.UpdateVolumeLevel();
        }

        this.OutputMixViewModel.PropertyChanged += OnOutputMixPropertyChanged;
        this.InputChannelViewModel.PropertyChanged += OnInputChannelPropertyChanged;
        this.InputChannelViewModel.AudioInputModel.LevelMeterUpdated += this.OnLevelMeterUpdate;
        this.InputChannelViewModel.AudioInputModel.LevelMeterUnduckedUpdated += this.OnLevelMeterUnduckedUpdate;
        this._audioInputMixModel.Updated += AudioInputMixModelUpdated;
        // The blocked state is computed once before the guard subscription, so the command starts
        // with the right CanExecute.
        RefreshAddToMixBlocked();
        this._feedbackLoopGuard.Changed += this.OnFeedbackLoopGuardChanged;
    }

    /// <summary>
    /// The backend raises this event for any mix of the input, so only changes for this column's
    /// mix are applied, and they are applied through the dispatcher queue.
    /// </summary>
    private void OnLowLatencyBackendChange(object sender, (IAudioMixModel, bool) e)
    {
        if (e.Item1.AudioMixId.Id != this.OutputMixViewModel.Id)
        {
            return;
        }
        
        _dispatcherQueue.TryEnqueue(() =>
        {
            this.LowLatencyMonitoring.Value = e.Item2;
        });

    }

    public void Dispose()
    {
        if (this.InputChannelViewModel.AudioInputModel is ILowLatencyCapable lowLatencyCapable)
        {
            lowLatencyCapable.LowLatencyMonitoringChanged -= this.OnLowLatencyBackendChange;
        }
        
        this.DuckingViewModel.Dispose();
        this.OutputMixViewModel.PropertyChanged -= OnOutputMixPropertyChanged;
        this.InputChannelViewModel.PropertyChanged -= OnInputChannelPropertyChanged;
        this.InputChannelViewModel.AudioInputModel.LevelMeterUpdated -= this.OnLevelMeterUpdate;
        this.InputChannelViewModel.AudioInputModel.LevelMeterUnduckedUpdated -= this.OnLevelMeterUnduckedUpdate;
        this._audioLevelNotification.Dispose();
        this._audioInputMixModel.Updated -= AudioInputMixModelUpdated;
        this._feedbackLoopGuard.Changed -= this.OnFeedbackLoopGuardChanged;
        this._deviceList.IsXLRProConnectedChanged -= this.OnDeviceListIsXLRProConnectedChanged;
    }

    private void OnDeviceListIsXLRProConnectedChanged(object sender, bool isConnected)
    {
        this.IsXLRProConnected = isConnected;
    }

    /// <summary>
    /// Row-level mute, hardware mute and volume are re-raised under this cell's property names,
    /// while Presence is copied into this cell's own observable property.
    /// </summary>
    private void OnInputChannelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(MixingTableInputChannelViewModel.IsMuted))
        {
            OnPropertyChanged(nameof(ChannelIsMuted));
        }
        else if (e.PropertyName == nameof(MixingTableInputChannelViewModel.IsObvotoDeviceHardwareInputMuted))
        {
            OnPropertyChanged(nameof(ChannelIsDeviceHardwareMuted));
        }
        else if (e.PropertyName == nameof(MixingTableInputChannelViewModel.InputChannelVolume))
        {
            OnPropertyChanged(nameof(InputChannelVolume));
        }
        else if (e.PropertyName == nameof(MixingTableInputChannelViewModel.Presence))
        {
            this.Presence = this.InputChannelViewModel.Presence;
        }
    }

    /// <summary>
    /// Forwards column width and slider visibility changes under this cell's property names.
    /// </summary>
    private void OnOutputMixPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(MixingTableOutputMixViewModel.Width))
        {
            OnPropertyChanged(nameof(OutputWidth));
        }
        else if (e.PropertyName == nameof(MixingTableOutputMixViewModel.AlwaysShowSliders))
        {
            OnPropertyChanged(nameof(AlwaysShowSliders));
        }
    }

    private void AudioInputMixModelUpdated(
        object? source,
        EventArgs eventArgs)
    {
        // Updates whose sender is not an input-mix model are ignored.
        if (source is not IAudioInputMixModel audioInputMixModel)
        {
            return;
        }

        // Membership in the mix is taken from model updates, and the volume is read from the model
        // when the cell becomes active. Mute is not refreshed here.
        bool wasInMix = this.IsInMix;
        this.IsInMix = audioInputMixModel.IsActive;
        // Only a false-to-true transition reloads the volume; staying active or leaving the mix
        // keeps the current VolumeLevel.
        if (!wasInMix && this.IsInMix)
        {
            this.UpdateVolumeLevel();
        }
    }

    private void OnFeedbackLoopGuardChanged(object sender, EventArgs e)
    {
        this.RefreshAddToMixBlocked();
    }

    /// <summary>
    /// Returns the newly stored value so ApplyRemoteState can branch on it in the same call.
    /// </summary>
    private bool RefreshAddToMixBlocked()
    {
        return IsAddToMixBlocked = this._feedbackLoopGuard.ClosesFeedbackLoop(
            this._audioInputMixModel.AudioInputId.Id,
            this._audioInputMixModel.AudioMixId.Id);
    }

    private bool CanAddToMix()
    {
        return !IsAddToMixBlocked;
    }

    [RelayCommand(CanExecute = nameof(CanAddToMix))]
    private void AddToMix()
    {
        // State is read back after Activate instead of assumed, and mute and volume come from the
        // model, so a re-added cell shows its stored settings.
        _audioInputMixModel.Activate();
        IsInMix = _audioInputMixModel.IsActive;
        IsMuted = _audioInputMixModel.IsMuted;
        VolumeLevel = _audioInputMixModel.Volume;
    }


    [RelayCommand]
    private void RemoveFromMix()
    {
        // Ducking is told that the routing cell was removed after the model is deactivated.
        _audioInputMixModel.Deactivate();
        IsInMix = _audioInputMixModel.IsActive;
        DuckingViewModel.RoutingCellRemoved();
    }

    /// <summary>
    /// Returns false only when activation is requested but the feedback loop guard blocks it.
    /// Activating an inactive cell goes through AddToMix, so the passed volume and mute are ignored
    /// and the model's values are used. For example, (true, 0.3, true) on an inactive cell takes
    /// the model's stored volume, not 0.3. On an active cell, both values are assigned and each is
    /// written to the model by the change hooks.
    /// </summary>
    internal bool ApplyRemoteState(bool shouldBeActive, float volume, bool isMuted)
    {
        if (shouldBeActive)
        {
            if (!IsInMix)
            {
                if (RefreshAddToMixBlocked())
                {
                    return false;
                }

                AddToMix();
                return true;
            }

            VolumeLevel = volume;
            IsMuted = isMuted;
        }
        else if (IsInMix)
        {
            // Mirrors RemoveFromMix but sets IsInMix to false directly instead of reading it back.
            _audioInputMixModel.Deactivate();
            IsInMix = false;
            DuckingViewModel.RoutingCellRemoved();
        }

        return true;
    }

    /// <summary>
    /// The ducked meter stream drives the display only while ducking is enabled, and the unducked
    /// handler below covers the other case, so one stream feeds the meter at a time.
    /// </summary>
    private void OnLevelMeterUpdate(object sender, AudioLevel e)
    {
        if (DuckingViewModel.IsDuckingEnabled)
        {
            this.OnLevelMeterUpdate(e);
        }
    }

    private void OnLevelMeterUnduckedUpdate(object sender, AudioLevel e)
    {
        if (!DuckingViewModel.IsDuckingEnabled)
        {
            this.OnLevelMeterUpdate(e);
        }
    }

    /// <summary>
    /// Identical readings are dropped; otherwise the field is updated quietly and a flush is
    /// requested, which later raises AudioLevel on the registered callback.
    /// </summary>
    private void OnLevelMeterUpdate(AudioLevel e)
    {
        var audioLevel = CalculateLevelMeterValue(e);
        if (audioLevel == _audioLevel)
        {
            return;
        }

        _audioLevel = audioLevel;
        _audioLevelNotification.Request();
    }

    private void UpdateVolumeLevel()
    {
        VolumeLevel = _audioInputMixModel.Volume;
    }

    /// <summary>
    /// Generated hook: each VolumeLevel change, including those from AddToMix and ApplyRemoteState,
    /// is stored on the model.
    /// </summary>
    partial void OnVolumeLevelChanged(float value)
    {
        _audioInputMixModel.Volume = value;
    }

    partial void OnIsMutedChanged(bool value)
    {
        _audioInputMixModel.IsMuted = value;
    }

    /// <summary>
    /// Returns silence when the cell is muted, the channel is muted or the cell is not in the mix.
    /// For an XLR dock input the channel volume multiplies the cell volume, for example 0.5 × 0.8 =
    /// 0.4, before the XlrPro curve is applied. Other inputs use only the cell volume with the
    /// SoftwareMixer curve. The scaled factor then multiplies the left and right levels separately.
    /// </summary>
    private AudioLevel CalculateLevelMeterValue(AudioLevel current)
    {
        if (IsMuted || InputChannelViewModel.IsMuted || !IsInMix)
        {
            return new(0, 0);
        }

        float baseVolume = InputChannelViewModel.InputChannelVolume;

        VolumeScalingCurve curveType;
        float volume;
        if (WaveDeviceTypeInput == WaveDeviceType.WaveXLRDock)
        {
            curveType = VolumeScalingCurve.XlrPro;
            volume = baseVolume * VolumeLevel;
        }
        else
        {
            curveType = VolumeScalingCurve.SoftwareMixer;
            volume = VolumeLevel;
        }

        float left = AudioMixUtility.ApplyVolumeScaling(volume, curveType) * current.Left;
        float right = AudioMixUtility.ApplyVolumeScaling(volume, curveType) * current.Right;

        return new(left, right);
    }

    /// <summary>
    /// Callback for LowLatencyMonitoring; it writes to the backend only for capable inputs and only
    /// when the backend does not already hold the value for this column's mix.
    /// </summary>
    private void OnLowLatencyModeChanged(bool value)
    {
        if (InputChannelViewModel.AudioInputModel is not ILowLatencyCapable lowLatencyCapable)
        {
            return;
        }
        
        if (lowLatencyCapable.GetLowLatencyMonitoring(OutputMixViewModel.AudioMixModel) == value)
        {
            return;
        }
        
        lowLatencyCapable.SetLowLatencyMonitoring(OutputMixViewModel.AudioMixModel, value);
    }
}
