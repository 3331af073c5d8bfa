/*
 * Holds the script-mode panel state and keeps it in step with the prompter renderer through
 * PrompterContentController, restoring per-device settings on construction and writing user
 * changes back to both the settings service and the renderer. Renderer events such as state, word,
 * visible text, overlay and script-ready notifications arrive through handlers that mostly marshal
 * onto the dispatcher before touching bound properties. When the renderer reports ApiReady,
 * SyncStateAsync pulls ranges and live values and pushes stored settings, while _ignoreChanges
 * keeps the value-change hooks from echoing those writes. Starting and stopping go through
 * ToggleScrollAsync, which branches between constant auto-scroll and VoiceSync capture and also
 * starts or stops the renderer's script timer. A one-second dispatcher timer polls elapsed and
 * remaining seconds while the overlay reports a running timer, and Dispose detaches every
 * subscription and disposes the child view models.
 */
using System.Collections.ObjectModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.Common.Ui;
using Obvoto.Prompter.Components.FileDialogs;
using Obvoto.Prompter.Components.Folders;
using Obvoto.Prompter.Components.Pickers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Configuration.Settings;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

namespace Obvoto.Prompter.ViewModels.Content.Script;

public partial class ScriptModeViewModel : ObservableObject, IDisposable
{
    #region Private Fields

    /// <summary>
    /// Set while SyncStateAsync applies renderer and settings values, so the ScrollSpeed,
    /// ReadingLinePosition, center-highlight and dimming hooks skip persisting and re-sending them;
    /// it is claimed with a compare-exchange so a second sync that starts during the first returns
    /// at once.
    /// </summary>
    private bool _ignoreChanges;
    private bool _isDisposed;
    private readonly PrompterContentController _prompterContentController;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Scope key added to every settings key, so each device keeps its own scrolling, countdown and
    /// highlighting values.
    /// </summary>
    private readonly string _deviceScopeKey;
    private readonly ILogger<ScriptModeViewModel> _logger;
    private readonly IDebouncer _debouncer;
    private readonly ILocalizationManager _localizationManager;

    // Timer tracking
    private readonly IDispatcherQueueTimerWrapper _scriptTimerUpdateTimer;
    /// <summary>
    /// Last timer state reported by the renderer, updated both by overlay notifications and by each
    /// timer query; the tick handler does nothing while it is false.
    /// </summary>
    private bool _isTimerRunning;
    /// <summary>
    /// Guards UpdateScriptTimerValuesAsync against overlapping runs, since the one-second tick and
    /// an overlay notification can both start a query while an earlier one is still awaiting the
    /// renderer.
    /// </summary>
    private bool _isTimerQueryInProgress;

    #endregion

    #region Observable Properties

    /// <summary>
    /// Drives the play/stop state of the UI; in VoiceSync mode it is set only by this class's own
    /// start/stop paths, because renderer state notifications are ignored in that mode.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotScrolling))]
    public partial bool IsScrolling { get; set; }

    [ObservableProperty]
    public partial bool AtStart { get; set; } = true;

    /// <summary>
    /// When true, ToggleScrollAsync refuses to start scrolling but still lets a running scroll be
    /// stopped.
    /// </summary>
    [ObservableProperty]
    public partial bool IsPlaybackLocked { get; set; }

    [ObservableProperty]
    public partial bool IsCheckingAccess { get; set; }

    #endregion

    #region Properties

    internal ScriptAppearanceViewModel ScriptAppearanceViewModel { get; }

    internal ScriptSelectionViewModel ScriptSelectionViewModel { get; }

    internal VoiceSyncViewModel VoiceSyncViewModel { get; }

    internal OverlaysViewModel OverlaysViewModel { get; }

    public ExpandableSectionState ScrollingSection { get; }

    public ExpandableSectionState HighlightingSection { get; }

    public ExpandableSectionState OverlaySection { get; }

    public bool IsNotScrolling => !IsScrolling;

    public ObservableCollection<EnumViewModel<ScrollingMode>> ScrollingModes { get; } = EnumViewModel<ScrollingMode>.CreateCollection();

    private EnumViewModel<ScrollingMode> _SelectedScrollingMode =
        null !;

