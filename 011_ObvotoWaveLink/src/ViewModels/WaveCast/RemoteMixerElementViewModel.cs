using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Utility;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.Misc;
using Obvoto.WaveLink.ViewModels.MixingTable;

using System;
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Mixer element for a remote device - the element's mix volume, mute, and add/remove state
/// are copies of remote state delivered as snapshots. There is no local mixer worker
/// behind it, so its add/remove command acts on its own state and the user's changes are
/// reported to the parent. The element's audio level is computed from the channel's level,
/// the element's volume and its mute/in-mix state.
/// </summary>
public sealed partial class RemoteMixerElementViewModel : ObservableObject, IMixingTableElementViewModel, IDisposable
{
    /// <summary>
    /// Smallest change on either side that is raised as a new AudioLevel.
    /// </summary>
    private const float LevelChangeEpsilon = 0.005f;

    readonly RemoteMixerViewModel _parent;
    readonly RemoteMixerChannelViewModel _channelVm;
    readonly RemoteMixerMixViewModel _mixVm;

    // Backed by DirtyTrackedValues so local changes and incoming snapshot values are kept apart.
    readonly DirtyTrackedValue<float> _volumeLevel = new DirtyTrackedValue<float>(1f, DirtyTrackedValue.FloatTolerance(0.001f));
    readonly DirtyTrackedValue<bool> _isMuted = new DirtyTrackedValue<bool>(false);
    readonly DirtyTrackedValue<bool> _isInMix = new DirtyTrackedValue<bool>(true);

    [ObservableProperty]
    AudioLevel _audioLevel;

    [ObservableProperty]
    InputPresence _presence = new InputPresence(1, 1);

    /// <summary>
    /// The remote device's own ChannelDto.Id.
    /// </summary>
    public string ChannelId { get; }

    /// <summary>
    /// The remote device's own MixDto.Id.
    /// </summary>
    public string MixId { get; }
    public float VolumeLevel
    {
        get => _volumeLevel.Value;
        set
        {
            // Set returns true only when the value changes past the tolerance of 0.001, so a
            // repeated or near-equal slider value raises no notification and no report to the
            // parent.
            if (_volumeLevel.Set(value))
            {
                OnPropertyChanged(nameof(VolumeLevel));
                // User edits are reported to the parent, since there is no local mixer worker for
                // this cell.
                _parent.NotifyControlChanged();
                RecalculateAudioLevel();
            }
        }
    }

    public bool IsMuted
    {
        get => _isMuted.Value;
        set
        {
            if (_isMuted.Set(value))
            {
                OnPropertyChanged(nameof(IsMuted));
                _parent.NotifyControlChanged();
                RecalculateAudioLevel();
            }
        }
    }

    /// <summary>
    /// Whether this cell is in the mix; the audio level is computed off this. Defaults to true
    /// until a snapshot says otherwise.
    /// </summary>
    public bool IsInMix
    {
        get => _isInMix.Value;
        set
        {
            if (_isInMix.Set(value))
            {
                OnPropertyChanged(nameof(IsInMix));
                _parent.NotifyControlChanged();
                RecalculateAudioLevel();
            }
        }
    }

    public bool ChannelIsMuted => _channelVm.IsMuted;
    public bool ChannelIsDeviceHardwareMuted => _channelVm.IsObvotoDeviceHardwareInputMuted;
    public bool AlwaysShowSliders => _mixVm.AlwaysShowSliders;
    public float InputChannelVolume => _channelVm.InputChannelVolume;

    public IMixingTableOutputMixViewModel OutputMixViewModel => _mixVm;

    /// <summary>
    /// Remote cells have no ducking, so this is always a disabled ducking view model.
    /// </summary>
    public DuckingElementViewModel DuckingViewModel { get; }

    /// <summary>
    /// Pinned unsupported with a no-op apply.
    /// </summary>
    public SupportedProperty<bool> LowLatencyMonitoring { get; }

