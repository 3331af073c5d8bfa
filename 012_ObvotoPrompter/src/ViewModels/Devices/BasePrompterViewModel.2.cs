using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Configuration;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Abstract base class for all prompter devices.
/// </summary>
/// <remarks>
/// Abstract base class for all prompter devices. Holds the <see cref="PrompterWindowController"/>,
/// <see cref="PrompterContentController"/> and the three mode view models
/// (<see cref="ScriptMode"/>, <see cref="ChatMode"/> and <see cref="DisplayMode"/>).
/// </remarks>
internal abstract partial class BasePrompterViewModel : ObservableObject, IDisposable
{
    public sealed record PaneSelectorItem(string LocalizationKey, object Content);

    /// <summary>
    /// Gets the model name of the prompter device.
    /// </summary>
    public abstract string ModelName { get; }

    /// <summary>
    /// Gets the full list of content modes exposed by this device type, in segment order.
    /// </summary>
    public abstract IList<EnumViewModel<PrompterContentMode>> ContentModes { get; }
    /// <summary>
    /// Gets the underlying prompter display model.
    /// </summary>
    internal IPrompterDisplay PrompterDisplay { get; }
    protected bool IsPrompterWindowCreated => _windowCreated;
    protected PrompterWindowController PrompterWindowController { get; }
    protected PrompterContentController PrompterContentController { get; }
    private bool _isDisposed;
    private bool _windowCreated;
    private bool _windowCreationQueued;
    private readonly Lock _windowCreationSync = new();
    internal PrompterContentController ContentController => PrompterContentController;
    internal PrompterWindowController WindowController => PrompterWindowController;
    // Whether a preview card / prepare action may target this device at all (model support *and* a
    // live WebView). True only when connected; it does NOT reflect whether that card is currently
    // active. Overridden by the hardware device (stateless capability + connection).
    internal virtual bool CanHostCameraPreview => IsPrompterWindowCreated;
    // Static model capability (virtual vs hardware device). Decides whether a virtual prompter
    // should be offered / included in preview targets. Overridden by the hardware device.
    internal virtual bool SupportsCameraPreview => true;
    /// <summary>
    /// Sets whether this device carries a live camera preview. Entering preview forces the prompter
    /// background onto the translucent tier (stored opacity restored on clear). Safe to call while
    /// disposing: it no-ops once the prompter has started shutting down.
    /// </summary>
    internal void SetCameraPreviewActive(bool isActive)
    {
        // Checked first because the mode view models below may already be disposed once disposal
        // has started.
        if (_isDisposed)
        {
            Logger.LogDebug("Ignoring camera preview active={IsActive} on {DeviceName}; already disposed", isActive, Name);
            return;
        }

        // Each SetPreviewMode returns the saved opacity, or null when that mode was already in the
        // requested preview state, as the log text states.
        var scriptSaved = ScriptMode.ScriptAppearanceViewModel.SetPreviewMode(isActive);
        var chatSaved = ChatMode.ChatAppearanceViewModel.SetPreviewMode(isActive);
        Logger.LogInformation("Camera preview active={IsActive} on {DeviceName}; background opacity script={ScriptOpacity} chat={ChatOpacity} (null = already in that mode)",
            isActive, Name, scriptSaved, chatSaved);
    }
    protected readonly IDispatcherQueueWrapper Dispatcher;
    protected readonly ILogger Logger;
    protected readonly ILoggerFactory LoggerFactory;
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Relays the preview composite engine onto the device WebView for camera-highlight scripts sent by
    /// the device editor. Each device owns its own relay bound to its own client.
    /// </summary>
    public IPreviewToPrompterService PreviewToPrompter { get; internal set; } = null!;
    private readonly IAppThemeWatcher _appThemeWatcher;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Asynchronously jumps the prompter forward or backward by the specified number of lines.
    /// </summary>
    /// <param name="lines">The number of lines to jump; may be positive or negative.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    internal async Task JumpByLinesAsync(int lines)
    {
        await Dispatcher.EnqueueAsync(async () =>
        {
            await PrompterContentController.SetValue(PrompterScriptCommand.ScrollByLines, lines);
        });
    }

