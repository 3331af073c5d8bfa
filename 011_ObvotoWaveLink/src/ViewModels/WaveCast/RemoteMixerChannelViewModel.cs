using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Remote counterpart of an input channel in the WaveCast remote mixer.
/// It is an <see cref="IAsyncInputAggregator"/> too, so the shared input-selection dialog can list its inputs.
/// </summary>
public sealed partial class RemoteMixerChannelViewModel : ObservableObject, IInputChannelSettingsViewModel, IAsyncInputAggregator
{
    private readonly RemoteMixerViewModel _parent;
    private readonly DirtyTrackedValue<float> _inputChannelVolume;
    private readonly DirtyTrackedValue<bool> _isMuted;

    [ObservableProperty]
    private string _id;

    [ObservableProperty]
    private string _name;

    [ObservableProperty]
    private AudioLevel _audioLevel;

    [ObservableProperty]
    private Guid _selectedIcon;

    [ObservableProperty]
    private bool _isAppChannel;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsObvotoDevice))]
    [NotifyPropertyChangedFor(nameof(IsAppChannelOrExternalDevice))]
    private WaveDeviceType _waveDeviceType;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsChannelInteractive))]
    private InputPresence _presence;

    /// <summary>
    /// Interactive as soon as the channel has any process row, even if some inputs are absent.
    /// </summary>
    public bool IsChannelInteractive => Processes.Count > 0 || Presence.AllInputsPresent;

    [ObservableProperty]
    private bool _isObvotoDeviceHardwareInputMuted;

    [ObservableProperty]
    private string? _waveCastSourceComputerName;

    [ObservableProperty]
    private string? _waveCastSourceMixId;

    /// <summary>
    /// A channel row of a remote mixer; its state arrives through <see cref="ApplyDto"/>, its
    /// changes go out through the parent.
    /// </summary>
    public RemoteMixerChannelViewModel(RemoteMixerViewModel parent)
    {
        _parent = parent;
        _id = string.Empty;
        _name = string.Empty;
        _inputChannelVolume = new DirtyTrackedValue<float>(1f, DirtyTrackedValue.FloatTolerance(0.001f));
        _isMuted = new DirtyTrackedValue<bool>(false);
        Processes = [];
        InputChannels = [];
        Effects = new RemoteChannelEffectsViewModel(PushEffectParameter);
    }

    public ObservableCollection<RemoteProcessRowViewModel> Processes { get; }

    public ObservableCollection<IAsyncInputDescription> InputChannels { get; }

    /// <summary>
    /// The picker's list for this channel: the remote processes and the other computers' WaveCast mixes, without remote devices.
    /// </summary>
    public System.Collections.Generic.ICollection<IAsyncInputDescription> Inputs => RemoteInputCatalog.Inputs(
        System.Array.Empty<RemoteAudioDeviceDto>(), _parent.AvailableProcesses, _parent.GetRoutedProcessIds(Id),
        _parent.AvailableWaveCastPeerMixes, _parent.LocalizationManager, _parent.FileSystem,
        owningChannelId: Id, blockedPeerMixIds: _parent.GetBlockedPeerMixIds(Id));

    /// <summary>
    /// The WaveCast mixes that are already routed elsewhere, shown in their own container of the picker.
    /// </summary>
    public System.Collections.Generic.ICollection<IAsyncInputDescription> RoutedInputs => RemoteInputCatalog.RoutedInputs(
        _parent.AvailableWaveCastPeerMixes, _parent.LocalizationManager, Id, _parent.GetBlockedPeerMixIds(Id));

    /// <summary>The shared picker's empty container; a remote channel never fills it.</summary>
    public System.Collections.Generic.ICollection<IAsyncInputDescription> EmptyInputs { get; } = new System.Collections.ObjectModel.ObservableCollection<IAsyncInputDescription>();

    public event System.EventHandler? AvailableInputsChanged;

    IAsyncRelayCommand IAsyncInputAggregator.OpenNoAppsFoundCommand
    {
        get;
    } = new AsyncRelayCommand(() => System.Threading.Tasks.Task.CompletedTask);

    /// <summary>
    /// A remote channel has no local install list, so refreshing completes immediately.
    /// </summary>
    System.Threading.Tasks.Task IAsyncInputAggregator.RefreshInstalledApplicationsAsync(bool force) => System.Threading.Tasks.Task.CompletedTask;

    /// <summary>
    /// Lets the open picker re-read Inputs and RoutedInputs after the parent's lists change.
    /// </summary>
    internal void NotifyAvailableInputsChanged() => AvailableInputsChanged?.Invoke(this, System.EventArgs.Empty);

    public RemoteChannelEffectsViewModel Effects
    {
        get;
    }

    /// <summary>The reason this channel shows no effects, or null when it has effect rows.</summary>
    string? IInputChannelSettingsViewModel.EffectsUnavailableReason => Effects.HasAnyEffectRows ? null : _parent.LocalizationManager.Get("WaveCast_RemoteMixer_EffectsDisabled_Tooltip");

    /// <summary>
    /// The parameter is identified to the server by its Key, not by the object.
    /// </summary>
    private void PushEffectParameter(ChannelEffectParameter parameter, double value) => _parent.PushCommand(RemoteMixerCommands.SetChannelEffectParameter(Id, parameter.Key, value));

    /// <summary>
    /// Refreshes the icons of the channel's process rows and of the picker's inputs from the server's process catalog.
    /// </summary>
    internal void RefreshInputChannelIcons(IReadOnlyDictionary<string, RemoteProcessDto> catalog)
    {
        // Rows missing from the catalog, or catalog entries with an empty IconPath, keep their
        // current icon.
        foreach (RemoteProcessRowViewModel process in Processes)
        {
            if (catalog.TryGetValue(process.Id, out RemoteProcessDto? catalogProcess) && !string.IsNullOrEmpty(catalogProcess.IconPath))
            {
                process.IconPath = catalogProcess.IconPath;
            }

            // Picker entries share their Id with the process rows, so they are matched by Id.
            if (InputChannels.FirstOrDefault(i => ((RemoteAppInputDescription)i).Id == process.Id) is RemoteAppInputDescription input)
            {
                input.Apply(process.ToDto(), catalog);
            }
        }
    }

    public void Rename(string name)
    {
        // An exact match with the current name returns before trimming. Name is never set here; it
        // only changes when the server's echo comes back through ApplyDto.
        if (name == Name) { return; }

        // The trimmed text is what gets sent. For example, " Mix " while Name is "Mix" trims to
        // the same name and sends nothing, and an all-space name is never sent.
        string? trimmed = name.Trim();
        if (!string.IsNullOrWhiteSpace(trimmed) && trimmed != Name)
        {
            _parent.PushCommand(RemoteMixerCommands.RenameChannel(Id, trimmed));
        }
    }

    public void ChangeIcon(Guid iconId)
    {
        if (iconId == SelectedIcon) { return; }

        // The icon is set locally before the command is pushed, so the picker shows it at once.
        // ApplyDto later overwrites it with the server's IconId.
        SelectedIcon = iconId;
        _parent.PushCommand(RemoteMixerCommands.ChangeChannelIcon(Id, iconId));
    }

    [RelayCommand]
    private void RemoveInputChannel(IAsyncInputDescription inputChannel)
    {
        // An empty or missing process id sends nothing.
        if (inputChannel is RemoteAppInputDescription { Id: { Length: > 0 } processId })
        {
            _parent.PushCommand(RemoteMixerCommands.RemoveProcessFromChannel(Id, processId));
        }
    }

    /// <summary>
    /// Add is unavailable for an item whose add is blocked, so the picker's Add can never push a no-op.
    /// </summary>
    private static bool CanAddInputChannel(AddInputArguments args) => args?.InputDescription?.IsAddBlocked != true;

    [RelayCommand(CanExecute = nameof(CanAddInputChannel))]
    private void AddInputChannel(AddInputArguments args)
    {
        IAsyncInputDescription? description = args?.InputDescription;
        // An available app without a ProcessId is ignored.
        if (description is RemoteAvailableAppDescription app)
        {
            if (!string.IsNullOrEmpty(app.ProcessId))
            {
                _parent.PushCommand(RemoteMixerCommands.AddProcessToChannel(Id, app.ProcessId));
            }
        }
        else if (description is IWaveCastInputDescription peer && _parent.IsOwnPeerMix(peer.SourceComputerName))
        {
            _parent.PushCommand(RemoteMixerCommands.AddWaveCastToChannel(Id, peer.SourceComputerName, peer.SourceMixId));
        }
    }

    /// <summary>Always false on a remote channel.</summary>
    bool IMixingTableInputChannelViewModel.IsAnyEffectActive => false;

    bool IMixingTableInputChannelViewModel.ShowEffectsButton => false;

    bool IMixingTableInputChannelViewModel.OpensDialogOnEffectsTab => IsObvotoDevice;

    /// <summary>A remote channel never shows a "held" sub-badge.</summary>
    string? IMixingTableInputChannelViewModel.WaveCastLoopHeldSourceLabel => null;

    /// <summary>A remote channel never carries local Windows audio enhancements.</summary>
    bool IMixingTableInputChannelViewModel.HasWindowsAudioEnhancements => false;

    ICommand? IMixingTableInputChannelViewModel.OpenWindowsAudioSettingsCommand => null;

    /// <summary>Never true here - remote channels have no local device picker.</summary>
    bool IInputChannelSettingsViewModel.ShowDeviceName => false;

    /// <summary>Never used here - remote channels have no local device picker.</summary>
    string IInputChannelSettingsViewModel.DeviceName => string.Empty;

    /// <summary>Never true here - this channel has no local sample recorder.</summary>
    bool IInputChannelSettingsViewModel.ShowSampleRecorder => false;

    /// <summary>Never true here.</summary>
    bool IInputChannelSettingsViewModel.IsPresentObvotoDevice => false;

    /// <summary>Never used here - <see cref="IInputChannelSettingsViewModel.ShowSampleRecorder"/> is always false on a remote channel.</summary>
    ViewModels.SampleRecorder.SampleRecorderViewModel? IInputChannelSettingsViewModel.SampleRecorderViewModel => null;

    /// <summary>Never used here - remote channels have no local ducking data.</summary>
    ViewModels.Ducking.DuckingTableViewModel? IInputChannelSettingsViewModel.BuildDuckingTable() => null;

    /// <summary>The strip's own picker-add command.</summary>
    ICommand IInputChannelSettingsViewModel.AddInputChannelCommand => AddInputChannelCommand;

    /// <summary>The strip's own picker-remove command.</summary>
    ICommand IInputChannelSettingsViewModel.RemoveInputChannelCommand => RemoveInputChannelCommand;

    public bool IsAppChannelOrExternalDevice => !IsObvotoDevice;
    /// <summary>
    /// Any device type other than NONE counts as a device channel.
    /// </summary>
    public bool IsObvotoDevice => WaveDeviceType != WaveDeviceType.NoWaveDevice;

    /// <summary>
    /// Name of the WaveCast source this channel is carrying, or null when it carries none.
    /// </summary>
    public string? WaveCastSourceLabel => Processes.FirstOrDefault(process => process.IsWaveCastSession && !string.IsNullOrEmpty(process.WaveCastSourceName))?.WaveCastSourceName;

    /// <summary>
    /// Whether this channel's icons come from the device icon set rather than from app icons.
    /// </summary>
    public bool UsesDeviceIconSet => !IsAppChannel || IsObvotoDevice;

    public float InputChannelVolume
    {
        get => _inputChannelVolume.Value;
        set
        {
            // The parent is notified only when the dirty-tracked value actually changed, so
            // setting the same value twice sends nothing.
            if (_inputChannelVolume.Set(value))
            {
                OnPropertyChanged();
                _parent.NotifyControlChanged();
            }
        }
    }

    public bool IsMuted
    {
        get => _isMuted.Value;
        set
        {
            // Same rule as the volume: an unchanged mute value neither notifies nor triggers a
            // push.
            if (_isMuted.Set(value))
            {
                OnPropertyChanged();
                _parent.NotifyControlChanged();
            }
        }
    }

    public void ApplyDto(RemoteChannelDto dto)
    {
        Id = dto.Id;
        Name = dto.Name;
        SelectedIcon = dto.IconId;
        IsAppChannel = dto.IsAppChannel;
        IsObvotoDeviceHardwareInputMuted = dto.IsHardwareInputMuted;
        WaveCastSourceComputerName = dto.WaveCastSourceComputerName;
        WaveCastSourceMixId = dto.WaveCastSourceMixId;
        // Raises a change only when ApplyIncoming reports one, so an unchanged server echo does
        // not notify bindings.
        if (_inputChannelVolume.ApplyIncoming(dto.Level)) { OnPropertyChanged(nameof(InputChannelVolume)); }
        if (_isMuted.ApplyIncoming(dto.IsMuted)) { OnPropertyChanged(nameof(IsMuted)); }

        // The catalog is read once and shared by both syncs below, so row icons and picker icons
        // come from the same snapshot.
        IReadOnlyDictionary<string, RemoteProcessDto> catalog = _parent.GetAvailableProcessCatalog();

        ObservableCollectionSync.Sync(
            Processes,
            dto.Processes,
            vm => vm.Id,
            d => d.Id,
            d => new RemoteProcessRowViewModel(d),
            (existing, incoming) =>
            {
                existing.Name = incoming.Name;
                // A non-empty icon from the server's process catalog wins over the icon carried in
                // the channel DTO.
                existing.IconPath = catalog.TryGetValue(incoming.Id, out RemoteProcessDto? catalogProcess) && !string.IsNullOrEmpty(catalogProcess.IconPath)
                    ? catalogProcess.IconPath
                    : incoming.IconPath;
                existing.IsPresent = incoming.IsPresent;
                existing.GlyphIconId = incoming.GlyphIconId;
                existing.IsWaveCastSession = incoming.IsWaveCastSession;
                existing.WaveCastSourceName = incoming.WaveCastSourceName;
            }
        );

        // WaveCastSourceLabel is derived from Processes, so it is raised only after the sync has
        // updated the rows.
        OnPropertyChanged(nameof(WaveCastSourceLabel));

        // A channel without processes that is a device (or not an app channel) shows the device itself as its input.
        bool isObvotoChannel = dto.Processes.Count == 0 && (dto.WaveDeviceType != WaveDeviceType.NoWaveDevice || !dto.IsAppChannel);

        // The synthetic device entry reuses the channel's Id as its key. It therefore stays one
        // stable item across updates until real processes appear.
        IReadOnlyList<RemoteProcessDto> inputProcesses = isObvotoChannel
            ? new List<RemoteProcessDto> { new() {
                Id = dto.Id,
                Name = dto.Name,
                IconPath = dto.WaveDeviceType.ToDeviceImage().ToString(),
                IsPresent = dto.IsPresent
            } }
            : dto.Processes;

        // Device inputs other than XLR Pro models get the light icon plate.
        bool usesLightIconPlate = isObvotoChannel
            && dto.WaveDeviceType != WaveDeviceType.NoWaveDevice
            && !dto.WaveDeviceType.IsXlrProDevice();

        // Every item created here is a RemoteAppInputDescription. The casts in this sync and in
        // RefreshInputChannelIcons rely on that.
        ObservableCollectionSync.Sync(
            InputChannels,
            inputProcesses,
            vm => ((RemoteAppInputDescription)vm).Id,
            d => d.Id,
            d => new RemoteAppInputDescription(d, catalog) { UsesLightIconPlate = usesLightIconPlate },
            (vm, d) =>
            {
                var model = (RemoteAppInputDescription)vm;
                model.Apply(d, catalog);
                // The plate flag is reapplied on every update because the device type of an
                // existing entry can change.
                model.UsesLightIconPlate = usesLightIconPlate;
            }
        );

        // Set after both syncs. Its change notification also refreshes IsObvotoDevice and
        // IsAppChannelOrExternalDevice, which then see the new inputs.
        WaveDeviceType = dto.WaveDeviceType;
        // Effects follow the device type and parameters of this same DTO.
        Effects.Apply(dto.WaveDeviceType, dto.DeviceParameters);

        // Counts the present processes; a channel without processes counts itself.
        Presence = dto.Processes.Count > 0
            ? new InputPresence(dto.Processes.Count, dto.Processes.Count(p => p.IsPresent))
            : new InputPresence(1, dto.IsPresent ? 1 : 0);
    }
}
