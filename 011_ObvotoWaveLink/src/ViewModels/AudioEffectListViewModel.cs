using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.Wrappers;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Models;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.ViewModels.Devices;
using System.Text.RegularExpressions;
namespace Obvoto.WaveLink.ViewModels;
public sealed partial class AudioEffectListViewModel : ObservableObject, IDisposable
{
    private readonly ILogger<AudioEffectListViewModel> _log;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioEffectClipboardService _clipboard;
    private readonly IDispatcherQueueWrapper _queueWrapper;
    private readonly IAudioEffectViewModelFactory _audioEffectFactory;
    private readonly AppLogic.Models.Configuration.AudioInput.IAudioInputModel _audioInputModel;
    private readonly IChannelBoostService _channelBoostService;
    private readonly ObvotoDeviceViewModel _obvotoDeviceViewModel;
    private readonly DeviceListViewModel _deviceListViewModel;
    private TaskCompletionSource<AudioEffectViewModel>? _pendingAddEffect;
    /// <summary>
    /// Gets whether we should show the channel boost
    /// </summary>
    [ObservableProperty]
    public partial bool ShowChannelBoost { get; set; }

    /// <summary>
    /// Gets whether the channel boost is on or off.
    /// Bypass is the inverse of this (UI state only).
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyEffectActive))]
    private bool _isChannelBoostOn;

    /// <summary>
    /// This flag is true only while service state is being copied into the properties. Both change
    /// partials check it so that they push only user edits to the channel boost service.
    /// </summary>
    private bool _isApplyingBoostFromService;

    partial void OnIsChannelBoostOnChanged(bool value)
    {
        if (_isApplyingBoostFromService)
        {
            return;
        }

        // The service takes an enabled flag while the UI works with bypass, so the value is
        // inverted here and inverted again in SetChannelBoostBypassState.
        SetChannelBoostBypassState(!value);
    }

    private void SetChannelBoostBypassState(bool isBypassed)
    {
        _channelBoostService.SetEnabled(
            _audioInputModel.InputId,
            !isBypassed);
    }

    /// <summary>
    /// Gets the decibel value of the channel boost where 0db is no boost
    /// </summary>
    [ObservableProperty]
    private double _channelBoostDecibelValue;

    partial void OnChannelBoostDecibelValueChanged(double value)
    {
        if (_isApplyingBoostFromService)
        {
            return;
        }

        SetChannelBoostValue(value);
    }

    /// <summary>
    /// Sets the decibel value of the channel boost through the service
    /// </summary>
    private void SetChannelBoostValue(double decibelValue)
    {
        _channelBoostService.SetBoostDb(
            _audioInputModel.InputId,
            decibelValue);
    }

    public ObvotoDeviceViewModel ObvotoDeviceViewModel => _obvotoDeviceViewModel;
    /// <summary>
    /// Gets whether any audio effect is enabled or channel boost is active
    /// </summary>
    public bool IsAnyEffectActive => AudioEffectsList.Any(ae => ae.IsEnabled) || IsChannelBoostOn;

    /// <summary>
    /// Updates the show channel boost property based on the available Obvoto devices
    /// </summary>
    private void UpdateShowChannelBoost()
    {
        var hasXLRPro = _deviceListViewModel.ObvotoDevices.Any(d => d.IsXLRPro && d.IsPresent);
        // A null device view model is treated as matching, so only the presence of an XLR Pro
        // device decides visibility in that case.
        var isXLRProUSBAux = _obvotoDeviceViewModel == null || _obvotoDeviceViewModel.IsXLRProUSBAux;
        ShowChannelBoost = hasXLRPro && isXLRProUSBAux;
    }

    /// <summary>
    /// Handles changes to the Obvoto devices collection when devices are added or removed
    /// </summary>
    private void OnObvotoDevicesCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Collection changes may arrive off the UI thread, so the update is queued on the
        // dispatcher. The same applies to the other handlers that enqueue.
        _queueWrapper.TryEnqueue(UpdateShowChannelBoost);
    }

    /// <summary>
    /// Handles channel boost changes from the service
    /// </summary>
    private void OnChannelBoostChanged(object? sender, ChannelBoostChangedEventArgs e)
    {
        // The service raises BoostChanged for every input, and only this channel's input is
        // handled.
        if (e.InputId != _audioInputModel.InputId)
        {
            return;
        }

        _queueWrapper.TryEnqueue(() =>
        {
            var boostState = _channelBoostService.GetBoost(_audioInputModel.InputId);
            // Saving and restoring the previous flag value, rather than forcing it to false, keeps
            // the suppression intact if this block ever runs while a service update is already
            // being applied.
            var previousValue = _isApplyingBoostFromService;
            // While this flag is set, the property-changed partials skip their calls back into the
            // service. Otherwise the values just read from the service would be written straight
            // back, raising BoostChanged again.
            _isApplyingBoostFromService = true;
            try
            {
                IsChannelBoostOn = boostState.IsEnabled;
                ChannelBoostDecibelValue = boostState.BoostDb;
            }
            finally
            {
                _isApplyingBoostFromService = previousValue;
            }
        });
    }

    /// <summary>
    /// Gets whether any audio effect has been added
    /// </summary>
    public bool HasAnyEffects => AudioEffectsList.Any();

    /// <summary>
    /// The list of audio effects applied to the stream.
    /// </summary>
    public ObservableCollection<AudioEffectViewModel> AudioEffectsList { get; }

    /// <summary>
    /// Raised whenever an audio effect has been changed in any way possible.
    /// </summary>
    public event EventHandler? AudioEffectConfigChanged;

    /// <summary>
    /// Gets whether a plugin scan is currently in progress.
    /// </summary>
    [ObservableProperty]
    public partial bool IsPluginScanInProgress { get; set; }

    /// <summary>
    /// Gets whether the current scan is the initial startup scan.
    /// </summary>
    [ObservableProperty]
    public partial bool IsStartupScanInProgress { get; set; }

    /// <summary>
    /// This flag is set in the constructor from the last scan result. It is read and written in
    /// queued dispatcher callbacks.
    /// </summary>
    private volatile bool _startupScanCompleted;

    /// <summary>
    /// Gets the current scan progress
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ScanProgressText))]
    public partial double ScanProgress { get; set; }

    /// <summary>
    /// Gets the progress text in percentage format
    /// </summary>
    public string ScanProgressText => $"{ScanProgress:F0}%";

    /// <summary>
    /// Gets whether the clipboard has valid audio effect data to paste
    /// </summary>
    [ObservableProperty]
    public partial bool CanPaste { get; set; }

    /// <summary>
    /// Gets whether more than one effect is currently selected
    /// </summary>
    [ObservableProperty]
    public partial bool HasMultipleSelected { get; set; }

    /// <summary>
    /// Gets whether the clipboard contains more than one audio effect
    /// </summary>
    [ObservableProperty]
    public partial bool HasMultipleClipboardItems { get; set; }

    /// <summary>
    /// Gets the number of audio effects currently in the clipboard
    /// </summary>
    [ObservableProperty]
    public partial int ClipboardItemCount { get; set; }

    private IList<AudioEffectViewModel> _selectedEffects = [];
    /// <summary>
    /// Gets or sets the currently selected audio effects in the list.
    /// This data is bound to the ListView.SelectedItems from the UI, not the ViewModel, so we use a setter to keep it in sync.
    /// </summary>
    public IList<AudioEffectViewModel> SelectedEffects
    {
        get => _selectedEffects;
        set
        {
            _selectedEffects = value;
            // The multi-select flag is updated in the setter because the UI assigns this list
            // directly instead of going through a bound property.
            HasMultipleSelected = value.Count > 1;
        }
    }

    /// <inheritdoc />
    public AudioEffectListViewModel(
        IAudioInputModel audioInputModel,
        IAudioPluginHostService audioPluginHostService,
        IAudioEffectClipboardService clipboard,
        IChannelBoostService channelBoostService,
        ObvotoDeviceViewModel obvotoDeviceViewModel,
        IDispatcherQueueWrapper queueWrapper,
        IAudioEffectViewModelFactory audioEffectFactory,
        DeviceListViewModel deviceListViewModel,
        ILogger<AudioEffectListViewModel> logger)
    {
        _log = logger;
        _audioPluginHostService = audioPluginHostService;
        _clipboard = clipboard;
        _queueWrapper = queueWrapper;
        _audioEffectFactory = audioEffectFactory;
        _audioInputModel = audioInputModel;
        _channelBoostService = channelBoostService;
        _obvotoDeviceViewModel = obvotoDeviceViewModel;
        _deviceListViewModel = deviceListViewModel;

        this.AudioEffectsList = new ObservableCollection<AudioEffectViewModel>();

        CanPaste = _clipboard.HasData;
        HasMultipleClipboardItems = _clipboard.ClipboardData != null && _clipboard.ClipboardData.Count > 1;
        ClipboardItemCount = _clipboard.ClipboardData?.Count ?? 0;
        _clipboard.ClipboardChanged += OnClipboardChanged;

        _audioPluginHostService.PluginScannerProgressChanged += OnPluginScannerProgressChanged;
        _audioPluginHostService.PluginScanFinished += OnPluginScanFinished;
        // If a startup scan has already finished before this view model exists, later scans are
        // not shown as startup scans.
        _startupScanCompleted = _audioPluginHostService.PluginScanResult?.isAtStartup == true;


        // The lock covers both the snapshot of the configurations and the subscription, so a
        // configuration added or removed between the two cannot be missed.
        using (audioInputModel.PluginConfigsLock.EnterScope())
        {
            ObservableCollection<AudioEffectViewModel> audioEffectsList = [];

            foreach (var aim in audioInputModel.UserAudioPluginConfigurations.Select(aim =>
                     {
                         var aeVm = _audioEffectFactory.New(aim, _audioInputModel, _obvotoDeviceViewModel);
                         aeVm.EffectStateChanged += NotifyEffectStateChangedEventHandler;
                         return aeVm;
                     }))
            {
                audioEffectsList.Add(aim);
            }

            // This replaces the empty collection created above. Subscriptions to AudioEffectsList
            // must come after this line, as the one below does, or they would be attached to the
            // discarded instance.
            AudioEffectsList = audioEffectsList;

            ((System.Collections.Specialized.INotifyCollectionChanged)audioInputModel.UserAudioPluginConfigurations).CollectionChanged += OnAudioPluginConfigurationChanged;
        }

        // The same handler serves both collection changes and per-effect state changes, so
        // HasAnyEffects and IsAnyEffectActive refresh on add and remove too.
        AudioEffectsList.CollectionChanged += NotifyEffectStateChangedEventHandler;
        _deviceListViewModel.ObvotoDevices.CollectionChanged += OnObvotoDevicesCollectionChanged;
        UpdateShowChannelBoost();
        var currentBoost = _channelBoostService.GetBoost(_audioInputModel.InputId);
        // The backing fields are assigned directly so the generated change partials do not run
        // during construction. Those partials would write the values just read back to the
        // service.
        _isChannelBoostOn = currentBoost.IsEnabled;
        _channelBoostDecibelValue = currentBoost.BoostDb;
        _channelBoostService.BoostChanged += OnChannelBoostChanged;
    }

    /// <summary>
    /// Handles the change in the collection of audio plugins and mirrors it in the list of audio effect view models
    /// </summary>
    private void OnAudioPluginConfigurationChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        _queueWrapper.TryEnqueue(() =>
        {
            if (e is { Action: System.Collections.Specialized.NotifyCollectionChangedAction.Add, NewItems.Count: 1 })
            {
                // Only single-item notifications are mirrored. Multi-item Add, Remove, Move or
                // Replace events fall through, and only the config-changed event below is raised.
                var newConfig = (EWLWFilterConfiguration)e.NewItems[0]!;

                // check for duplicates if we pass in new config to respond to
                if (AudioEffectsList.Any(aevm => aevm.ConfigId == newConfig.GetFilterConfigID()))
                {
                    return; // do not replay the same one 
                }
                var viewModel = _audioEffectFactory.New(newConfig, _audioInputModel, _obvotoDeviceViewModel);
                viewModel.EffectStateChanged += NotifyEffectStateChangedEventHandler;
                // NewStartingIndex is used as is, so the view models keep the same order as the
                // configuration collection.
                AudioEffectsList.Insert(e.NewStartingIndex, viewModel);
                // This completes any AddAudioEffect call that is still awaiting. TrySetResult does
                // nothing if the source was already completed.
                _pendingAddEffect?.TrySetResult(viewModel);
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove
                     && e.OldItems is { Count: 1 })
            {
                var oldConfig = (EWLWFilterConfiguration)e.OldItems[0]!;
                var viewModel = AudioEffectsList.FirstOrDefault(aevm => aevm.ConfigId == oldConfig.GetFilterConfigID());
                if (viewModel == null)
                {
                    return;
                }

                // The handler is detached before Dispose so a disposed view model cannot raise
                // state changes into this list.
                viewModel.EffectStateChanged -= NotifyEffectStateChangedEventHandler;
                AudioEffectsList.Remove(viewModel);
                viewModel.Dispose();
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                // On Reset, every view model is unsubscribed and disposed before the list is
                // cleared, because the cleared items are no longer reachable.
                foreach (var viewModel in AudioEffectsList)
                {
                    viewModel.EffectStateChanged -= NotifyEffectStateChangedEventHandler;
                    viewModel.Dispose();
                }
                AudioEffectsList.Clear();
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move
                && e.OldItems is { Count: 1 })
            {
                var oldConfig = (EWLWFilterConfiguration)e.OldItems[0]!;
                var viewModel = AudioEffectsList.FirstOrDefault(aevm => aevm.ConfigId == oldConfig.GetFilterConfigID());
                if (viewModel == null)
                {
                    return;
                }

                var currentIndex = AudioEffectsList.IndexOf(viewModel);
                // A move to the current index is skipped, so no redundant Move notification
                // reaches the UI.
                if (currentIndex == e.NewStartingIndex)
                {
                    return;
                }

                AudioEffectsList.Move(currentIndex, e.NewStartingIndex);
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace
                && e.OldItems is { Count: 1 }
                && e.NewItems is { Count: 1 })
            {
                var oldConfig = e.OldItems[0] as EWLWFilterConfiguration;
                var newConfig = e.NewItems[0] as EWLWFilterConfiguration;
                if (oldConfig != null && newConfig != null)
                {
                    var viewModel = AudioEffectsList.FirstOrDefault(aevm => aevm.ConfigId == oldConfig.GetFilterConfigID());
                    if (viewModel != null)
                    {
                        // The replacement is subscribed before it enters the list, and the old
                        // item is unsubscribed before removal and disposed last. No live item is
                        // ever left without a handler.
                        var newViewModel = _audioEffectFactory.New(newConfig, _audioInputModel, _obvotoDeviceViewModel);
                        newViewModel.EffectStateChanged += NotifyEffectStateChangedEventHandler;
                        var index = AudioEffectsList.IndexOf(viewModel);
                        viewModel.EffectStateChanged -= NotifyEffectStateChangedEventHandler;
                        AudioEffectsList[index] = newViewModel;
                        viewModel.Dispose();
                    }
                }
            }

            // This is reached by every branch that does not return early, including event shapes
            // that changed nothing in the list.
            AudioEffectConfigChanged?.Invoke(this, EventArgs.Empty);
        });
    }

    /// <summary>
    /// Builds out the available AudioEffects hierarchy to pass into the UX
    /// </summary>
    /// <returns>An extensible AudioEffectTree that represents the available audio effects hierarchically</returns>
    internal IAudioEffectTree BuildAudioEffectTreeNode()
    {
        return new AudioEffectTree(this.GetAllAvailableAudioEffects());
    }

    /// <summary>
    /// Gets a flattened list of all available audio effects (native and VST plugins)
    /// </summary>
    /// <returns>List of categorizable audio effects</returns>
    internal IList<ICategorizable> GetAllAvailableAudioEffects()
    {
        // The plugin collection is disposed at the end of the method, and each plugin is disposed
        // right after its AudioEffectModel is built from it.
        using var allAudioPlugins = _audioPluginHostService.GetAllAudioPlugins();

        var audioEffects = new List<ICategorizable>();
        foreach (var plugin in allAudioPlugins.WhereNotNull())
        {
            using (plugin)
            {
                audioEffects.Add(new AudioEffectModel(plugin));
            }
        }

        return audioEffects;
    }

    /// <summary>
    /// Adds a new plugin to the end of the plugin chain on the channel.
    /// Waits for the <see cref="AudioPluginHostService"/> to add the plugin and the <see cref="AudioEffectListViewModel"/> to make the corresponding AudioEffectViewModel.
    /// </summary>
    /// <param name="audioEffectModel">The plugin model to add</param>
    /// <returns>An AudioEffectViewModel</returns>
    public async Task<AudioEffectViewModel> AddAudioEffect(AudioEffectModel audioEffectModel)
    {
        // The completion source is created before AddPluginToInput because the matching Add
        // notification can be queued before the call returns. The Add handler completes it with
        // the new view model.
        _pendingAddEffect = new TaskCompletionSource<AudioEffectViewModel>();
        var newFilterConfigId = _audioPluginHostService.AddPluginToInput(_audioInputModel, audioEffectModel.Id);

        // The effect may already have been added to the list before we wait for it.
        // In that case the existing-effect lookup is the authoritative path.
        var existingEffect = AudioEffectsList.FirstOrDefault(aevm => aevm.ConfigId == newFilterConfigId);
        if (existingEffect != null)
        {
            _pendingAddEffect = null;
            return existingEffect;
        }

        var newEffect = await _pendingAddEffect.Task;
        if (newEffect != null)
        {
            // The new effect itself is excluded, so its own name does not count as a conflict.
            var existingNames = AudioEffectsList.Where(e => e.ConfigId != newEffect.ConfigId).Select(e => e.DisplayName);
            var uniqueName = GetUniqueDisplayName(newEffect.DisplayName, existingNames);
            if (uniqueName != newEffect.DisplayName)
            {
                newEffect.CommitRename(uniqueName);
            }
        }

        return newEffect;
    }


    /// <summary>
    /// Removes the given AudioEffectViewModel from the plugin chain
    /// </summary>
    /// <param name="audioEffectViewModel">the AudioEffectViewModel to delete</param>
    [RelayCommand]
    private void DeleteAudioEffect(AudioEffectViewModel audioEffectViewModel)
    {
        _audioPluginHostService.RemovePluginFromInput(_audioInputModel, audioEffectViewModel.ConfigId);
    }

    /// <summary>
    /// Removes all currently selected effects from the list
    /// </summary>
    [RelayCommand]
    private void RemoveSelectedEffects()
    {
        if (SelectedEffects.Count == 0) return;

        // The selection is copied first because each removal can change the bound SelectedItems
        // while it is being enumerated.
        foreach (var effect in SelectedEffects.ToList())
        {
            _audioPluginHostService.RemovePluginFromInput(_audioInputModel, effect.ConfigId);
        }
    }

    /// <summary>
    /// Copies all currently selected audio effects to the clipboard in their list order
    /// </summary>
    [RelayCommand]
    private void CopySelectedEffects()
    {
        // Effects are copied in chain order, not in the order they were selected. A selected
        // effect not found in the list gets index -1 and sorts first.
        var orderedEffects = SelectedEffects.Count > 0
            ? SelectedEffects.OrderBy(e => AudioEffectsList.IndexOf(e)).ToList()
            : [];

        if (orderedEffects.Count == 0) return;

        var exportData = new List<PluginExportData>();
        foreach (var effect in orderedEffects)
        {
            var data = _audioPluginHostService.ExportPlugin(_audioInputModel, effect.ConfigId);
            // Effects the service cannot export are skipped. If none can be exported, the
            // clipboard is left unchanged.
            if (data != null)
            {
                if (effect.CustomName != null)
                {
                    // The custom name is carried in the export so a paste can keep it.
                    data = data with { CustomName = effect.CustomName };
                }
                exportData.Add(data);
            }
        }

        if (exportData.Count > 0)
        {
            _clipboard.Copy(exportData);
        }
    }

    /// <summary>
    /// Pastes audio effects from the clipboard to the bottom of the effect chain
    /// </summary>
    [RelayCommand]
    private void PasteAudioEffects()
    {
        var clipboardData = _clipboard.ClipboardData;
        if (clipboardData == null || clipboardData.Count == 0) return;

        // Names given during this paste are added to the list, so clipboard items that share a
        // name still get distinct names. For example, with "Reverb" already present, two pasted
        // "Reverb" items become "Reverb (2)" and "Reverb (3)".
        var usedNames = AudioEffectsList.Select(e => e.DisplayName).ToList();

        foreach (var data in clipboardData)
        {
            var baseName = data.CustomName ?? data.Name;
            var uniqueName = GetUniqueDisplayName(baseName, usedNames);
            var dataToImport = uniqueName != baseName ? data with { CustomName = uniqueName } : data;

            _audioPluginHostService.ImportPlugin(_audioInputModel, dataToImport);
            usedNames.Add(uniqueName);
        }
    }

    /// <summary>
    /// Generates a unique display name by appending "(2)", "(3)", etc. if the name conflicts with an existing one.
    /// Strips any existing "(n)" suffix from baseName before checking conflicts.
    /// </summary>
    private static string GetUniqueDisplayName(string baseName, IEnumerable<string> existingNames)
    {
        // A base name with no conflict is returned unchanged, even if it already ends in a suffix
        // like "(2)".
        var existing = new HashSet<string>(existingNames);
        if (!existing.Contains(baseName))
        {
            return baseName;
        }

        // Strip any numeric suffix e.g. "Reverb (2)" → "Reverb"
        var strippedBase = Regex.Replace(baseName, @" \(\d+\)$", "");
        var candidate = 2;
        // The loop takes the lowest free number from 2 upward, so gaps are reused. With "Reverb"
        // and "Reverb (3)" present, "Reverb" yields "Reverb (2)".
        while (existing.Contains($"{strippedBase} ({candidate})"))
        {
            candidate++;
        }
        return $"{strippedBase} ({candidate})";
    }

    /// <summary>
    /// Handles progress updates from the plugin scanner.
    /// Progress is non-decreasing (0.0 to 1.0) for multi-phase scans (types -> paths -> full refresh).
    /// We normalize via <see cref="PluginScannerProgressUpdateExtensions.NormalizedProgress"/>
    /// before updating UI state.
    /// </summary>
    /// <param name="sender">The object that triggered the event.</param>
    /// <param name="e">Current scan progress.</param>
    private void OnPluginScannerProgressChanged(object? sender, PluginScannerProgressUpdate e)
    {
        _queueWrapper.TryEnqueue(() =>
        {
            IsPluginScanInProgress = true;
            // The normalized progress runs from 0.0 to 1.0 and is scaled to a percentage. For
            // example, 0.425 becomes 42.5, which ScanProgressText shows as "43%".
            ScanProgress = e.NormalizedProgress() * 100;
            // Track startup scan flag locally - captured when event fires
            if (!_startupScanCompleted)
            {
                IsStartupScanInProgress = true;
            }
        });
    }

    /// <summary>
    /// Handles when plugin scanning is complete. Updates UI state, with correct startup vs background tracking.
    /// </summary>
    /// <param name="sender">The object that triggered the event.</param>
    /// <param name="e">The scan result containing metadata and info about why the scan was fired.</param>
    private void OnPluginScanFinished(object? sender, PluginScanResult e)
    {
        _queueWrapper.TryEnqueue(() =>
        {
            IsPluginScanInProgress = false;
            // Both scan flags are cleared whichever kind of scan finished.
            IsStartupScanInProgress = false;

            // Update local flag when startup scan completes
            if (e.isAtStartup)
            {
                _startupScanCompleted = true;
            }
        });
    }

    private void OnClipboardChanged(object? sender, System.EventArgs e)
    {
        _queueWrapper.TryEnqueue(() =>
        {
            CanPaste = _clipboard.HasData;
            ClipboardItemCount = _clipboard.ClipboardData?.Count ?? 0;
            // This is derived from the count just read, so both values come from the same
            // clipboard state.
            HasMultipleClipboardItems = ClipboardItemCount > 1;
        });
    }

    /// <summary>
    /// Takes the current position of the AudioEffectViewModel in the list and moves it to the next index in the plugin chain
    /// </summary>
    /// <param name="audioEffectViewModel">The AudioEffectViewModel to move</param>
    /// <param name="newIndex">The new index to position the AudioEffectViewModel</param>
    public void ChangePositionOfAudioEffect(AudioEffectViewModel audioEffectViewModel, int newIndex)
    {
        // An effect already at that position is not moved again.
        if (_audioInputModel.UserAudioPluginConfigurations.ElementAtOrDefault(newIndex)?.GetFilterConfigID() == audioEffectViewModel.ConfigId)
        {
            return;
        }

        _audioPluginHostService.SetPluginPosition(_audioInputModel, audioEffectViewModel.ConfigId, newIndex);
    }

    private void NotifyEffectStateChangedEventHandler(object? sender, System.EventArgs e)
    {
        _queueWrapper.TryEnqueue(() =>
        {
            // Effect state and list changes can both alter these computed properties, so both are
            // raised explicitly along with the config-changed event.
            OnPropertyChanged(nameof(HasAnyEffects));
            OnPropertyChanged(nameof(IsAnyEffectActive));
            AudioEffectConfigChanged?.Invoke(this, EventArgs.Empty);
        });
    }

    /// <inheritdoc />
    /// <summary>
    /// Cleans up the collection audio effect and effect states
    /// </summary>
    public void Dispose()
    {
        // Every subscription made in the constructor is removed here. Each effect view model is
        // also unsubscribed and disposed, because this list owns the view models the factory
        // created.
        _clipboard.ClipboardChanged -= OnClipboardChanged;

        _audioPluginHostService.PluginScannerProgressChanged -= OnPluginScannerProgressChanged;
        _audioPluginHostService.PluginScanFinished -= OnPluginScanFinished;
        _deviceListViewModel.ObvotoDevices.CollectionChanged -= OnObvotoDevicesCollectionChanged;
        _channelBoostService.BoostChanged -= OnChannelBoostChanged;

        ((System.Collections.Specialized.INotifyCollectionChanged)_audioInputModel.UserAudioPluginConfigurations).CollectionChanged -= OnAudioPluginConfigurationChanged;
        foreach (var aevm in AudioEffectsList)
        {
            aevm.EffectStateChanged -= NotifyEffectStateChangedEventHandler;
            aevm.Dispose();
        }
    }
}