    /// <summary>
    /// Gets the number of lines of the prompter script.
    /// </summary>
    internal async Task<int?> GetScriptLineCountAsync()
    {
        var result = await Dispatcher.EnqueueAsync(async () =>
        {
            return await PrompterContentController.GetValue<int>(PrompterScriptCommand.LineCount);
        });

        // A missing result from the dispatcher or page is passed on as null rather than as zero
        // lines.
        return result.HasValue ? result.Value : null;
    }

    /// <summary>
    /// Asynchronously scrolls the prompter back to the beginning of the script.
    /// </summary>
    internal async Task ResetScriptPositionAsync()
    {
        // Scrolling back to the start is done by the stop command, which is expected to reset the
        // position as well as halt scrolling.
        await ScriptMode.StopScrollingCommand.ExecuteAsync(null);
    }

    /// <summary>
    /// Executes JavaScript that jumps the prompter to the next paragraph.
    /// </summary>
    internal async Task JumpToNextParagraphAsync()
    {
        await Dispatcher.EnqueueAsync(async () =>
        {
            await PrompterContentController.SetValue(PrompterScriptCommand.ScrollToNextParagraph);
        });
    }

    /// <summary>
    /// Executes JavaScript that jumps the prompter to the previous paragraph.
    /// </summary>
    internal async Task JumpToPreviousParagraphAsync()
    {
        await Dispatcher.EnqueueAsync(async () =>
        {
            await PrompterContentController.SetValue(PrompterScriptCommand.ScrollToPreviousParagraph);
        });
    }

    /// <summary>
    /// Gets the composite display identifier (device + display) for this prompter's display.
    /// </summary>
    public PrompterDisplayId Id => PrompterDisplay.PrompterDisplayId;

    /// <summary>
    /// Gets the serial number reported by the prompter device.
    /// </summary>
    public string SerialNumber => Id.SerialNumber;

    /// <summary>
    /// Gets the friendly name shown in the UI.
    /// </summary>
    public string Name => PrompterDisplay.Name;

    /// <summary>
    /// Gets the URI of the device image.
    /// </summary>
    public virtual System.Uri? Image { get; }

    /// <summary>
    /// Raised when the device is selected in a way that should navigate to its overview/settings experience.
    /// </summary>
    public event EventHandler? NavbarSelectionRequested;

    /// <summary>
    /// Raised when the user invokes the rename command, e.g. via the "Rename" entry in the navigation item context menu.
    /// </summary>
    /// <remarks>
    /// The view (owner of the UI thread and inline text box state) is responsible for actually
    /// performing the rename, typically via <see cref="ApplyName"/>.
    /// </remarks>
    public event EventHandler? RequestRename;

