using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// An output mix of a remote Wave Link, shown in the mixing table like a local mix. Its state comes
/// from the peer's snapshots through <see cref="ApplyDto"/>; volume and mute go back in the control
/// state, every other change as a command to the peer, whose echo then updates this view model.
/// </summary>
public sealed partial class RemoteMixerMixViewModel : ObservableObject, IOutputMixSettingsViewModel, IDisposable
{
    private readonly DirtyTrackedValue<float> _volume = new(1f, DirtyTrackedValue.FloatTolerance(0.001f));
    private readonly DirtyTrackedValue<bool> _isMuted = new(false);

    public RemoteMixerMixViewModel(RemoteMixerViewModel parent)
    {
        Parent = parent;
        MasterOutput = new RemoteMixMasterOutput(this);
        OutputDevices.CollectionChanged += (_, _) => OnOutputDevicesChanged();
        RemoveWaveCastOutputCommand = new RelayCommand(() => { }, () => false);
    }

    public RemoteMixerViewModel Parent { get; }

    [ObservableProperty]
    private string _id = string.Empty;

    [ObservableProperty]
    private string _name = string.Empty;

    [ObservableProperty]
    private Guid _selectedIcon;

    [ObservableProperty]
    private double _width;

    [ObservableProperty]
    private bool _alwaysShowSliders = true;

    [ObservableProperty]
    private AudioLevel _audioLevel;

    [ObservableProperty]
    private bool _hasWaveCastOutput;

    [ObservableProperty]
    private bool _isMaximizerOn;

    [ObservableProperty]
    private float _maximizerValue;

    public ObservableCollection<RemoteMixerElementViewModel> Elements { get; } = [];

    IReadOnlyList<IMixingTableElementViewModel> IMixingTableOutputMixViewModel.Elements => Elements;

    public ObservableCollection<RemoteOutputDeviceViewModel> OutputDevices { get; } = [];

    public IOutputVolume MasterOutput { get; }

    public ObservableCollection<object> OutputListItems { get; } = [];

