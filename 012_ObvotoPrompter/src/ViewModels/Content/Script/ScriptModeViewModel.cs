/*
 * Keeps the script-mode controls of a prompter device in step with an external renderer and with
 * settings saved per device. User changes to these properties are written to the device-scoped
 * settings and queued on the dispatcher as renderer commands. Renderer notifications flow back the
 * other way, updating scrolling state, speed, countdown, visible text, progress and timer values.
 * When the renderer's API becomes ready, SyncStateAsync pushes the whole stored configuration to
 * it, with _ignoreChanges set so the change handlers stay silent. Scroll speed can be set as a
 * percent or as pixels per second, and several flags record which one the user moved last so the
 * other can follow the renderer's reports.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Obvoto.Prompter.Configuration;
using static Obvoto.Prompter.Configuration.Settings.Scrolling;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Studio.Common.Ui;

namespace Obvoto.Prompter.ViewModels.Content.Script;

public partial class ScriptModeViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Set only while SyncStateAsync runs. The highlight, dimming, wheel, speed and reading-line
    /// handlers return early while it is set, so values loaded from settings or the renderer are
    /// neither saved back nor sent again.
    /// </summary>
    private bool _ignoreChanges;
    /// <summary>
    /// Set only while the constructor loads the countdown and loop settings, so their change
    /// handlers do not write the values they just read back to settings or send them to the
    /// renderer.
    /// </summary>
    private bool _isLoadingSettings;
    private bool _isDisposed;
    private readonly PrompterContentController _prompterContentController;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Every setting read or written here is scoped with this key, so each device keeps its own
    /// values.
    /// </summary>
    private readonly string _deviceScopeKey;
    private readonly ILogger<ScriptModeViewModel> _logger;
    private readonly IDebouncer _debouncer;

    internal ScriptAppearanceViewModel ScriptAppearanceViewModel { get; }

    internal ScriptSelectionViewModel ScriptSelectionViewModel { get; }

    internal VoiceSyncViewModel VoiceSyncViewModel { get; }

    internal OverlaysViewModel OverlaysViewModel { get; }

    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Repeats every second while the renderer reports its script timer running, and polls the
    /// elapsed and remaining seconds.
    /// </summary>
    private readonly IDispatcherQueueTimerWrapper _scriptTimerUpdateTimer;
    /// <summary>
    /// The last timer-running flag from an overlay notification or a timer query. Tick handling
    /// depends on it.
    /// </summary>
    private bool _isTimerRunning;
    /// <summary>
    /// Set while UpdateScriptTimerValuesAsync awaits the renderer, so a tick and a notification
    /// cannot run overlapping queries.
    /// </summary>
    private bool _isTimerQueryInProgress;

    /// <summary>
    /// The reading line position, in percent, that RestoreScrollingDefaults restores.
    /// </summary>
    private const double _defaultReadingLinePosition = 50d;
    /// <summary>
    /// Fallback viewport widths in CSS pixels. LoadScrollSpeedPercent uses them to convert a legacy
    /// px/s speed when the renderer has not yet reported its own width.
    /// </summary>
    private const double _prompterViewportWidth = 1024d;
    private const double _prompterXlViewportWidth = 1920d;
    private readonly PrompterType _prompterType;
    private readonly PROMPTER_DEVICE_TYPE? _prompterModel;
    /// <summary>
    /// Null until the renderer reports a positive CSS viewport width. From then on it overrides the
    /// fallback widths for virtual prompters and the Prompter XL.
    /// </summary>
    private int? _cssViewportWidth;
    /// <summary>
    /// True when a virtual prompter's legacy px/s speed was converted at the fallback width and has
    /// not been persisted yet. A later viewport report re-runs the conversion with the real width.
    /// </summary>
    private bool _isSpeedConversionPending;
    /// <summary>
    /// Set while the speed sliders are written from renderer data, so their change callbacks
    /// neither send commands back nor save settings.
    /// </summary>
    private bool _isApplyingRendererSpeed;
    /// <summary>
    /// Which speed control the user moved last. ApplyRendererSpeedAsync leaves that control alone
    /// and updates the other one from the renderer.
    /// </summary>
    private SpeedSource _speedSource;
    /// <summary>
    /// True after the user moves the px/s slider. The percent the renderer then reports is copied
    /// into settings, because the percent is what gets saved.
    /// </summary>
    private bool _isPercentFromStatePending;
    /// <summary>
    /// Starts as NaN, so the first real px/s report differs from it and triggers a range query.
    /// Repeated equal values skip the query.
    /// </summary>
    private double _lastPixelsPerSecond = double.NaN;

    public ExpandableSectionState ScrollingSection { get; }

    public ExpandableSectionState HighlightingSection { get; }

    public ExpandableSectionState OverlaySection { get; }

    /// <summary>
    /// Changing this also raises IsNotScrolling. The renderer state sets it in constant mode, and
    /// ToggleScrollAsync sets it in VoiceSync mode.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotScrolling))]
    public partial bool IsScrolling { get; set; }

    /// <summary>
    /// Starts true and is then mirrored from renderer AtStartChanged notifications on the
    /// dispatcher.
    /// </summary>
    [ObservableProperty]
    public partial bool AtStart { get; set; } = true;

    /// <summary>
    /// While true, ToggleScrollAsync will not start scrolling, but it can still stop it.
    /// </summary>
    [ObservableProperty]
    public partial bool IsPlaybackLocked { get; set; }

    [ObservableProperty]
    public partial bool IsCheckingAccess { get; set; }

    public bool IsNotScrolling => !IsScrolling;

    public ObservableCollection<EnumViewModel<ScrollingMode>> ScrollingModes { get; }
        = EnumViewModel<ScrollingMode>.CreateCollection();

    internal event EventHandler? ScrollingStopped;

    internal event EventHandler? VoiceSyncSettingsRequested;

    /// <summary>
    /// The VoiceSync microphone is shown only while the script is shown and VoiceSync mode is
    /// selected. An unchanged value returns early without touching it.
    /// </summary>
    internal bool IsScriptShown
    {
        get;
        set
        {
            if (field == value)
            {
                return;
            }

            field = value;
            UpdateVoiceSyncMicrophoneShown();
        }
    }

    /// <summary>
    /// A null assignment is ignored, so the previous mode stays selected. An unchanged value raises
    /// no notifications and sends no renderer commands.
    /// </summary>
    public EnumViewModel<ScrollingMode>? SelectedScrollingMode
    {
        get;
        set
        {
            if (value is null)
            {
                return;
            }

            if (!SetProperty(ref field, value))
            {
                return;
            }

            OnPropertyChanged(nameof(IsConstantMode));
            OnPropertyChanged(nameof(IsVoiceSyncMode));
            UpdateVoiceSyncMicrophoneShown();
            OnSelectedScrollingModeChanged(value);
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedCountdownOption))]
    public partial bool ShowCountdown { get; set; }

    /// <summary>
    /// Saves the flag and queues it for the renderer. This is skipped during constructor loading.
    /// </summary>
    partial void OnShowCountdownChanged(bool value)
    {
        if (_isLoadingSettings)
        {
            return;
        }

        _settingsService.Set(Settings.Scrolling.ShowCountdown.WithScope(_deviceScopeKey), value);
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.CountdownEnabled, value));
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedCountdownOption))]
    public partial int CountdownDuration { get; set; }

    /// <summary>
    /// Saves the duration and queues the seconds for the renderer, except during constructor
    /// loading.
    /// </summary>
    partial void OnCountdownDurationChanged(int value)
    {
        if (_isLoadingSettings)
        {
            return;
        }

        _settingsService.Set(Settings.Scrolling.CountdownDuration.WithScope(_deviceScopeKey), value);
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.CountdownSeconds, value));
    }

    public IReadOnlyList<int> CountdownOptions => GlobalDefinitions.ScrollingDefinitions.CountdownOptions;

    /// <summary>
    /// Combines ShowCountdown and CountdownDuration into one picker value, with CountdownOffSeconds
    /// meaning off. For example, with the countdown hidden the getter returns CountdownOffSeconds
    /// whatever the stored duration is. Setting 3 stores duration 3 first and then turns the
    /// countdown on, so both are saved and sent.
    /// </summary>
    public int SelectedCountdownOption
    {
        get => ShowCountdown ? CountdownDuration : GlobalDefinitions.ScrollingDefinitions.CountdownOffSeconds;
        set
        {
            // Choosing off leaves CountdownDuration as it was, so turning the countdown back on
            // restores the earlier duration.
            if (value == GlobalDefinitions.ScrollingDefinitions.CountdownOffSeconds)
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

    /// <summary>
    /// Saves the loop flag and queues it for the renderer, except during constructor loading.
    /// </summary>
    partial void OnLoopScriptChanged(bool value)
    {
        if (_isLoadingSettings)
        {
            return;
        }

        _settingsService.Set(Settings.Scrolling.LoopScript.WithScope(_deviceScopeKey), value);
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.LoopEnabled, value));
    }

    [ObservableProperty]
    public partial bool IsCenterHighlightEnabled { get; set; }

    /// <summary>
    /// The user's choice is saved unchanged, but the renderer receives true only in VoiceSync mode.
    /// In constant mode center highlighting is always sent as off.
    /// </summary>
    partial void OnIsCenterHighlightEnabledChanged(bool value)
    {
        if (_ignoreChanges)
        {
            return;
        }

        _settingsService.Set(Settings.Scrolling.HighlightCenter.WithScope(_deviceScopeKey), value);
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.CenterHighlightEnabled,
                IsVoiceSyncMode && value));
    }

    [ObservableProperty]
    public partial bool IsDimmingEnabled { get; set; }

    /// <summary>
    /// Saves and sends the dimming flag unless SyncStateAsync is applying state.
    /// </summary>
    partial void OnIsDimmingEnabledChanged(bool value)
    {
        if (_ignoreChanges)
        {
            return;
        }

        _settingsService.Set(Settings.Scrolling.Dimming.WithScope(_deviceScopeKey), value);
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.DimmingEnabled, value));
    }

    [ObservableProperty]
    public partial bool IsSmoothScrollingEnabled { get; set; }

    /// <summary>
    /// The toggle is stored as a wheel scroll mode, Smooth when on and Line when off, both in
    /// settings and in the renderer command.
    /// </summary>
    partial void OnIsSmoothScrollingEnabledChanged(bool value)
    {
        if (_ignoreChanges)
        {
            return;
        }

        PrompterWheelScrollMode mode = ToWheelScrollMode(value);
        _settingsService.Set(Settings.Scrolling.WheelScrollMode.WithScope(_deviceScopeKey), mode);
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.WheelScrollMode, mode));
    }

    public bool IsConstantMode =>
        EnumViewModel<ScrollingMode>.ValueComparer(SelectedScrollingMode, ScrollingMode.Constant);

    public bool IsVoiceSyncMode =>
        EnumViewModel<ScrollingMode>.ValueComparer(SelectedScrollingMode, ScrollingMode.VoiceSync);

    public RangeValue<double> ScrollSpeed { get; }

    public RangeValue<double> ScrollSpeedPercent { get; }

    public RangeValue<double> ReadingLinePosition { get; }

    /// <summary>
    /// Stays -1 until the renderer reports a word. Each change queues a progress refresh.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentLine))]
    internal partial int CurrentWordIndex { get; private set; } = -1;

    partial void OnCurrentWordIndexChanged(int value) => QueueScriptProgressRefresh();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentLine))]
    internal partial PrompterVisibleText? LastVisibleText { get; private set; }

    [ObservableProperty]
    public partial int CountdownSeconds { get; private set; }

    /// <summary>
    /// One-based number of the first visible line, or 0 when no visible text is known. For example,
    /// a first visible line with LineIndex 4 gives 5.
    /// </summary>
    public int CurrentLine => LastVisibleText?.Lines.FirstOrDefault()?.LineIndex + 1 ?? 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentLine))]
    public partial int ScriptLength { get; private set; }

    [ObservableProperty]
    public partial int ScriptLineCount { get; private set; }

    [ObservableProperty]
    public partial int ScriptProgressPercent { get; private set; }

    [ObservableProperty]
    public partial int ScriptElapsedSeconds { get; private set; }

    [ObservableProperty]
    public partial int ScriptRemainingSeconds { get; private set; }

    /// <summary>
    /// The order matters here. The scrolling mode is chosen before the child view models exist, so
    /// the microphone and VoiceSync updates it triggers find VoiceSyncViewModel null and return
    /// early. Renderer events are subscribed last, once every field they read is set.
    /// </summary>
    internal ScriptModeViewModel(
        PrompterContentController prompterContentController,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        IPrompterScriptLibraryService scriptLibraryService,
        IScriptLibraryCatalog scriptLibraryCatalog,
        IPrompterEditorLauncher prompterEditorLauncher,
        ISettingsService settingsService,
        string deviceScopeKey,
        PrompterType prompterType,
        PROMPTER_DEVICE_TYPE? prompterModel,
        IDebouncerFactory debouncerFactory,
        IVoiceSyncViewModelFactory voiceSyncViewModelFactory,
        ILocalizationManager localizationManager,
        ILoggerFactory loggerFactory)
    {
        _prompterContentController = prompterContentController;
        _dispatcher = dispatcherQueueWrapper;
        _settingsService = settingsService;
        _deviceScopeKey = deviceScopeKey;
        _prompterType = prompterType;
        _prompterModel = prompterModel;
        _localizationManager = localizationManager;
        _logger = loggerFactory.CreateLogger<ScriptModeViewModel>();
        // One 500 ms debouncer serves two keys, the speed percent save and the reading-line save,
        // so slider drags write settings only after they settle.
        _debouncer = debouncerFactory.Create(TimeSpan.FromMilliseconds(500));

        // The tick handler is attached here and detached in Dispose. The timer is started and
        // stopped by overlay notifications.
        _scriptTimerUpdateTimer = dispatcherQueueWrapper.CreateTimer();
        _scriptTimerUpdateTimer.Interval = TimeSpan.FromSeconds(1);
        _scriptTimerUpdateTimer.IsRepeating = true;
        _scriptTimerUpdateTimer.Tick += OnScriptTimerUpdateTick;

        // The px/s and reading-line ranges are left at their initial values here and replaced with
        // the renderer's ranges during SyncStateAsync and speed updates.
        ScrollSpeed = new RangeValue<double>(OnScrollSpeedChanged);
        ScrollSpeedPercent = new RangeValue<double>(ScrollSpeedConversion.DefaultPercent, ScrollSpeedConversion.MinPercent, ScrollSpeedConversion.MaxPercent, 5, OnScrollSpeedPercentChanged);
        ReadingLinePosition = new RangeValue<double>(OnReadingLinePositionChanged);

        ScrollingSection = new ExpandableSectionState(settingsService, deviceScopeKey, "ScriptSettings.Scrolling", true);
        HighlightingSection =
            new ExpandableSectionState(settingsService, deviceScopeKey, "ScriptSettings.Highlighting", true);
        OverlaySection = new ExpandableSectionState(settingsService, deviceScopeKey, "ScriptSettings.Overlay", true);

        // A saved mode that matches no entry falls back to the first mode in the collection.
        var lastMode = settingsService.Get(Settings.Scrolling.ScrollingMode.WithScope(deviceScopeKey));
        SelectedScrollingMode =
            ScrollingModes.FirstOrDefault(m => EnumViewModel<ScrollingMode>.ValueComparer(m, lastMode)) ??
            ScrollingModes.First();

        // The migration must run before the duration is read, so the read sees the reset value.
        MigrateCountdownDefault(settingsService, deviceScopeKey);
        _isLoadingSettings = true;
        ShowCountdown = settingsService.Get(Settings.Scrolling.ShowCountdown.WithScope(deviceScopeKey));
        // A stored duration outside the allowed range is clamped. For example, if
        // MaxCountdownSeconds were 10, a stored 30 would load as 10.
        CountdownDuration = Math.Clamp(
            settingsService.Get(Settings.Scrolling.CountdownDuration.WithScope(deviceScopeKey)), GlobalDefinitions.ScrollingDefinitions.MinCountdownSeconds, GlobalDefinitions.ScrollingDefinitions.MaxCountdownSeconds);
        LoopScript = settingsService.Get(Settings.Scrolling.LoopScript.WithScope(deviceScopeKey));
        _isLoadingSettings = false;

        IsCenterHighlightEnabled =
            settingsService.Get(Settings.Scrolling.HighlightCenter.WithScope(deviceScopeKey));
        IsDimmingEnabled = settingsService.Get(Settings.Scrolling.Dimming.WithScope(deviceScopeKey));
        IsSmoothScrollingEnabled = settingsService.Get(Settings.Scrolling.WheelScrollMode.WithScope(deviceScopeKey)) ==
                                   PrompterWheelScrollMode.Smooth;

        // The child view models share the controller, dispatcher, settings service and device
        // scope key. This view model owns them and disposes them in Dispose.
        ScriptAppearanceViewModel = new ScriptAppearanceViewModel(prompterContentController, dispatcherQueueWrapper,
            settingsService, deviceScopeKey, debouncerFactory);
        ScriptSelectionViewModel = new ScriptSelectionViewModel(scriptLibraryService, scriptLibraryCatalog, prompterEditorLauncher, dispatcherQueueWrapper, prompterContentController,
            settingsService, deviceScopeKey);
        VoiceSyncViewModel = voiceSyncViewModelFactory.Create(deviceScopeKey, prompterContentController);
        OverlaysViewModel = new OverlaysViewModel(settingsService, deviceScopeKey, prompterContentController, dispatcherQueueWrapper);

        // Every subscription made here is removed again in Dispose.
        VoiceSyncViewModel.RequestStop += OnVoiceSyncStopRequest;
        VoiceSyncViewModel.RequestConstantMode += OnConstantModeRequest;
        ScriptSelectionViewModel.PropertyChanging += OnScriptChanging;
        _prompterContentController.ApiReady += OnApiReady;
        _prompterContentController.AtStartChanged += OnAtStartChanged;
        _prompterContentController.StateChanged += OnStateChanged;
        _prompterContentController.ViewportChanged += OnViewportChanged;
        _prompterContentController.CountDownStateReceived += OnCountDownStateReceived;
        _prompterContentController.OverlayStateChanged += OnOverlayStateChanged;
        _prompterContentController.VisibleTextChanged += OnVisibleTextChanged;
        _prompterContentController.WordChanged += OnWordChanged;
        _prompterContentController.ScriptReady += OnScriptReady;
    }

    /// <summary>
    /// Returns early while VoiceSyncViewModel is still unassigned during construction.
    /// </summary>
    private void UpdateVoiceSyncMicrophoneShown()
    {
        if (VoiceSyncViewModel is null)
        {
            return;
        }

        VoiceSyncViewModel.IsMicrophoneShown = IsScriptShown && IsVoiceSyncMode;
    }

    /// <summary>
    /// Expands the scrolling section before raising the event, so the VoiceSync settings inside it
    /// are visible to whatever handles the request.
    /// </summary>
    [RelayCommand]
    private void ShowVoiceSyncSettings()
    {
        ScrollingSection.IsExpanded = true;
        VoiceSyncSettingsRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Switches to constant mode through SelectedScrollingMode, which saves the mode and stops
    /// scrolling on the renderer. If no constant entry exists, the first entry is used.
    /// </summary>
    private void OnConstantModeRequest(object? sender, EventArgs e) =>
        SelectedScrollingMode = ScrollingModes.FirstOrDefault(m => EnumViewModel<ScrollingMode>.ValueComparer(m, ScrollingMode.Constant)) ?? ScrollingModes[0];

    /// <summary>
    /// Marshals the stop onto the dispatcher, because the VoiceSync view model may raise
    /// RequestStop from another context.
    /// </summary>
    private void OnVoiceSyncStopRequest(object? sender, EventArgs e) =>
        _dispatcher.TryEnqueue(() => _ = StopVoiceSyncFromCaptureFailureAsync());

    /// <summary>
    /// Acts only while VoiceSync is actively scrolling. It clears IsScrolling locally before
    /// telling the renderer, and failures are logged rather than rethrown.
    /// </summary>
    private async Task StopVoiceSyncFromCaptureFailureAsync()
    {
        if (!IsVoiceSyncMode || !IsScrolling)
        {
            return;
        }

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
    /// Non-positive widths are ignored. A valid width is stored and, if a speed conversion was
    /// deferred for lack of it, the conversion is retried on the dispatcher.
    /// </summary>
    private void OnViewportChanged(object? sender, ViewportChangedNotification e)
    {
        if (e.CssViewportWidth <= 0)
        {
            return;
        }

        _cssViewportWidth = e.CssViewportWidth;

        if (_isSpeedConversionPending)
        {
            _dispatcher.TryEnqueue(() => _ = ApplyPendingSpeedConversionAsync());
        }
    }

    /// <summary>
    /// Re-runs LoadScrollSpeedPercent now that the viewport width is known. It shows the result in
    /// the slider without the change callback firing, then sends it explicitly. The percent source
    /// is recorded so later renderer reports do not overwrite it.
    /// </summary>
    private async Task ApplyPendingSpeedConversionAsync()
    {
        if (_isDisposed || !_isSpeedConversionPending)
        {
            return;
        }

        // LoadScrollSpeedPercent clears _isSpeedConversionPending and, when a legacy speed exists,
        // persists the converted percent.
        int speedPercent = LoadScrollSpeedPercent();
        _isApplyingRendererSpeed = true;
        try
        {
            ScrollSpeedPercent.Value = speedPercent;
        }
        finally
        {
            _isApplyingRendererSpeed = false;
        }

        _speedSource = SpeedSource.Percent;
        _isPercentFromStatePending = false;
        try
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.AutoScrollSpeedPercent, speedPercent);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to send the converted scroll speed to the renderer");
        }
    }

    /// <summary>
    /// Speed values are applied in every mode. Only the scrolling flag is skipped in VoiceSync
    /// mode.
    /// </summary>
    private void OnStateChanged(object? sender, StateChangedNotification e)
    {
        _dispatcher.TryEnqueue(() => ApplyRendererSpeedAsync(e.SpeedPercent, e.PixelsPerSecond));

        if (IsVoiceSyncMode)
        {
            // In VoiceSync mode the application drives scrolling, so the renderer state never
            // overwrites IsScrolling.
            return;
        }

        // IsScrolling is true for any phase other than Idle. ScrollingStopped fires only on a
        // transition from scrolling to not scrolling.
        _dispatcher.TryEnqueue(() =>
        {
            bool wasScrolling = IsScrolling;
            IsScrolling = e.ScrollPhase != PrompterScrollPhase.Idle;

            if (wasScrolling && !IsScrolling)
            {
                ScrollingStopped?.Invoke(this, EventArgs.Empty);
            }
        });
    }

    /// <summary>
    /// Mirrors the countdown seconds the renderer reports.
    /// </summary>
    private void OnCountDownStateReceived(object? sender, CountdownStateNotification e) =>
        CountdownSeconds = e.Seconds;

    /// <summary>
    /// Records the running flag and queries the timer values once straight away. The polling timer
    /// is then started or stopped on the dispatcher, and it is not started after disposal.
    /// </summary>
    private void OnOverlayStateChanged(object? sender, OverlayStateNotification e)
    {
        _isTimerRunning = e.TimerRunning;
        _ = UpdateScriptTimerValuesAsync();
        if (e.TimerRunning)
        {
            _dispatcher.TryEnqueue(() =>
            {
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

    /// <summary>
    /// A null or empty line array clears LastVisibleText, which makes CurrentLine 0.
    /// </summary>
    private void OnVisibleTextChanged(object? sender, VisibleTextChangedNotification e) =>
        LastVisibleText = e.Lines != null && e.Lines.Length > 0 ? new PrompterVisibleText(e.Lines) : null;

    private void OnWordChanged(object? sender, WordChangedNotification e) => CurrentWordIndex = e.WordIndex;

    /// <summary>
    /// Word and line counts come from the renderer once the script is laid out, followed by a
    /// progress refresh.
    /// </summary>
    private void OnScriptReady(object? sender, ScriptReadyNotification e)
    {
        ScriptLength = e.WordCount;
        ScriptLineCount = e.LineCount;
        QueueScriptProgressRefresh();
    }

    // Queued on the dispatcher, never awaited.
    private void QueueScriptProgressRefresh() =>
        _dispatcher.EnqueueAsync(RefreshScriptProgressAsync);

    /// <summary>
    /// Asks the renderer for the progress percent. A missing value or a disposal during the await
    /// leaves the old value, and errors are logged at debug level only.
    /// </summary>
    internal async Task RefreshScriptProgressAsync()
    {
        if (_isDisposed)
        {
            return;
        }

        try
        {
            var progress =
                await _prompterContentController.GetValue<int>(PrompterScriptCommand.ScriptProgressPercent);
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

    /// <summary>
    /// The timer stops itself once a query reports the renderer timer stopped, even if no overlay
    /// notification arrives.
    /// </summary>
    private async void OnScriptTimerUpdateTick(DispatcherQueueTimer sender, object args)
    {
        // Poll the renderer script timer only while it is running; the timer stops itself once
        // the renderer reports it stopped.
        if (!_isTimerRunning || _isDisposed || _isTimerQueryInProgress)
        {
            return;
        }

        await UpdateScriptTimerValuesAsync();
        if (!_isTimerRunning && _scriptTimerUpdateTimer.IsRunning)
        {
            _scriptTimerUpdateTimer.Stop();
        }
    }

    /// <summary>
    /// Queries the overlay state first to refresh the running flag, then the elapsed and remaining
    /// seconds. The guard flag is cleared in finally, so a failed query does not block later ticks.
    /// </summary>
    private async Task UpdateScriptTimerValuesAsync()
    {
        if (_isDisposed || _isTimerQueryInProgress)
        {
            return;
        }

        _isTimerQueryInProgress = true;
        try
        {
            var overlayState =
                await _prompterContentController.GetValue<PrompterOverlayState>(PrompterScriptCommand.OverlayState);
            if (_isDisposed || !overlayState.HasValue)
            {
                return;
            }

            // Updates the running flag that the tick handler checks after awaiting this method.
            _isTimerRunning = overlayState.Value.TimerRunning;

            var elapsedSeconds =
                await _prompterContentController.GetValue<int>(PrompterScriptCommand.ScriptElapsedSeconds);
            if (!_isDisposed && elapsedSeconds.HasValue)
            {
                // Negative values from the renderer are shown as 0. For example, -2 elapsed
                // seconds becomes 0.
                ScriptElapsedSeconds = Math.Max(0, elapsedSeconds.Value);
            }

            var remainingSeconds =
                await _prompterContentController.GetValue<int>(PrompterScriptCommand.ScriptRemainingSeconds);
            if (!_isDisposed && remainingSeconds.HasValue)
            {
                ScriptRemainingSeconds = Math.Max(0, remainingSeconds.Value);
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
    /// PropertyChanging fires before the selection changes. Reacting to it stops scrolling and
    /// rewinds without animation, so the outgoing script ends at its start.
    /// </summary>
    private void OnScriptChanging(object? sender, PropertyChangingEventArgs e)
    {
        _dispatcher.EnqueueAsync(async () =>
        {
            // Other property changes of the selection view model are ignored.
            if (e.PropertyName != nameof(ScriptSelectionViewModel.SelectedScriptEntry))
            {
                return;
            }

            await StopScrollingInternal(false);
        });
    }

    /// <summary>
    /// Applied on the dispatcher because renderer notifications may arrive from another context.
    /// </summary>
    private void OnAtStartChanged(object? sender, AtStartChangedNotification e) =>
        _dispatcher.EnqueueAsync(() => AtStart = e.AtStart);

    private void OnApiReady(object? sender, EventArgs e) =>
        _dispatcher.EnqueueAsync(SyncStateAsync);

    /// <summary>
    /// Runs when the renderer API becomes ready. It reads the scrolling state and value ranges,
    /// then pushes the saved speed, reading line, countdown, strings, loop, highlight, dimming and
    /// wheel settings. _ignoreChanges stays set throughout so the handlers stay silent, and it is
    /// cleared in finally even on failure.
    /// </summary>
    private async Task SyncStateAsync()
    {
        // Interlocked.Exchange sets the flag and returns the old value. If a sync is already
        // running, this call returns at once.
        if (Interlocked.Exchange(ref _ignoreChanges, true))
        {
            return;
        }

        try
        {
            var isAutoScrolling =
                await _prompterContentController.GetValue<bool>(PrompterScriptCommand.IsAutoScrolling);
            // A missing value counts as not scrolling.
            IsScrolling = isAutoScrolling.HasValue && isAutoScrolling.Value;

            // The range is applied before the value is set, so the percent is set against the
            // renderer's own range.
            var scrollSpeedPercentRange = await _prompterContentController.GetRange(
                PrompterScriptCommand.AutoScrollSpeedPercent);
            if (scrollSpeedPercentRange.HasValue && scrollSpeedPercentRange.Value != null)
            {
                ScrollSpeedPercent.ApplyRange(scrollSpeedPercentRange.Value);
            }

            // The saved percent wins over the renderer's current speed. It is sent back, and the
            // percent is recorded as the last-moved source.
            int speedPercent = LoadScrollSpeedPercent();
            ScrollSpeedPercent.Value = speedPercent;
            _speedSource = SpeedSource.Percent;
            _isPercentFromStatePending = false;
            await _prompterContentController.SetValue(PrompterScriptCommand.AutoScrollSpeedPercent, speedPercent);

            // The renderer's current px/s is read and passed to ApplyRendererSpeedAsync, which
            // loads the px/s range and updates that slider.
            var scrollSpeedRange = await _prompterContentController.GetValue<double>(
                PrompterScriptCommand.AutoScrollPixelsPerSecond);
            if (scrollSpeedRange.HasValue)
            {
                await ApplyRendererSpeedAsync(speedPercent, scrollSpeedRange.Value);
            }

            // The reading-line range is applied before any position is set.
            var readingLinePositionRange = await _prompterContentController.GetRange(
                PrompterScriptCommand.ReadingLinePositionPercent);
            if (readingLinePositionRange.HasValue && readingLinePositionRange.Value != null)
            {
                ReadingLinePosition.ApplyRange(readingLinePositionRange.Value);
            }

            // NaN means no position was saved for this device. In that case the renderer's current
            // position is adopted and not sent back.
            double savedPosition =
                _settingsService.Get(Settings.Scrolling.ReadingLinePosition.WithScope(_deviceScopeKey));
            if (!double.IsNaN(savedPosition))
            {
                ReadingLinePosition.Value = savedPosition;
                await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLinePositionPercent,
                    savedPosition);
            }
            else
            {
                var currentReadingLinePosition = await _prompterContentController.GetValue<double>(
                    PrompterScriptCommand.ReadingLinePositionPercent);
                if (currentReadingLinePosition.HasValue)
                {
                    ReadingLinePosition.Value = currentReadingLinePosition.Value;
                }
            }

            // The VoiceSync overlay is visible only in VoiceSync mode, and center highlighting is
            // sent as on only in that mode too.
            await _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible,
                PrompterOverlayElement.VoiceSync, IsVoiceSyncMode);
            await _prompterContentController.SetValue(PrompterScriptCommand.CountdownEnabled, ShowCountdown);
            await _prompterContentController.SetValue(PrompterScriptCommand.CountdownSeconds, CountdownDuration);
            await _prompterContentController.SetValue(PrompterScriptCommand.Strings, LocalizedPrompterScriptStrings.Create(_localizationManager));
            await _prompterContentController.SetValue(PrompterScriptCommand.LoopEnabled, LoopScript);
            await _prompterContentController.SetValue(PrompterScriptCommand.CenterHighlightEnabled,
                IsVoiceSyncMode && IsCenterHighlightEnabled);
            await _prompterContentController.SetValue(PrompterScriptCommand.DimmingEnabled, IsDimmingEnabled);
            await _prompterContentController.SetValue(PrompterScriptCommand.WheelScrollMode,
                ToWheelScrollMode(IsSmoothScrollingEnabled));
        }
        finally
        {
            _ignoreChanges = false;
        }
    }

    /// <summary>
    /// Saves the mode. Leaving VoiceSync also clears any VoiceSync failure shown.
    /// </summary>
    private void OnSelectedScrollingModeChanged(EnumViewModel<ScrollingMode> value)
    {
        _settingsService.Set(Settings.Scrolling.ScrollingMode.WithScope(_deviceScopeKey), value.Value);
        if (value.Value != ScrollingMode.VoiceSync)
        {
            VoiceSyncViewModel?.DismissFailure();
        }

        // On the dispatcher, any auto scroll and timer are stopped, IsScrolling is cleared and the
        // VoiceSync overlay is toggled, so every mode switch ends playback.
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.CenterHighlightEnabled,
                IsVoiceSyncMode && IsCenterHighlightEnabled);
            await _prompterContentController.SetValue(PrompterScriptCommand.StopAutoScroll);
            await _prompterContentController.SetValue(PrompterScriptCommand.StopTimer);
            IsScrolling = false;
            await _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible,
                PrompterOverlayElement.VoiceSync, value.Value == ScrollingMode.VoiceSync);
        });
    }

    /// <summary>
    /// Handles a user move of the px/s slider. It marks px/s as the source, asks for the renderer's
    /// resulting percent to be saved, and cancels any pending legacy conversion.
    /// </summary>
    private void OnScrollSpeedChanged(double value)
    {
        if (_ignoreChanges || _isApplyingRendererSpeed)
        {
            return;
        }

        _speedSource = SpeedSource.PixelsPerSecond;
        _isPercentFromStatePending = true;
        _isSpeedConversionPending = false;

        // The renderer receives whole pixels, rounded away from zero. For example, 84.5 becomes 85
        // and 84.4 becomes 84.
        int pixelsPerSecond = (int)Math.Round(value, MidpointRounding.AwayFromZero);
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.AutoScrollPixelsPerSecond,
                pixelsPerSecond);
        });
    }

    /// <summary>
    /// Handles a user move of the percent slider. The percent becomes the source, the value is
    /// saved with debouncing, and the rounded percent is sent. For example, 102.5 becomes 103.
    /// </summary>
    private void OnScrollSpeedPercentChanged(double value)
    {
        if (_ignoreChanges || _isApplyingRendererSpeed)
        {
            return;
        }

        _speedSource = SpeedSource.Percent;
        _isPercentFromStatePending = false;
        _isSpeedConversionPending = false;

        int percent = (int)Math.Round(value, MidpointRounding.AwayFromZero);
        SaveScrollSpeedPercent(percent);
        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.AutoScrollSpeedPercent, percent);
        });
    }

    // Written from both the slider and the renderer state, so saving is debounced.
    private void SaveScrollSpeedPercent(int percent) =>
        _debouncer.Debounce(nameof(SaveScrollSpeedPercent), () =>
            _settingsService.Set(Settings.Scrolling.ScrollSpeedPercent.WithScope(_deviceScopeKey), percent));

    // Applies a renderer px/s value to ScrollSpeed and echoes the percent.
    private async Task ApplyRendererSpeedAsync(int speedPercent, double pixelsPerSecond)
    {
        // Both speed sliders are written from one renderer report. The one the user last moved is
        // left alone unless the renderer's px/s range changed. The percent is saved only after a
        // px/s edit.
        if (_isDisposed)
        {
            return;
        }

        // The range is queried only when the px/s value differs from the last one seen. A failed
        // query leaves it null, and no range is applied.
        PrompterNumericRange? pixelsPerSecondRange = null;
        if (!pixelsPerSecond.Equals(_lastPixelsPerSecond))
        {
            _lastPixelsPerSecond = pixelsPerSecond;
            try
            {
                var range = await _prompterContentController.GetRange(PrompterScriptCommand.AutoScrollPixelsPerSecond);
                if (range.HasValue)
                {
                    pixelsPerSecondRange = range.Value;
                }
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, "Failed to query the px/s range from the renderer");
            }

            // Disposal during the range query ends the update before any slider is touched.
            if (_isDisposed)
            {
                return;
            }
        }

        // A changed range forces the px/s slider to be rewritten even when px/s was the last-moved
        // control, because the old value may no longer fit the new range.
        bool isRangeChanged = pixelsPerSecondRange != null
                              && (pixelsPerSecondRange.Min != ScrollSpeed.Minimum
                                  || pixelsPerSecondRange.Max != ScrollSpeed.Maximum);

        // The guard keeps both slider callbacks from sending values back to the renderer while
        // they are written from its own report.
        _isApplyingRendererSpeed = true;
        try
        {
            if (pixelsPerSecondRange != null)
            {
                ScrollSpeed.ApplyRange(pixelsPerSecondRange);
            }

            // Example: after a px/s edit, a report with 120 percent and 80 px/s sets the percent
            // slider to 120 and leaves px/s alone unless the range changed. After a percent edit,
            // only px/s is set, to 80.
            if (_speedSource != SpeedSource.Percent)
            {
                ScrollSpeedPercent.Value = speedPercent;
            }

            if (_speedSource != SpeedSource.PixelsPerSecond || isRangeChanged)
            {
                ScrollSpeed.Value = Math.Round(pixelsPerSecond, MidpointRounding.AwayFromZero);
            }
        }
        finally
        {
            _isApplyingRendererSpeed = false;
        }

        // The renderer's percent is saved only while it follows a px/s edit, because the percent
        // is the stored form of the speed.
        if (_isPercentFromStatePending)
        {
            SaveScrollSpeedPercent(speedPercent);
        }
    }

    // The percent saved by this device, clamped to 25-250. Without one, the legacy px/s setting
    // is converted at the prompter's viewport width.
    private int LoadScrollSpeedPercent()
    {
        // Cleared up front, so only the deferred virtual-prompter branch below leaves it set.
        _isSpeedConversionPending = false;
        var setting = Settings.Scrolling.ScrollSpeedPercent.WithScope(_deviceScopeKey);
        int? savedPercent = _settingsService.Get(setting);
        if (savedPercent.HasValue)
        {
            // The saved percent is used as is within 25 to 250. For example, a saved 300 loads as
            // 250.
            return Math.Clamp(savedPercent.Value, 25, 250);
        }

        double chosenPerSecond = _settingsService.Get(Settings.Scrolling.ScrollSpeed.WithScope(_deviceScopeKey));
        var runTimeAppearance = _settingsService.Get(
            Settings.ScriptAppearanceFor(_deviceScopeKey, _prompterType, _prompterModel));
        // Virtual prompters and the Prompter XL use the width reported by the renderer once
        // known, falling back to 1024 or 1920. Other models always use 1024.
        double viewportWidth = _prompterType == PrompterType.VirtualPrompter
            ? (_cssViewportWidth ?? _prompterViewportWidth)
            : _prompterModel.HasValue && _prompterModel.Value == PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL
                ? (_cssViewportWidth ?? _prompterXlViewportWidth)
                : _prompterViewportWidth;
        // The conversion uses the device's stored font size, line spacing and horizontal margin
        // together with the viewport width.
        int convertedPercent = ScrollSpeedConversion.ConvertPixelsPerSecond(
            chosenPerSecond,
            runTimeAppearance.FontSize,
            runTimeAppearance.LineSpacingPercent,
            runTimeAppearance.HorizontalMarginPercent,
            viewportWidth);
        // The converted percent is persisted only when the legacy speed counts as chosen.
        // Otherwise it is just returned and the conversion runs again on the next load.
        if (ScrollSpeedConversion.IsChosen(chosenPerSecond))
        {
            if (_prompterType == PrompterType.VirtualPrompter && !_cssViewportWidth.HasValue)
            {
                // Keep the old setting until the renderer reports its viewport width.
                _isSpeedConversionPending = true;
                return convertedPercent;
            }

            _logger.LogInformation("Converted the saved scroll speed of {PixelsPerSecond} px/s to {Percent}%",
                chosenPerSecond, convertedPercent);
            _settingsService.Set(setting, convertedPercent);
        }

        return convertedPercent;
    }

    /// <summary>
    /// Like the speed slider, the position is saved through the debouncer, under its own key, and
    /// is sent to the renderer on every change.
    /// </summary>
    private void OnReadingLinePositionChanged(double value)
    {
        if (_ignoreChanges)
        {
            return;
        }

        _debouncer.Debounce("SaveReadingLinePosition",
            () => _settingsService.Set(
                Settings.Scrolling.ReadingLinePosition.WithScope(_deviceScopeKey),
                value));

        _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLinePositionPercent, value);
        });
    }

    /// <summary>
    /// Sends the visibility as a renderer command through the dispatcher queue.
    /// </summary>
    internal void ShowReadingLine()
    {
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLineVisible, true));
    }

    internal void HideReadingLine()
    {
        _dispatcher.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.ReadingLineVisible, false));
    }

    /// <summary>
    /// Runs once per device scope. A stored countdown duration of exactly 5 is reset to the
    /// setting's default, and the migration flag is then set, so later user choices of 5 are kept.
    /// </summary>
    private static void MigrateCountdownDefault(ISettingsService settingsService, string deviceScopeKey)
    {
        var migrationSetting = Settings.Scrolling.IsCountdownDefaultMigrated.WithScope(deviceScopeKey);
        if (settingsService.Get(migrationSetting))
        {
            return;
        }

        var durationSetting = Settings.Scrolling.CountdownDuration.WithScope(deviceScopeKey);
        if (settingsService.Get(durationSetting) == 5)
        {
            settingsService.Reset(durationSetting);
        }

        settingsService.Set(migrationSetting, true);
    }

    private static PrompterWheelScrollMode ToWheelScrollMode(bool smooth) =>
        smooth ? PrompterWheelScrollMode.Smooth : PrompterWheelScrollMode.Line;

    /// <summary>
    /// Resets the reading line and wheel mode in every mode. Each assignment goes through the
    /// normal change handler, so it is saved and sent. Other defaults depend on the mode.
    /// </summary>
    [RelayCommand]
    private void RestoreScrollingDefaults()
    {
        ReadingLinePosition.Value = _defaultReadingLinePosition;
        IsSmoothScrollingEnabled = Settings.Scrolling.WheelScrollMode.WithScope(_deviceScopeKey).DefaultValue ==
                                   PrompterWheelScrollMode.Smooth;

        // Constant mode restores the default speed percent, turns the countdown on with its
        // default duration, and turns looping on.
        if (IsConstantMode)
        {
            ScrollSpeedPercent.Value = ScrollSpeedConversion.DefaultPercent;
            ShowCountdown = true;
            CountdownDuration = GlobalDefinitions.ScrollingDefinitions.DefaultCountdownSeconds;
            LoopScript = true;
        }
        else if (IsVoiceSyncMode)
        {
            VoiceSyncViewModel.RestoreDefaults();
        }
    }

    /// <summary>
    /// Dimming is turned on in every mode. Center highlighting is turned off only in VoiceSync
    /// mode, the only mode in which it reaches the renderer.
    /// </summary>
    [RelayCommand]
    private void RestoreHighlightingDefaults()
    {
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

    /// <summary>
    /// Passes the line count to the renderer unchanged and returns its task to the caller.
    /// </summary>
    internal Task GlideByLinesAsync(double lines) =>
        _prompterContentController.SetValue(PrompterScriptCommand.GlideByLines, lines);

    [RelayCommand]
    private async Task StopScrolling()
    {
        await StopScrollingInternal(true);
    }

    /// <summary>
    /// Pauses first if scrolling, then raises ScrollingStopped even when nothing was scrolling. It
    /// rewinds to the start, animated or not as asked, and resets the timer.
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
    /// Pauses through ToggleScrollAsync, so the same mode-specific stop path and timer command run.
    /// It does nothing when not scrolling.
    /// </summary>
    internal async Task PauseScrollingAsync()
    {
        if (IsScrolling)
        {
            await ToggleScrollAsync();
        }
    }

    /// <summary>
    /// Flips between scrolling and paused. In VoiceSync mode the VoiceSync view model is started or
    /// stopped and the renderer is told the new active state. In constant mode auto scroll is
    /// started or stopped. In both modes the renderer timer then follows the new state.
    /// </summary>
    [RelayCommand]
    private async Task ToggleScrollAsync()
    {
        // A lock blocks only starting. Stopping is always allowed.
        if (IsPlaybackLocked && !IsScrolling)
        {
            return;
        }

        bool newState = !IsScrolling;

        if (IsVoiceSyncMode)
        {
            if (newState)
            {
                // If VoiceSync fails to start, nothing changes: IsScrolling stays false and no
                // timer command is sent.
                if (!await VoiceSyncViewModel.StartAsync())
                {
                    return;
                }

                // The lock is checked again after the awaited start, since it may have been set
                // meanwhile. VoiceSync is then stopped again and scrolling is not begun.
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

            // IsScrolling is set before the renderer command, so the UI reflects the new state
            // while the command is awaited.
            IsScrolling = newState;
            await _prompterContentController.SetValue(PrompterScriptCommand.VoiceSyncActive, newState);
        }
        else
        {
            IsScrolling = newState;
            await _prompterContentController.SetValue(
                newState ? PrompterScriptCommand.StartAutoScroll : PrompterScriptCommand.StopAutoScroll);
        }

        var timerCommand = newState ? PrompterScriptCommand.StartTimer : PrompterScriptCommand.StopTimer;
        await _prompterContentController.SetValue(timerCommand);
    }

    /// <summary>
    /// After stopping capture, the matching state is reset, so the next start begins without the
    /// previous position.
    /// </summary>
    private async Task StopVoiceSyncAsync()
    {
        await VoiceSyncViewModel.StopAsync();
        VoiceSyncViewModel.ResetMatching();
    }

    /// <summary>
    /// A second call returns at once. It detaches every event handler attached in the constructor,
    /// stops the polling timer, disposes the debouncer and then disposes the four child view
    /// models.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;

        // Handlers are removed before the children are disposed, so late renderer notifications no
        // longer reach this instance.
        _prompterContentController.AtStartChanged -= OnAtStartChanged;
        _prompterContentController.ApiReady -= OnApiReady;
        _prompterContentController.StateChanged -= OnStateChanged;
        _prompterContentController.ViewportChanged -= OnViewportChanged;
        _prompterContentController.CountDownStateReceived -= OnCountDownStateReceived;
        _prompterContentController.OverlayStateChanged -= OnOverlayStateChanged;
        _prompterContentController.VisibleTextChanged -= OnVisibleTextChanged;
        _prompterContentController.WordChanged -= OnWordChanged;
        _prompterContentController.ScriptReady -= OnScriptReady;
        _scriptTimerUpdateTimer.Tick -= OnScriptTimerUpdateTick;
        if (_scriptTimerUpdateTimer.IsRunning)
        {
            _scriptTimerUpdateTimer.Stop();
        }

        _debouncer.Dispose();
        ScriptSelectionViewModel.PropertyChanging -= OnScriptChanging;
        VoiceSyncViewModel.RequestStop -= OnVoiceSyncStopRequest;
        VoiceSyncViewModel.RequestConstantMode -= OnConstantModeRequest;
        OverlaysViewModel.Dispose();
        ScriptAppearanceViewModel.Dispose();
        ScriptSelectionViewModel.Dispose();
        VoiceSyncViewModel.Dispose();
    }

    /// <summary>
    /// Presenting a script is delegated to the selection view model. The PropertyChanging handler
    /// above stops and rewinds scrolling when its selection changes.
    /// </summary>
    internal void PresentScript(IScriptEntry entry) => ScriptSelectionViewModel.PresentScript(entry);

    internal Task PresentGettingStartedScriptAsync() => ScriptSelectionViewModel.PresentGettingStartedScriptAsync();

    /// <summary>
    /// Records which speed slider the user moved last. Percent is set by the percent slider,
    /// SyncStateAsync and the deferred conversion. PixelsPerSecond is set only by the px/s slider.
    /// </summary>
    private enum SpeedSource
    {
        Percent,
        PixelsPerSecond,
    }
}