    [RelayCommand]
    public void Rename()
    {
        RequestRename?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Raised after <see cref="Name"/> changes so that hosts (the shell) can refresh UI
    /// that reads the name directly rather than binding to this view model.
    /// </summary>
    public event EventHandler? NameChanged;

    /// <summary>
    /// Renames the device if normalization produces a different, non-empty name.
    /// </summary>
    /// <remarks>
    /// Safe to call repeatedly with the same value: a name that is unchanged after trimming is
    /// a no-op. Empty or whitespace-only input is also a no-op, leaving the previous name intact.
    /// </remarks>
    internal void ApplyName(string newName)
    {
        // TryNormalize fails for empty or unchanged input, so no rename, persistence hook or
        // notification happens in those cases.
        if (!RenamableDeviceName.TryNormalize(newName, Name, out var normalized))
        {
            return;
        }

        // Order matters: the display model is renamed first so OnNameApplied and NotifyNameChanged
        // both read the new Name.
        PrompterDisplay.Rename(normalized);
        OnNameApplied(normalized);
        NotifyNameChanged();
    }

    /// <summary>
    /// Hook for subclasses to persist the new name (e.g., write-through to settings).
    /// </summary>
    protected virtual void OnNameApplied(string name)
    {
    }

    /// <summary>
    /// Notifies bindings and publishes <see cref="NameChanged"/> after <see cref="Name"/> changes.
    /// </summary>
    protected void NotifyNameChanged()
    {
        OnPropertyChanged(nameof(Name));
        // The window title is updated here so a rename shows on the prompter window even when
        // nothing binds to Name.
        PrompterWindowController.UpdateWindowTitle(Name);
        NameChanged?.Invoke(this, EventArgs.Empty);
    }

    public virtual bool IsAnyDeviceUpdateAvailable => false;

    /// <summary>
    /// Gets the view model for the Script mode.
    /// </summary>
    public ScriptModeViewModel ScriptMode { get; }

    /// <summary>
    /// Gets the view model for the Chat mode.
    /// </summary>
    public ChatModeViewModel ChatMode { get; }

    /// <summary>
    /// Gets the view model for the Display mode.
    /// </summary>
    public DisplayModeViewModel DisplayMode { get; }
    /// <summary>
    /// Gets the view model for the camera crosshair overlay.
    /// </summary>
    public CameraCrosshairViewModel CameraCrosshair { get; }

    /// <summary>
    /// Gets the view model for the prompter mirror.
    /// </summary>
    public PrompterMirrorViewModel MirrorViewModel { get; }

    /// <summary>
    /// Gets or sets whether the settings pane (selector + active content + optional tuning strip) is open.
    /// </summary>
    /// <remarks>
    /// The value is persisted globally via <see cref="ISettingsService"/> so every device follows the same state.
    /// </remarks>
    [ObservableProperty]
    public partial bool IsPaneOpen { get; set; }
    [ObservableProperty, NotifyPropertyChangedFor(nameof(ActivePaneContent))]
    public partial PaneSelectorItem SelectedScriptPane { get; set; }
    [ObservableProperty, NotifyPropertyChangedFor(nameof(ActivePaneContent))]
    public partial PaneSelectorItem SelectedChatPane { get; set; }

    /// <summary>
    /// Gets the currently selected content mode, defines what lives behind the Script / Chat toggle buttons.
    /// </summary>
    /// <remarks>
    /// Defaults to <see cref="PrompterContentMode.Script"/> (see initialiser below). Restored
    /// from the persisted "last content mode, per serial number" setting in the constructor before
    /// the device window is created, so the prompter window is created straight into the correct
    /// mode instead of briefly showing in Script mode and only switching to Chat once the WebView
    /// API is ready.
    /// </remarks>
    [ObservableProperty,
        NotifyPropertyChangedFor(nameof(IsScriptModeActive)),
        NotifyPropertyChangedFor(nameof(IsChatModeActive)),
        NotifyPropertyChangedFor(nameof(IsDisplayModeActive)),
        NotifyPropertyChangedFor(nameof(ActivePaneContent)),
        NotifyPropertyChangedFor(nameof(IsDisplayContentModeSelected)),
        NotifyPropertyChangedFor(nameof(IsChatContentModeSelected)),
        NotifyPropertyChangedFor(nameof(IsScriptContentModeSelected))]
    public partial PrompterContentMode ContentMode { get; set; } = PrompterContentMode.Script;

    public IReadOnlyList<PaneSelectorItem> ScriptPaneTabs { get; }
    public IReadOnlyList<PaneSelectorItem> ChatPaneTabs { get; }

    /// <summary>
    /// Convenience flag for bindings — true when <see cref="ContentMode"/> is <see cref="PrompterContentMode.Script"/>.
    /// </summary>
    public bool IsScriptModeActive => ContentMode == PrompterContentMode.Script;

    /// <summary>
    /// Convenience flag for bindings — true when <see cref="ContentMode"/> is <see cref="PrompterContentMode.Chat"/>.
    /// </summary>
    public bool IsChatModeActive => ContentMode == PrompterContentMode.Chat;

    /// <summary>
    /// Convenience flag for bindings — true when <see cref="ContentMode"/> is <see cref="PrompterContentMode.Display"/>.
    /// </summary>
    public bool IsDisplayModeActive => ContentMode == PrompterContentMode.Display;

    /// <summary>
    /// TwoWay target of the "Display" segmented content-mode item.
    /// </summary>
    /// <remarks>
    /// Provides a real Boolean setter so a TwoWay binding from the segmented control can switch
    /// <see cref="ContentMode"/>.
    /// </remarks>
    public bool IsDisplayContentModeSelected
    {
        get => ContentMode == PrompterContentMode.Display;
        // A false value is ignored; only the segment being selected switches the mode, so
        // deselection of the old segment cannot reset it.
        set { if (value) ContentMode = PrompterContentMode.Display; }
    }

    /// <summary>See <see cref="IsDisplayContentModeSelected"/> — same rationale for the Chat segment.</summary>
    public bool IsChatContentModeSelected
    {
        get => ContentMode == PrompterContentMode.Chat;
        set { if (value) ContentMode = PrompterContentMode.Chat; }
    }

    /// <summary>See <see cref="IsDisplayContentModeSelected"/> — same rationale for the Script segment.</summary>
    public bool IsScriptContentModeSelected
    {
        get => ContentMode == PrompterContentMode.Script;
        set { if (value) ContentMode = PrompterContentMode.Script; }
    }

    /// <summary>
    /// The view model the content control on the device page should currently display.
    /// </summary>
    /// <remarks>
    /// In Display mode the Display settings page is shown (no segmented pane rail as there is only
    /// one settings surface there), otherwise the pane rail's currently selected pane is returned.
    /// </remarks>
    public object ActivePaneContent => ContentMode switch
    {
        PrompterContentMode.Display => DisplayMode.DisplaySettingsViewModel,
        PrompterContentMode.Chat => SelectedChatPane?.Content ?? ChatMode.ChatSettingsViewModel,
        _ => SelectedScriptPane?.Content ?? ScriptMode.ScriptSelectionViewModel
    };

    /// <summary>
    /// Shows the prompter window only for content modes that are allowed to surface an
    /// auto-shown prompter window.
    /// </summary>
    protected void ShowPrompterWindowForCurrentModeIfAllowed()
    {
        // Display mode never surfaces the prompter window automatically.
        if (ContentMode == PrompterContentMode.Display)
        {
            return;
        }

        if (CanShowPrompterWindow())
        {
            LogShowingPrompterWindow(Name, ContentMode);
            PrompterWindowController.ShowPrompterWindow();
        }
    }

    [LoggerMessage(
        Level = LogLevel.Debug,
        Message = "Showing prompter window for {DeviceName} in content mode {ContentMode}")]
    private partial void LogShowingPrompterWindow(string deviceName, PrompterContentMode contentMode);

    /// <summary>
    /// Subclasses can veto auto-showing, for instance while a device is not connected.
    /// </summary>
    protected virtual bool CanShowPrompterWindow() => true;

    /// <summary>
    /// Creates the prompter WebView window once on the app thread and leaves later preview
    /// actions to reveal the existing window.
    /// </summary>
    protected void CreatePrompterWindow(bool startHidden = true, bool showAfterCreate = false)
    {
        // Check and mark in one locked step, so concurrent callers queue at most one creation;
        // later calls return here and leave it to show actions to reveal the existing window.
        lock (_windowCreationSync)
        {
            if (_windowCreated || _windowCreationQueued)
            {
                return;
            }

            _windowCreationQueued = true;
        }

        // Window mode and initial prompter mode are captured on the calling thread at queue time;
        // a ContentMode change between queueing and running is applied later through
        // OnContentModeChanged, not here.
        var windowMode = DisplayMode.WindowMode;
        // Display mode has no web page mode of its own, so anything but Chat starts the window in
        // Script.
        var initialMode = ContentMode == PrompterContentMode.Chat ? PrompterMode.Chat : PrompterMode.Script;
        LogQueueingPrompterWindowCreation(Name, ContentMode, windowMode, startHidden, showAfterCreate);
        var enqueued = Dispatcher.TryEnqueue(() =>
        {
            lock (_windowCreationSync)
            {
                // The pending mark is cleared inside the dispatched work, so a
                // CreatePrompterWindow call arriving while this runs sees either queued or
                // created, never neither.
                _windowCreationQueued = false;

                // A second queued creation can reach the UI thread after the first one has run; it
                // exits here so the controller never gets two windows.
                if (_windowCreated)
                {
                    return;
                }

                // Marked created before the controller call and outside the lock scope for that
                // call, so the lock is never held while the window is built.
                _windowCreated = true;
            }

            PrompterWindowController.CreatePrompterWindow(
                DisplayMode.CurrentWindowPosition,
                DisplayMode.CurrentWindowSize,
                initialMode,
                windowMode: windowMode,
                isAlwaysInView: PrompterDisplay.Type != PrompterType.VirtualPrompter,
                startHidden: startHidden,
                title: Name);

            if (showAfterCreate)
            {
                ShowPrompterWindowForCurrentModeIfAllowed();
            }
        });

        // If the dispatcher refuses the work, the queued mark is released so a later call can try
        // again instead of being blocked for the life of the device.
        if (!enqueued)
        {
            lock (_windowCreationSync)
            {
                _windowCreationQueued = false;
            }

            Logger.LogWarning("Failed to enqueue prompter window creation for {DeviceName}", Name);
        }
    }

    [LoggerMessage(
        Level = LogLevel.Debug,
        Message = "Queueing prompter window creation for {DeviceName} in content mode {ContentMode} with window mode {WindowMode}; startHidden={StartHidden}; showAfterCreate={ShowAfterCreate}")]
    private partial void LogQueueingPrompterWindowCreation(
        string deviceName,
        PrompterContentMode contentMode,
        PrompterWindowMode windowMode,
        bool startHidden,
        bool showAfterCreate);

    /// <summary>
    /// Reconciles a freshly resolved matching monitor and, once available, makes sure the live
    /// WebView 2 window is in that monitor at the stored mode/fullscreen state.
    /// </summary>
    internal void AttachDisplay(DisplayAreaInfo displayArea)
    {
        PrompterDisplay.UpdateDisplayArea(displayArea);

        // Placement is reapplied only to an existing window; a window created later already takes
        // the current position, size and mode from DisplayMode.
        if (IsPrompterWindowCreated)
        {
            DisplayMode.ReapplyWindowPlacement();
        }

        // The crosshair overlay is created once per window; a matching display arriving later must
        // trigger a remeasure so the overlay targets the real display area instead of the fallback.
        CameraCrosshair.NotifyDisplayChanged();
    }

    private void HandlePrompterApiReady(object? sender, EventArgs e)
    {
        // On API ready the page mode is sent again, since SetContentMode calls made before the
        // WebView page could take them are not assumed to have landed; Display falls back to
        // Script here.
        switch (ContentMode)
        {
            case PrompterContentMode.Chat:
                PrompterContentController.SetContentMode(PrompterMode.Chat);
                break;
            case PrompterContentMode.Script:
            default:
                PrompterContentController.SetContentMode(PrompterMode.Script);
                break;
        }

        // The returned task is not awaited, so the accent colour is sent while SetLocale and
        // OnPrompterApiReady continue; the locale itself is queued on the dispatcher.
        ApplyAccentColorAsync();
        SetLocale();
        OnPrompterApiReady();
    }

    /// <summary>
    /// Hook called after the WebView 2 API is ready and the content mode has been applied.
    /// Subclasses can override to wire up extra state.
    /// </summary>
    protected virtual void OnPrompterApiReady()
    {
    }

    private void OnAccentColorChanged(object? sender, Color e)
    {
        // The theme watcher may raise this off the UI thread, so the send is moved onto the
        // dispatcher before touching the content controller.
        Dispatcher.TryEnqueue(async () =>
        {
            await ApplyAccentColorAsync();
        });
    }

    /// <summary>
    /// Sends the current accent color (from <see cref="IAppThemeWatcher"/>) to the prompter/chat web UI.
    /// </summary>
    private async Task ApplyAccentColorAsync()
    {
        var accent = _appThemeWatcher.AccentColor;
        // Alpha is forced to 0xFF, so the web page always gets an opaque colour even if the theme
        // accent carries transparency.
        var hex = ColorExtensions.ToHexString(Color.FromArgb(0xFF, accent.R, accent.G, accent.B));
        await PrompterContentController.SetValue(PrompterCommand.AccentColor, hex);
    }

    private void SetLocale()
    {
        Dispatcher.TryEnqueue(async () =>
        {
            var lang = _localizationManager.LanguageCulture.Name;
            await PrompterContentController.SetValue(PrompterCommand.Locale, lang);
        });
    }

    protected BasePrompterViewModel(IPrompterDisplay prompterDisplay,
        IPrompterWindowFactory prompterWindowFactory,
        IDispatcherQueueWrapper dispatcher,
        ILoggerFactory loggerFactory,
        ISettingsService settingsService,
        IAppThemeWatcher appThemeWatcher,
        IScriptModeViewModelFactory scriptModeViewModelFactory,
        IChatModeViewModelFactory chatModeViewModelFactory,
        IDisplayModeViewModelFactory displayModeViewModelFactory,
        ICameraCrosshairViewModelFactory cameraCrosshairViewModelFactory,
        ILocalizationManager localizationManager)
    {
        Dispatcher = dispatcher;
        Logger = loggerFactory.CreateLogger<BasePrompterViewModel>();
        LoggerFactory = loggerFactory;
        PrompterDisplay = prompterDisplay;
        _localizationManager = localizationManager;
        _settingsService = settingsService;
        _appThemeWatcher = appThemeWatcher;
        // The pane state is one global setting shared by every device, not scoped by serial
        // number.
        IsPaneOpen = settingsService.Get<bool>(StudioCommonSettings.IsDeviceSettingsPaneOpen);
        Image = PrompterTypeExtensions.ToImageUri(PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_UNSPECIFIED);

        PrompterWindowController = prompterWindowFactory.Create();
        PrompterContentController = new PrompterContentController(PrompterWindowController, loggerFactory.CreateLogger<PrompterContentController>());
        ScriptMode = scriptModeViewModelFactory.Create(
            PrompterContentController,
            Id.SerialNumber);
        ChatMode = chatModeViewModelFactory.Create(
            PrompterContentController,
            Id.SerialNumber);
        DisplayMode = displayModeViewModelFactory.Create(
            prompterDisplay,
            Id.SerialNumber,
            PrompterWindowController);
        CameraCrosshair = cameraCrosshairViewModelFactory.Create(
            prompterDisplay,
            Id.SerialNumber,
            PrompterWindowController,
            DisplayMode.DisplaySettingsViewModel);

        // Script mode tabs: Scripts (library) | Controls | Appearance. Chat mode tabs: Channels | Appearance.
        ScriptPaneTabs =
        [
            new PaneSelectorItem("PrompterPaneTab_Scripts", ScriptMode.ScriptSelectionViewModel),
            new PaneSelectorItem("PrompterPaneTab_Controls", ScriptMode),
            new PaneSelectorItem("PrompterPaneTab_Appearance", ScriptMode.ScriptAppearanceViewModel)
        ];
        ChatPaneTabs =
        [
            new PaneSelectorItem("PrompterChannels_Title", ChatMode.ChatSettingsViewModel),
            new PaneSelectorItem("PrompterPaneTab_Appearance", ChatMode.ChatAppearanceViewModel)
        ];
        // Each pane rail starts on its first tab, so ActivePaneContent never falls back to the
        // null defaults after construction.
        SelectedScriptPane = ScriptPaneTabs[0];
        SelectedChatPane = ChatPaneTabs[0];

        // Content mode is read per serial number, so each device restores its own last choice
        // independently.
        var lastContentMode = settingsService.Get<PrompterContentMode>(Settings.LastContentMode.WithScope(Id.SerialNumber));

        // Built before the ContentMode assignment below: the setter calls
        // MirrorViewModel.NotifyContentModeChanged, which (being invoked synchronously from the
        // initial restore) must already find the backing field in place.
        MirrorViewModel = new PrompterMirrorViewModel(PrompterContentController, dispatcher, loggerFactory);
        // When no primary viewport is available the mirror is given 0 by 0 instead of a stale
        // size.
        MirrorViewModel.SetPrimaryViewportProvider(() =>
            PrompterWindowController.TryGetPrimaryViewport(out var viewport)
                ? (viewport.Width, viewport.Height)
                : (0.0, 0.0));
        PrompterWindowController.WindowChanged += OnPrompterWindowChangedForMirror;
        PrompterWindowController.ContentSizeChanged += OnPrompterWindowChangedForMirror;

        // Window creation is intentionally deferred until the device view is
        // initialized. WinUI navigation can reuse the same DeviceView for several
        // prompters, especially from the shell rail, so creating here would immediately
        // reintroduce the zero-size/white WebView 2 flash on non-active content.
        ContentMode = lastContentMode;

        // Called explicitly because the generated setter skips OnContentModeChanged when the
        // restored mode equals the default Script, which would leave the mirror without an initial
        // mode.
        MirrorViewModel.NotifyContentModeChanged(ContentMode);
        // Subscribed after the mode restore, so ApiReady handling always sees the restored
        // ContentMode.
        PrompterContentController.ApiReady += HandlePrompterApiReady;
        PrompterWindowController.WindowModeChangeRequested += OnWindowModeChangeRequested;
        PrompterWindowController.FullscreenChangeRequested += OnFullscreenChangeRequested;
        PrompterWindowController.TurnOffRequested += OnTurnOffRequested;
        _appThemeWatcher.AccentColorChanged += OnAccentColorChanged;
    }

    /// <summary>
    /// Mirror size is driven by the primary display's real logical geometry (see
    /// <see cref="PrompterWindowController.TryGetPrimaryViewport"/>), not by sampling the
    /// rendered content element.
    /// </summary>
    private void OnPrompterWindowChangedForMirror(object? sender, EventArgs e)
    {
        MirrorViewModel.RefreshPrimaryViewport("primary-window-changed");
    }

    /// <summary>
    /// Creates the prompter window hidden and shows it once created, if the current mode allows it.
    /// </summary>
    public virtual Task InitializeAsync()
    {
        CreatePrompterWindow(startHidden: true, showAfterCreate: true);
        return Task.CompletedTask;
    }

    private void OnWindowModeChangeRequested(object? sender, PrompterWindowMode e)
    {
        // Requests from the window are applied on the UI thread through the display settings, so
        // the stored settings and the window stay in step.
        Dispatcher.TryEnqueue(() =>
        {
            DisplayMode.DisplaySettingsViewModel.SelectedWindowMode = DisplayMode.DisplaySettingsViewModel.FindWindowMode(e);
        });
    }

    private void OnFullscreenChangeRequested(object? sender, bool isFullscreen)
    {
        Dispatcher.TryEnqueue(() =>
        {
            DisplayMode.DisplaySettingsViewModel.IsFullscreen = isFullscreen;
        });
    }

    private void OnTurnOffRequested(object? sender, EventArgs e)
    {
        // Dispatch the clear to the UI thread; callers may be on a background thread.
        Dispatcher.TryEnqueue(TurnOff);
    }

    /// <summary>
    /// Clears the device back to its default presentation state. Overridden by subclasses.
    /// </summary>
    internal virtual void TurnOff()
    {
    }

    /// <summary>
    /// Converts the runtime prompter state into the persisted <see cref="PrompterRecord"/> shape.
    /// </summary>
    internal PrompterRecord ToRecord()
    {
        return new PrompterRecord(Id.SerialNumber, Name, PrompterDisplay.Type);
    }

    /// <summary>
    /// Asynchronously releases resources used by the prompter during shutdown.
    /// </summary>
    internal virtual Task UninitializeAsync()
    {
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        this.Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // A second Dispose call returns here, so handlers are detached and children disposed only
        // once.
        if (_isDisposed)
        {
            return;
        }

        if (disposing)
        {
            // Detach our window-event handlers first so no late notification reaches
            // the mirror during disposal (the WebView2 window can still fire a few
            // events while it tears down).
            PrompterWindowController.WindowChanged -= OnPrompterWindowChangedForMirror;
            PrompterWindowController.ContentSizeChanged -= OnPrompterWindowChangedForMirror;
            // The mirror is disposed right after its window handlers are removed and before the
            // controllers it reads from.
            MirrorViewModel.Dispose();
            _appThemeWatcher.AccentColorChanged -= OnAccentColorChanged;
            PrompterContentController.ApiReady -= HandlePrompterApiReady;
            PrompterWindowController.WindowModeChangeRequested -= OnWindowModeChangeRequested;
            PrompterWindowController.FullscreenChangeRequested -= OnFullscreenChangeRequested;
            PrompterWindowController.TurnOffRequested -= OnTurnOffRequested;
            // Content controller goes before the window controller it was built on.
            PrompterContentController.Dispose();
            PrompterWindowController.Dispose();
            ChatMode.Dispose();
            ScriptMode.Dispose();
            CameraCrosshair.Dispose();
            DisplayMode.Dispose();
        }

        _isDisposed = true;
    }

    /// <summary>
    /// Shows a library entry on the device: switches ContentMode to Script and hands the entry off
    /// to <see cref="ScriptModeViewModel.PresentScript"/>.
    /// </summary>
    internal void PresentScript(IScriptEntry entry)
    {
        // The script is handed over before ContentMode changes, so switching to Script shows the
        // new entry rather than the previous one.
        Dispatcher.TryEnqueue(() =>
        {
            ScriptMode.PresentScript(entry);
            ContentMode = PrompterContentMode.Script;
            NavbarSelectionRequested?.Invoke(this, EventArgs.Empty);
        });
    }

    /// <summary>
    /// Fire-and-forget starter: kicks off the async getting-started script flow.
    /// </summary>
    internal void PresentGettingStartedScript()
    {
        // The task is discarded; failures in the getting-started flow are not observed here.
        _ = ScriptMode.PresentGettingStartedScriptAsync();
    }

    /// <summary>
    /// Toggles the Chat timeline demo/live swap on this device's chat mode.
    /// Fire-and-forget.
    /// </summary>
    internal void SetChatDemoMessagesEnabled(bool enabled)
    {
        ChatMode.SetDemoMessagesEnabled(enabled);
    }

    partial void OnIsPaneOpenChanged(bool value)
    {
        // Every change is written straight to settings, including the initial assignment from
        // settings in the constructor.
        _settingsService.Set(StudioCommonSettings.IsDeviceSettingsPaneOpen, value);
    }

    /// <summary>
    /// Runs on every real change of ContentMode, including the restore in the constructor and the
    /// one in PresentScript.
    /// </summary>
    partial void OnContentModeChanged(PrompterContentMode value)
    {
        _settingsService.Set(Settings.LastContentMode.WithScope(Id.SerialNumber), value);
        MirrorViewModel.NotifyContentModeChanged(value);

        switch (value)
        {
            case PrompterContentMode.Chat:
                PrompterContentController.SetContentMode(PrompterMode.Chat);
                break;
            case PrompterContentMode.Display:
                // Display mode never sends a web page mode; the prompter window is hidden instead,
                // and ShowPrompterWindowForCurrentModeIfAllowed below then returns early for
                // Display.
                PrompterWindowController.HidePrompterWindow();
                break;
            case PrompterContentMode.Script:
                PrompterContentController.SetContentMode(PrompterMode.Script);
                break;
        }

        ShowPrompterWindowForCurrentModeIfAllowed();
        // Chat tab activity is set after the window is shown, and is false for both Script and
        // Display.
        ChatMode.ChatSettingsViewModel.IsChatTabActive = value == PrompterContentMode.Chat;
    }
}