    public float Volume
    {
        get => _volume.Value;
        set
        {
            if (_volume.Set(value))
            {
                OnPropertyChanged();
                Parent.NotifyControlChanged();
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
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsEffectivelyMuted));
                OnPropertyChanged(nameof(OutputDevicesMutedOrPresentText));
                Parent.NotifyControlChanged();
            }
        }
    }

    /// <summary>The peer's own main output is not selectable from here.</summary>
    public bool IsMainOutputDeviceSelected => false;

    public int OutputDeviceCount => OutputDevices.Count;

    public bool IsEffectivelyMuted => MixOutputState.IsEffectivelyMuted(IsMuted, OutputSamples);

    public string OutputDevicesMutedOrPresentText => MixOutputWarningText.Get(MixOutputState.Classify(IsMuted, OutputSamples), Parent.LocalizationManager);

    /// <summary>The peer does not send its maximizer, so none is shown for a remote mix.</summary>
    public bool ShowMaximizer => false;

    public float MaximizerAttenuation => 0f;

    /// <summary>A Wave Cast output is added on the peer itself, not from a remote mixer.</summary>
    public bool CanAddWaveCastOutputNow => false;

    public bool IsWaveCastLicensed => false;

    public IRelayCommand RemoveWaveCastOutputCommand { get; }

    /// <summary>Devices of the peer that no mix uses yet.</summary>
    public IReadOnlyList<IOutputDeviceCandidate> OutputDevicesToAddFromNoMix => Parent.AvailableOutputDevices
        .Where(device => !Parent.Mixes.Any(mix => mix.OutputDevices.Any(output => output.DeviceId == device.Id)))
        .Select(device => new RemoteOutputDeviceCandidate(device))
        .ToList();

    /// <summary>Devices of the peer that another mix uses.</summary>
    public IReadOnlyList<IOutputDeviceCandidate> OutputDevicesToAddFromOtherMix => Parent.AvailableOutputDevices
        .Where(device => OutputDevices.All(output => output.DeviceId != device.Id)
                         && Parent.Mixes.Any(mix => mix != this && mix.OutputDevices.Any(output => output.DeviceId == device.Id)))
        .Select(device => new RemoteOutputDeviceCandidate(device))
        .ToList();

    public bool ExistOutputDevicesToAddFromNoMix => OutputDevicesToAddFromNoMix.Count > 0;

    public bool ExistOutputDevicesToAddFromOtherMix => OutputDevicesToAddFromOtherMix.Count > 0;

    public bool ExistOutputDevicesToAdd => ExistOutputDevicesToAddFromNoMix || ExistOutputDevicesToAddFromOtherMix;

    ICommand IOutputMixSettingsViewModel.RemoveOutputDeviceFromMixCommand => RemoveOutputDeviceFromMixCommand;

    private IEnumerable<MixOutputSample> OutputSamples => OutputDevices.Select(output => new MixOutputSample(output.IsPresent, output.IsMuted));

    public void SelectAsListeningMix()
    {
    }

    public void ToggleIsSelectedForMainOutputDevice()
    {
    }

    public void Rename(string name)
    {
        string trimmed = name.Trim();
        if (!string.IsNullOrWhiteSpace(trimmed) && trimmed != Name)
        {
            Parent.PushCommand(RemoteMixerCommands.RenameMix(Id, trimmed));
        }
    }

    public void ChangeIcon(Guid iconId)
    {
        if (iconId == SelectedIcon) { return; }

        // Shown at once; the peer's echo confirms it through ApplyDto.
        SelectedIcon = iconId;
        Parent.PushCommand(RemoteMixerCommands.ChangeMixIcon(Id, iconId));
    }

    public void AssignOutputDevice(IOutputDeviceCandidate device)
    {
        if (device is RemoteOutputDeviceCandidate candidate)
        {
            Parent.PushCommand(RemoteMixerCommands.AssignOutputDeviceToMix(Id, candidate.Device.Id));
        }
    }

    [RelayCommand]
    private void AssignOutputDeviceToMix(IOutputDeviceCandidate device) => AssignOutputDevice(device);

    [RelayCommand]
    private void RemoveOutputDeviceFromMix(RemoteOutputDeviceViewModel device)
    {
        Parent.PushCommand(RemoteMixerCommands.RemoveOutputDeviceFromMix(Id, device.DeviceId));
    }

    /// <summary>
    /// Takes over a snapshot of the mix; the output devices are matched by id, so a device that
    /// stays keeps its view model.
    /// </summary>
    public void ApplyDto(RemoteMixDto dto, IReadOnlyList<RemoteAudioDeviceDto> outputCatalog)
    {
        Id = dto.Id;
        Name = dto.Name;
        SelectedIcon = dto.IconId;
        HasWaveCastOutput = dto.HasWaveCastOutput;
        if (_volume.ApplyIncoming(dto.Volume)) { OnPropertyChanged(nameof(Volume)); }
        if (_isMuted.ApplyIncoming(dto.IsMuted)) { OnPropertyChanged(nameof(IsMuted)); }

        OutputDevices.Sync(
            dto.OutputDevices,
            vm => vm.DeviceId,
            d => d.Id,
            d => new RemoteOutputDeviceViewModel(d, this),
            (vm, d) => vm.ApplySnapshot(d.Volume, d.IsMuted, d.IsPresent));

        OnOutputDevicesChanged();
    }

    public void Dispose()
    {
        foreach (RemoteMixerElementViewModel element in Elements)
        {
            element.Dispose();
        }

        Elements.Clear();
    }

    /// <summary>On shutdown the elements are released without touching the collections bound to the view.</summary>
    public void DisposeForShutdown()
    {
        foreach (RemoteMixerElementViewModel element in Elements)
        {
            element.Dispose();
        }
    }

    private void OnOutputDevicesChanged()
    {
        OutputListItems.Clear();
        foreach (RemoteOutputDeviceViewModel output in OutputDevices)
        {
            OutputListItems.Add(output);
        }

        OnPropertyChanged(nameof(OutputDeviceCount));
        OnPropertyChanged(nameof(IsEffectivelyMuted));
        OnPropertyChanged(nameof(OutputDevicesMutedOrPresentText));
        OnPropertyChanged(nameof(OutputDevicesToAddFromNoMix));
        OnPropertyChanged(nameof(OutputDevicesToAddFromOtherMix));
        OnPropertyChanged(nameof(ExistOutputDevicesToAdd));
    }
}