    /// <summary>
    /// Written by hand rather than generated so that a null assignment is ignored and the
    /// mode-dependent flags are re-announced before the change hook runs.
    /// </summary>
    public EnumViewModel<ScrollingMode> SelectedScrollingMode
    {
        get => _SelectedScrollingMode;
        set
        {
            if (value == null) return;
            // SetProperty returns false for an equal value, so re-selecting the current mode does
            // not persist it again or stop scrolling.
            if (!SetProperty(ref _SelectedScrollingMode, value)) return;

            OnPropertyChanged(nameof(IsConstantMode));
            OnPropertyChanged(nameof(IsVoiceSyncMode));

            OnSelectedScrollingModeChanged(value);
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedCountdownOption))]
    public partial bool ShowCountdown { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedCountdownOption))]
    public partial int CountdownDuration { get; set; }

    public IReadOnlyList<int> CountdownOptions => Obvoto.Prompter.Configuration.GlobalDefinitions.ScrollingDefinitions.CountdownOptions;

    /// <summary>
    /// Folds the on/off flag and the duration into one picker value where 0 means off. Example:
    /// setting 3 stores CountdownDuration 3 and turns ShowCountdown on, so the getter returns 3;
    /// setting 0 afterwards only turns ShowCountdown off, leaving the duration at 3 while the
    /// getter returns 0.
    /// </summary>
    public int SelectedCountdownOption
    {
        get => ShowCountdown ? CountdownDuration : 0;
        set
        {
            if (value == 0)
            {
                ShowCountdown = false;
            }
            else
            {
                CountdownDuration = value;
                ShowCountdown = true;
            }
        }
    }

    [ObservableProperty]
    public partial bool LoopScript { get; set; }

    [ObservableProperty]
    public partial bool IsCenterHighlightEnabled { get; set; }

    [ObservableProperty]
    public partial bool IsDimmingEnabled { get; set; }

    /// <summary>
    /// Both mode flags compare the selected entry's enum value, so they are false together only if
    /// some third mode is selected.
    /// </summary>
    public bool IsConstantMode => EnumViewModel<ScrollingMode>.ValueComparer.Invoke(SelectedScrollingMode, ScrollingMode.Constant);

    public bool IsVoiceSyncMode => EnumViewModel<ScrollingMode>.ValueComparer.Invoke(SelectedScrollingMode, ScrollingMode.VoiceSync);

    const double _defaultScrollSpeed = 240;

    public RangeValue<double> ScrollSpeed { get; }

    const double _defaultReadingLinePosition = 50;

    public RangeValue<double> ReadingLinePosition { get; }

    /// <summary>
    /// Starts at -1 so no word counts as current until the renderer reports one; every change also
    /// queues a progress refresh through OnCurrentWordIndexChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentLine))]
    internal partial int CurrentWordIndex { get; private set; } = -1;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentLine))]
    internal partial PrompterVisibleText? LastVisibleText { get; private set; }

    [ObservableProperty]
    public partial int CountdownSeconds { get; private set; }

    public int CurrentLine => LastVisibleText?.Lines.FirstOrDefault()?.LineIndex + 1 ?? 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentLine))]
    public partial int ScriptLength { get; private set; }

    [ObservableProperty]
    public partial int ScriptLineCount { get; private set; }

    #endregion

    #region Initialization

    internal ScriptModeViewModel(
        PrompterContentController prompterContentController,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        IPrompterScriptLibraryService scriptLibraryService,
        IScriptLibraryCatalog scriptLibraryCatalog,
        IPrompterEditorLauncher prompterEditorLauncher,
        ISettingsService settingsService,
        string deviceScopeKey,
        IDebouncerFactory debouncerFactory,
        IVoiceSyncViewModelFactory voiceSyncViewModelFactory,
        Obvoto.BaseClasses.Core.Wrapper.IAppCapabilityWrapperFactory appCapabilityWrapperFactory,
        ILocalizationManager localizationManager,
        ILoggerFactory loggerFactory)
    {
        _prompterContentController = prompterContentController;
        _dispatcher = dispatcherQueueWrapper;
        _settingsService = settingsService;
        _deviceScopeKey = deviceScopeKey;
        _localizationManager = localizationManager;
        _logger = loggerFactory.CreateLogger<ScriptModeViewModel>();
        // One debouncer is shared by both slider hooks; they use different keys so a scroll-speed
        // save and a reading-line save do not cancel each other within the 500 ms window.
        _debouncer = debouncerFactory.Create(TimeSpan.FromMilliseconds(500));

        // Initialize timer
        _scriptTimerUpdateTimer = dispatcherQueueWrapper.CreateTimer();
        // Repeats every second once started; it is only started and stopped from overlay
        // notifications, the tick handler and Dispose.
        _scriptTimerUpdateTimer.Interval = TimeSpan.FromSeconds(1);
        _scriptTimerUpdateTimer.IsRepeating = true;
        _scriptTimerUpdateTimer.Tick += OnScriptTimerUpdateTick;

        ScrollSpeed = new RangeValue<double>(OnScrollSpeedChanged);
        ReadingLinePosition = new RangeValue<double>(OnReadingLinePositionChanged);

        // Each expandable section stores its own open/closed state under a device-scoped key.
        ScrollingSection = new ExpandableSectionState(settingsService, deviceScopeKey, "ScriptSettings.Scrolling", true);
        HighlightingSection = new ExpandableSectionState(settingsService, deviceScopeKey, "ScriptSettings.Highlighting", true);
        OverlaySection = new ExpandableSectionState(settingsService, deviceScopeKey, "ScriptSettings.Overlay", true);

        // Restore last selected scrolling mode
        var lastMode = settingsService.Get<ScrollingMode>(Settings.Scrolling.ScrollingMode.WithScope(deviceScopeKey));
        // Falls back to the first listed mode when the stored value matches no entry. Assigning
        // through the property runs OnSelectedScrollingModeChanged, which persists the mode and
        // queues a stop on the renderer.
        SelectedScrollingMode = ScrollingModes.FirstOrDefault(m => EnumViewModel<ScrollingMode>.ValueComparer(m, lastMode)) ?? ScrollingModes[0];

        ShowCountdown = settingsService.Get<bool>(Settings.Scrolling.ShowCountdown.WithScope(deviceScopeKey));
        // Keeps the stored countdown between 1 and 10 seconds: a stored 0 becomes 1 and a stored
        // 15 becomes 10.
        CountdownDuration = Math.Clamp(settingsService.Get<int>(Settings.Scrolling.CountdownDuration.WithScope(deviceScopeKey)), 1, 10);
        LoopScript = settingsService.Get<bool>(Settings.Scrolling.LoopScript.WithScope(deviceScopeKey));
        IsCenterHighlightEnabled = settingsService.Get<bool>(Settings.Scrolling.HighlightCenter.WithScope(deviceScopeKey));
        IsDimmingEnabled = settingsService.Get<bool>(Settings.Scrolling.Dimming.WithScope(deviceScopeKey));

        ScriptAppearanceViewModel = new(prompterContentController, dispatcherQueueWrapper, settingsService, deviceScopeKey, debouncerFactory);
        ScriptSelectionViewModel = new(scriptLibraryService, scriptLibraryCatalog, prompterEditorLauncher, dispatcherQueueWrapper, prompterContentController, settingsService, deviceScopeKey);
        VoiceSyncViewModel = voiceSyncViewModelFactory.Create(deviceScopeKey, prompterContentController);
        OverlaysViewModel = new OverlaysViewModel(settingsService, deviceScopeKey, prompterContentController, dispatcherQueueWrapper);

        // VoiceSync can ask to fall back to constant mode or to stop entirely, for example after a
        // capture failure.
        VoiceSyncViewModel.RequestConstantMode += OnConstandModeRequest;
        VoiceSyncViewModel.RequestStop += OnVoiceSyncStopRequest;

        // PropertyChanging fires before the selected script is replaced, so the current script can
        // be stopped and rewound first.
        ScriptSelectionViewModel.PropertyChanging += OnScriptChanging;
        _prompterContentController.ApiReady += OnApiReady;
        _prompterContentController.AtStartChanged += OnAtStartChanged;
        _prompterContentController.StateChanged += OnStateChanged;
        _prompterContentController.CountDownStateReceived += OnCountDownStateReceived;
        _prompterContentController.OverlayStateChanged += OnOverlayStateChanged;
        _prompterContentController.ScrollStateChanged += OnScrollStateChanged;
        _prompterContentController.VisibleTextChanged += OnVisibleTextChanged;
        _prompterContentController.WordChanged += OnWordChanged;
        _prompterContentController.ScriptReady += OnScriptReady;
    }

    /// <summary>
    /// Selects the Constant entry, or the first entry if none matches; the SelectedScrollingMode
    /// setter then persists the mode and stops any running scroll.
    /// </summary>
    private void OnConstandModeRequest(object? sender, EventArgs e)
    {
        SelectedScrollingMode = ScrollingModes.FirstOrDefault(
            m => EnumViewModel<ScrollingMode>.ValueComparer(m, ScrollingMode.Constant)) ?? ScrollingModes[0];
    }

    private void OnVoiceSyncStopRequest(object? sender, EventArgs e)
    {
        // The request may arrive off the UI thread, so the stop runs on the dispatcher and its
        // task is not awaited.
        _dispatcher.TryEnqueue(() => _ = StopVoiceSyncFromCaptureFailureAsync());
    }

    /// <summary>
    /// Does nothing unless VoiceSync is the active mode and is scrolling. IsScrolling is cleared
    /// before the renderer calls, so the UI shows stopped even if those calls throw; failures are
    /// only logged.
    /// </summary>
    private async Task StopVoiceSyncFromCaptureFailureAsync()
    {
        if (!IsVoiceSyncMode || !IsScrolling) return;

        try
        {
            IsScrolling = false;
            await _prompterContentController.SetValue(PrompterScriptCommand.VoiceSyncActive, false);
            await _prompterContentController.SetValue(PrompterScriptCommand.StopTimer);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to update script state after VoiceSync capture failure");
        }
    }

    /// <summary>
    /// Ignored in VoiceSync mode because IsScrolling there follows the capture session, not the
    /// renderer's scroll phase.
    /// </summary>
    private void OnStateChanged(object? sender, StateChangedNotification e)
    {
        if (IsVoiceSyncMode) return;

        _dispatcher.TryEnqueue(() =>
        {
            var wasScrolling = IsScrolling;
            IsScrolling = e.ScrollPhase != ScrollPhase.Idle;
            // ScrollingStopped is raised only on a running-to-stopped transition, so repeated idle
            // notifications do not raise it again.
            if (wasScrolling && !IsScrolling)
            {
                ScrollingStopped?.Invoke(this, EventArgs.Empty);
            }
        });
    }

    /// <summary>
    /// Unlike most handlers this one sets the property directly, without going through the
    /// dispatcher.
    /// </summary>
    private void OnCountDownStateReceived(object? sender, CountdownStateNotification e)
    {
        CountdownSeconds = e.Seconds;
    }

    /// <summary>
    /// Reads the timer values once straight away so the display updates without waiting for the
    /// first tick, then starts or stops the one-second poll on the dispatcher.
    /// </summary>
    private void OnOverlayStateChanged(object? sender, OverlayStateNotification e)
    {
        _isTimerRunning = e.TimerRunning;
        _ = UpdateScriptTimerValuesAsync();

        if (e.TimerRunning)
        {
            _dispatcher.TryEnqueue(() =>
            {
                // A start that was queued before disposal but runs after it must not restart the
                // timer.
                if (!_isDisposed && !_scriptTimerUpdateTimer.IsRunning)
                {
                    _scriptTimerUpdateTimer.Start();
                }
            });
        }
        else
        {
            _dispatcher.TryEnqueue(() =>
            {
                if (_scriptTimerUpdateTimer.IsRunning)
                {
                    _scriptTimerUpdateTimer.Stop();
                }
            });
        }
    }

    private void OnScrollStateChanged(object? sender, ScrollStateNotification e)
    {
        // Negative word indices are skipped so the last known word stays current.
        if (e.CurrentWord >= 0)
        {
            CurrentWordIndex = e.CurrentWord;
        }
    }

    private void OnVisibleTextChanged(object? sender, VisibleTextChangedNotification e)
    {
        // A null or empty line array clears the visible text, which makes CurrentLine fall back to
        // 0.
        LastVisibleText = e.Lines?.Length > 0 ? new PrompterVisibleText(e.Lines) : null;
    }

    private void OnWordChanged(object? sender, WordChangedNotification e)
    {
        CurrentWordIndex = e.WordIndex;
    }

    /// <summary>
    /// Stores the new script's word and line counts, then asks the renderer for the current
    /// progress percentage.
    /// </summary>
    private void OnScriptReady(object? sender, ScriptReadyNotification e)
    {
        ScriptLength = e.WordCount;
        ScriptLineCount = e.LineCount;
        QueueScriptProgressRefresh();
    }

    private void QueueScriptProgressRefresh()
    {
        _ = _dispatcher.EnqueueAsync(RefreshScriptProgressAsync);
    }

    /// <summary>
    /// Checks _isDisposed both before and after the await because disposal can happen while the
    /// renderer query is pending; errors are logged at debug level and leave the last percentage in
    /// place.
    /// </summary>
    internal async Task RefreshScriptProgressAsync()
    {
        if (_isDisposed) return;

        try
        {
            var progress = await _prompterContentController.GetValue<int>(PrompterScriptCommand.ScriptProgressPercent);
            if (!_isDisposed && progress.HasValue)
            {
                ScriptProgressPercent = progress.Value;
            }
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Failed to query script progress from the renderer");
        }
    }

    [ObservableProperty]
    public partial int ScriptProgressPercent { get; private set; }

    [ObservableProperty]
    public partial int ScriptElapsedSeconds { get; private set; }

    [ObservableProperty]
    public partial int ScriptRemainingSeconds { get; private set; }

    /// <summary>
    /// Async void because it is an event handler. After refreshing, it stops the poll when the
    /// renderer now reports the timer stopped, which covers a stop that no overlay notification
    /// reported.
    /// </summary>
    private async void OnScriptTimerUpdateTick(DispatcherQueueTimer sender, object args)
    {
        if (!_isTimerRunning || _isDisposed || _isTimerQueryInProgress) return;
        await UpdateScriptTimerValuesAsync();

        if (!_isTimerRunning && _scriptTimerUpdateTimer.IsRunning)
        {
            _scriptTimerUpdateTimer.Stop();
        }
    }

    /// <summary>
    /// Reads the overlay state first and returns early if it is missing, so elapsed and remaining
    /// are only read when the timer state is known; the finally block clears the in-progress flag
    /// on every path, early returns included.
    /// </summary>
    private async Task UpdateScriptTimerValuesAsync()
    {
        if (_isDisposed || _isTimerQueryInProgress) return;
        
        _isTimerQueryInProgress = true;

        try
        {
            var overlayState = await _prompterContentController.GetValue<PrompterOverlayState>(PrompterScriptCommand.OverlayState);
            if (_isDisposed || !overlayState.HasValue) return;

            _isTimerRunning = overlayState.Value.TimerRunning;

            var elapsed = await _prompterContentController.GetValue<int>(PrompterScriptCommand.ScriptElapsedSeconds);
            if (!_isDisposed && elapsed.HasValue)
            {
                // Negative seconds from the renderer are shown as 0, for example -3 becomes 0.
                ScriptElapsedSeconds = Math.Max(0, elapsed.Value);
            }

            var remaining = await _prompterContentController.GetValue<int>(PrompterScriptCommand.ScriptRemainingSeconds);
            if (!_isDisposed && remaining.HasValue)
            {
                ScriptRemainingSeconds = Math.Max(0, remaining.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Failed to query script timer state from the renderer");
        }
        finally
        {
            _isTimerQueryInProgress = false;
        }
    }

    /// <summary>
    /// Every property change on the selection view model enqueues work, but only a change of
    /// SelectedScriptEntry stops the script and seeks to the start without animation.
    /// </summary>
    private void OnScriptChanging(object? sender, System.ComponentModel.PropertyChangingEventArgs e)
    {
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            if (e.PropertyName != nameof(ScriptSelectionViewModel.SelectedScriptEntry)) return;
            await StopScrollingInternal(animated: false);
        });
    }

    private void OnAtStartChanged(object? sender, AtStartChangedNotification e)
    {
        _ = _dispatcher.EnqueueAsync(() => AtStart = e.AtStart);
    }

    private void OnApiReady(object? sender, EventArgs e)
    {
        _ = _dispatcher.EnqueueAsync(SyncStateAsync);
    }

    /// <summary>
    /// Runs each time the renderer API becomes ready. It applies the renderer's allowed ranges
    /// before setting values so they are checked against the right bounds, then pushes the
    /// remaining stored options and localized strings to the renderer.
    /// </summary>
    private async Task SyncStateAsync()
    {
        if (Interlocked.CompareExchange(ref _ignoreChanges, true, false)) return;

        try
        {
            var autoScroll = await _prompterContentController.GetValue<bool>(PrompterScriptCommand.IsAutoScrolling);
            IsScrolling = autoScroll.HasValue && autoScroll.Value;

            var scrollSpeedRange = await _prompterContentController.GetRange(PrompterScriptCommand.AutoScrollSpeed);
            // The range is applied only when the result has a value and that value is not null.
            if (scrollSpeedRange.HasValue && scrollSpeedRange.Value != null) ScrollSpeed.ApplyRange(scrollSpeedRange.Value);

            var settingsScrollSpeed = _settingsService.Get<double>(Settings.Scrolling.ScrollSpeed.WithScope(_deviceScopeKey));
            // A stored NaN is treated as no saved speed, so the renderer's current speed is
            // adopted instead; otherwise the stored speed wins and is sent to the renderer
            // explicitly, since the change hook is muted during the sync.
            if (!double.IsNaN(settingsScrollSpeed))
            {
                ScrollSpeed.Value = settingsScrollSpeed;
                await _prompterContentController.SetValue(PrompterScriptCommand.AutoScrollSpeed, settingsScrollSpeed);
            }
            else
            {
                var scrollSpeed = await _prompterContentController.GetValue<double>(PrompterScriptCommand.AutoScrollSpeed);
                if (scrollSpeed.HasValue) ScrollSpeed.Value = scrollSpeed.Value;
            }

            var readingLinePositionRange = await _prompterContentController.GetRange(PrompterScriptCommand.ReadingLinePositionPercent);
            if (readingLinePositionRange.HasValue && readingLinePositionRange.Value != null) ReadingLinePosition.ApplyRange(readingLinePositionRange.Value);

            var settingsReadingLinePosition = _settingsService.Get<double>(Settings.Scrolling.ReadingLinePosition.WithScope(_deviceScopeKey));
            if (!double.IsNaN(settingsReadingLinePosition))
            {
                ReadingLinePosition.Value = settingsReadingLinePosition;
                await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLinePositionPercent, settingsReadingLinePosition);
            }
            else
            {
                var readingLinePosition = await _prompterContentController.GetValue<double>(PrompterScriptCommand.ReadingLinePositionPercent);
                if (readingLinePosition.HasValue) ReadingLinePosition.Value = readingLinePosition.Value;
            }

            await _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible, PrompterOverlayElement.VoiceSync, IsVoiceSyncMode);

            await _prompterContentController.SetValue(PrompterScriptCommand.CountdownEnabled, ShowCountdown);
            await _prompterContentController.SetValue(PrompterScriptCommand.CountdownSeconds, CountdownDuration);
            await _prompterContentController.SetValue(PrompterScriptCommand.Strings, LocalizedPrompterScriptStrings.Create(_localizationManager));
            await _prompterContentController.SetValue(PrompterScriptCommand.LoopEnabled, LoopScript);
            // Center highlighting is sent as enabled only in VoiceSync mode, whatever the stored
            // preference.
            await _prompterContentController.SetValue(PrompterScriptCommand.CenterHighlightEnabled, IsVoiceSyncMode && IsCenterHighlightEnabled);
            await _prompterContentController.SetValue(PrompterScriptCommand.DimmingEnabled, IsDimmingEnabled);
        }
        finally
        {
            _ignoreChanges = false;
        }
    }

    // Persist changes to settings service
    private void OnSelectedScrollingModeChanged(EnumViewModel<ScrollingMode> value)
    {
        _settingsService.Set(Settings.Scrolling.ScrollingMode.WithScope(_deviceScopeKey), value.Value);

        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.CenterHighlightEnabled, IsVoiceSyncMode && IsCenterHighlightEnabled);

            await _prompterContentController.SetValue(PrompterScriptCommand.StopAutoScroll);
            await _prompterContentController.SetValue(PrompterScriptCommand.StopTimer);
            IsScrolling = false;

            await _prompterContentController.SetValue(
                PrompterScriptCommand.OverlayElementVisible,
                PrompterOverlayElement.VoiceSync,
                value.Value == ScrollingMode.VoiceSync);
        });
    }

    /// <summary>
    /// The renderer gets every new speed immediately, while the settings write is debounced so a
    /// slider drag persists only its last value after 500 ms of quiet.
    /// </summary>
    private void OnScrollSpeedChanged(double value)
    {
        if (_ignoreChanges) return;
        _debouncer.Debounce("Save", () => _settingsService.Set(Settings.Scrolling.ScrollSpeed.WithScope(_deviceScopeKey), value));
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.AutoScrollSpeed, value);
        });
    }

    /// <summary>
    /// Same pattern as the scroll-speed hook, with its own debounce key so both sliders can be
    /// saved independently.
    /// </summary>
    private void OnReadingLinePositionChanged(double value)
    {
        if (_ignoreChanges) return;
        _debouncer.Debounce("SaveReadingLinePosition", () => _settingsService.Set(Settings.Scrolling.ReadingLinePosition.WithScope(_deviceScopeKey), value));
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLinePositionPercent, value);
        });
    }

    #endregion

    #region Commands

    [RelayCommand]
    private void RestoreScrollingDefaults()
    {
        // The reading line is reset in every mode; speed, countdown of 5 seconds and looping are
        // reset only in constant mode, and VoiceSync resets its own settings.
        ReadingLinePosition.Value = _defaultReadingLinePosition;

        if (IsConstantMode)
        {
            ScrollSpeed.Value = _defaultScrollSpeed;
            ShowCountdown = true;
            CountdownDuration = 5;
            LoopScript = true;
        }
        else if (IsVoiceSyncMode)
        {
            VoiceSyncViewModel.RestoreDefaults();
        }
    }

    [RelayCommand]
    private void RestoreHighlightingDefaults()
    {
        // Dimming is turned back on in every mode, but center highlighting is cleared only while
        // VoiceSync is selected.
        IsDimmingEnabled = true;
        if (IsVoiceSyncMode)
        {
            IsCenterHighlightEnabled = false;
        }
    }

    [RelayCommand]
    private async Task ScrollToPreviousParagraphAsync()
    {
        await _prompterContentController.SetValue(PrompterScriptCommand.ScrollToPreviousParagraph);
    }

    [RelayCommand]
    private async Task ScrollToNextParagraphAsync()
    {
        await _prompterContentController.SetValue(PrompterScriptCommand.ScrollToNextParagraph);
    }

    [RelayCommand]
    private async Task StopScrolling()
    {
        await StopScrollingInternal(animated: true);
    }

    /// <summary>
    /// Pauses first if scrolling, then always raises ScrollingStopped, even when nothing was
    /// running, before rewinding to the start and resetting the timer. The animated flag controls
    /// only the seek.
    /// </summary>
    private async Task StopScrollingInternal(bool animated)
    {
        if (IsScrolling)
        {
            await ToggleScrollAsync();
        }

        ScrollingStopped?.Invoke(this, EventArgs.Empty);

        await _prompterContentController.SetValue(PrompterScriptCommand.SeekToStart, animated);
        await _prompterContentController.SetValue(PrompterScriptCommand.ResetTimer);
    }

    /// <summary>
    /// Unlike StopScrollingInternal, this leaves the position and the timer value where they are.
    /// </summary>
    internal async Task PauseScrollingAsync()
    {
        if (IsScrolling)
            await ToggleScrollAsync();
    }

    [RelayCommand]
    private async Task ToggleScrollAsync()
    {
        // A lock blocks starting but never blocks stopping.
        if (IsPlaybackLocked && !IsScrolling)
            return;

        // Computed once up front, so both mode branches and the timer command below work from the
        // same target state.
        var newState = !IsScrolling;

        if (IsVoiceSyncMode)
        {
            if (newState)
            {
                // If VoiceSync cannot start, for example because capture did not begin, the method
                // returns with IsScrolling and the renderer unchanged.
                if (!await VoiceSyncViewModel.StartAsync())
                    return;
                // The lock can be set while StartAsync is awaited; in that case the session just
                // started is stopped again and scrolling never begins.
                if (IsPlaybackLocked)
                {
                    await StopVoiceSyncAsync();
                    return;
                }
            }
            else
            {
                await StopVoiceSyncAsync();
            }
            IsScrolling = newState;
            await _prompterContentController.SetValue(PrompterScriptCommand.VoiceSyncActive, newState);
        }
        else
        {
            IsScrolling = newState;
            // In constant mode the flag is set before the renderer call, so the UI reflects the
            // new state even while the command is pending.
            await _prompterContentController.SetValue(newState ? PrompterScriptCommand.StartAutoScroll : PrompterScriptCommand.StopAutoScroll);
        }

        var timerCommand = newState ? PrompterScriptCommand.StartTimer : PrompterScriptCommand.StopTimer;
        await _prompterContentController.SetValue(timerCommand);
    }

    /// <summary>
    /// Stops the capture session and clears the word matching progress, so the next start begins
    /// matching afresh.
    /// </summary>
    private async Task StopVoiceSyncAsync()
    {
        await VoiceSyncViewModel.StopAsync();
        VoiceSyncViewModel.ResetMatching();
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Safe to call more than once; the flag is set first so handlers and queued work that check
    /// _isDisposed stop acting. Controller and child subscriptions are removed before the children
    /// are disposed.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed) { return; }
        _isDisposed = true;

        _prompterContentController.AtStartChanged -= OnAtStartChanged;
        _prompterContentController.ApiReady -= OnApiReady;
        _prompterContentController.StateChanged -= OnStateChanged;
        _prompterContentController.CountDownStateReceived -= OnCountDownStateReceived;
        _prompterContentController.OverlayStateChanged -= OnOverlayStateChanged;
        _prompterContentController.ScrollStateChanged -= OnScrollStateChanged;
        _prompterContentController.VisibleTextChanged -= OnVisibleTextChanged;
        _prompterContentController.WordChanged -= OnWordChanged;
        _prompterContentController.ScriptReady -= OnScriptReady;

        // Cleanup timer
        _scriptTimerUpdateTimer.Tick -= OnScriptTimerUpdateTick;
        if (_scriptTimerUpdateTimer.IsRunning)
        {
            _scriptTimerUpdateTimer.Stop();
        }

        _debouncer.Dispose();

        ScriptSelectionViewModel.PropertyChanging -= OnScriptChanging;
        VoiceSyncViewModel.RequestConstantMode -= OnConstandModeRequest;
        VoiceSyncViewModel.RequestStop -= OnVoiceSyncStopRequest;

        OverlaysViewModel.Dispose();
        ScriptAppearanceViewModel.Dispose();
        ScriptSelectionViewModel.Dispose();
        VoiceSyncViewModel.Dispose();
    }

    #endregion

    #region Script Loading

    /// <summary>
    /// Script selection is delegated to the selection view model; its PropertyChanging event then
    /// triggers the stop and rewind in OnScriptChanging.
    /// </summary>
    internal void PresentScript(IScriptEntry entry)
    {
        ScriptSelectionViewModel.PresentScript(entry);
    }

    internal Task PresentGettingStartedScriptAsync()
    {
        return ScriptSelectionViewModel.PresentGettingStartedScriptAsync();
    }



    /// <summary>
    /// Raised when scrolling ends: on a renderer-reported stop outside VoiceSync and on every
    /// StopScrollingInternal call.
    /// </summary>
    internal event EventHandler? ScrollingStopped;

    /// <summary>
    /// Both reading-line methods only queue the renderer command on the dispatcher and return
    /// without waiting for it.
    /// </summary>
    internal void ShowReadingLine()
    {
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLineVisible, true);
        });
    }

    internal void HideReadingLine()
    {
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLineVisible, false);
        });
    }

    #endregion

    /// <summary>
    /// Not muted by _ignoreChanges, so a value change made during construction is also persisted
    /// and sent to the renderer.
    /// </summary>
    partial void OnShowCountdownChanged(bool value)
    {
        _settingsService.Set(Settings.Scrolling.ShowCountdown.WithScope(_deviceScopeKey), value);
        _ = _dispatcher.EnqueueAsync(async () => await _prompterContentController.SetValue(PrompterScriptCommand.CountdownEnabled, value));
    }

    /// <summary>
    /// Receives the already-clamped value when set from the constructor, but values set elsewhere
    /// are stored and sent as given.
    /// </summary>
    partial void OnCountdownDurationChanged(int value)
    {
        _settingsService.Set(Settings.Scrolling.CountdownDuration.WithScope(_deviceScopeKey), value);
        _ = _dispatcher.EnqueueAsync(async () => await _prompterContentController.SetValue(PrompterScriptCommand.CountdownSeconds, value));
    }

    partial void OnLoopScriptChanged(bool value)
    {
        _settingsService.Set(Settings.Scrolling.LoopScript.WithScope(_deviceScopeKey), value);
        _ = _dispatcher.EnqueueAsync(async () => await _prompterContentController.SetValue(PrompterScriptCommand.LoopEnabled, value));
    }

    /// <summary>
    /// The stored preference keeps the raw value, while the renderer only receives true in
    /// VoiceSync mode, matching what SyncStateAsync sends.
    /// </summary>
    partial void OnIsCenterHighlightEnabledChanged(bool value)
    {
        if (_ignoreChanges) return;
        _settingsService.Set(Settings.Scrolling.HighlightCenter.WithScope(_deviceScopeKey), value);
        _ = _dispatcher.EnqueueAsync(async () => await _prompterContentController.SetValue(PrompterScriptCommand.CenterHighlightEnabled, IsVoiceSyncMode && value));
    }

    /// <summary>
    /// Muted during SyncStateAsync, which sends the dimming value to the renderer itself.
    /// </summary>
    partial void OnIsDimmingEnabledChanged(bool value)
    {
        if (_ignoreChanges) return;
        _settingsService.Set(Settings.Scrolling.Dimming.WithScope(_deviceScopeKey), value);
        _ = _dispatcher.EnqueueAsync(async () => await _prompterContentController.SetValue(PrompterScriptCommand.DimmingEnabled, value));
    }

    /// <summary>
    /// Each word change queues a renderer query, so progress follows the reading position word by
    /// word.
    /// </summary>
    partial void OnCurrentWordIndexChanged(int value)
    {
        QueueScriptProgressRefresh();
    }
}