    public bool IsXLRProConnected => false;
    public double OutputWidth => _mixVm.Width;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddToMixCommand))]
    public partial bool IsAddToMixBlocked { get; private set; }

    public RemoteMixerElementViewModel(RemoteMixerViewModel parent, RemoteMixerChannelViewModel channelVm, RemoteMixerMixViewModel mixVm)
    {
        _parent = parent;
        _channelVm = channelVm;
        _mixVm = mixVm;
        ChannelId = channelVm.Id;
        MixId = mixVm.Id;
        Presence = channelVm.Presence;
        DuckingViewModel = new DisabledDuckingViewModel();
        LowLatencyMonitoring = new SupportedProperty<bool>(
            initialValue: false,
            initiallySupported: false,
            applyAllChannel: _ => { });

        _channelVm.PropertyChanged += OnChannelPropertyChanged;
        _mixVm.PropertyChanged += OnMixPropertyChanged;
        // The block state is set before the guard subscription, so the command's CanExecute is
        // correct from the start.
        RefreshAddToMixBlocked();
        _parent.FeedbackLoopGuard.Changed += OnFeedbackLoopGuardChanged;
    }

    /// <summary>
    /// Detaches every handler added in the constructor. The channel, mix and guard can outlive this
    /// cell, and any handler left attached would keep the cell referenced.
    /// </summary>
    public void Dispose()
    {
        _channelVm.PropertyChanged -= OnChannelPropertyChanged;
        _mixVm.PropertyChanged -= OnMixPropertyChanged;
        _parent.FeedbackLoopGuard.Changed -= OnFeedbackLoopGuardChanged;
        DuckingViewModel.Dispose();
    }

    bool CanAddToMix() => !IsAddToMixBlocked;

    [RelayCommand(CanExecute = nameof(CanAddToMix))]
    void AddToMix()
    {
        IsInMix = true;
    }

    [RelayCommand]
    void RemoveFromMix()
    {
        IsInMix = false;
    }

    void OnFeedbackLoopGuardChanged(object? sender, EventArgs e)
    {
        RefreshAddToMixBlocked();
    }

    void RefreshAddToMixBlocked()
    {
        // Adding is blocked while the guard finds a loop path through this cell. The guard's
        // Changed event re-runs this check, so the block follows edits made elsewhere.
        IsAddToMixBlocked = _parent.FeedbackLoopGuard.FindCellLoopPath(_parent.RemoteName, ChannelId, MixId) != null;
    }

    /// <summary>
    /// Applies the matching remote cell's volume/mute/in-mix state from an incoming snapshot.
    /// Volume and mute are only taken over while the incoming state has the cell in the mix.
    /// </summary>
    internal void ApplyFromSnapshot(float volume, bool isMuted, bool isInMix)
    {
        // Volume and mute are only taken over while the incoming state has the cell in the mix; a
        // snapshot that has the cell out of the mix leaves the last volume and mute in place, so
        // adding the cell back shows its earlier settings.
        if (isInMix)
        {
            if (_volumeLevel.ApplyIncoming(volume))
            {
                OnPropertyChanged(nameof(VolumeLevel));
            }

            if (_isMuted.ApplyIncoming(isMuted))
            {
                OnPropertyChanged(nameof(IsMuted));
            }
        }

        // In-mix is applied last and whatever the incoming value is. Snapshot changes raise only
        // PropertyChanged and never call NotifyControlChanged, so incoming values are not reported
        // back to the parent as user changes.
        if (_isInMix.ApplyIncoming(isInMix))
        {
            OnPropertyChanged(nameof(IsInMix));
        }
    }

    void OnChannelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(RemoteMixerChannelViewModel.IsMuted):
                OnPropertyChanged(nameof(ChannelIsMuted));
                RecalculateAudioLevel();
                break;
            // Hardware mute only changes what is shown; it does not silence the computed level.
            case nameof(RemoteMixerChannelViewModel.IsObvotoDeviceHardwareInputMuted):
                OnPropertyChanged(nameof(ChannelIsDeviceHardwareMuted));
                break;
            case nameof(RemoteMixerChannelViewModel.InputChannelVolume):
                OnPropertyChanged(nameof(InputChannelVolume));
                break;
            case nameof(RemoteMixerChannelViewModel.Presence):
                Presence = _channelVm.Presence;
                break;
            case nameof(RemoteMixerChannelViewModel.AudioLevel):
                RecalculateAudioLevel();
                break;
        }
    }

    void RecalculateAudioLevel()
    {
        AudioLevel level;
        // A muted cell, a muted channel or a cell outside the mix always shows silence, whatever
        // the channel is sending.
        if (IsMuted || ChannelIsMuted || !IsInMix)
        {
            level = new AudioLevel(0f, 0f);
        }
        else
        {
            // The volume is put through the software mixer curve before it scales the meter, so
            // the meter follows what is heard and not the raw slider position.
            float scale = AudioMixUtility.ApplyVolumeScaling(VolumeLevel, VolumeScalingCurve.SoftwareMixer);
            AudioLevel channelLevel = _channelVm.AudioLevel;
            level = new AudioLevel(scale * channelLevel.Left, scale * channelLevel.Right);
        }

        // Updates smaller than LevelChangeEpsilon on both sides are dropped to cut down meter
        // redraws. For example, going from 0.500 to 0.503 is kept back, while going to 0.506 is
        // raised.
        if (MathF.Abs(level.Left - AudioLevel.Left) < LevelChangeEpsilon
            && MathF.Abs(level.Right - AudioLevel.Right) < LevelChangeEpsilon)
        {
            return;
        }

        AudioLevel = level;
    }

    void OnMixPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(RemoteMixerMixViewModel.Width):
                OnPropertyChanged(nameof(OutputWidth));
                break;
            case nameof(RemoteMixerMixViewModel.AlwaysShowSliders):
                OnPropertyChanged(nameof(AlwaysShowSliders));
                break;
        }
    }
}
