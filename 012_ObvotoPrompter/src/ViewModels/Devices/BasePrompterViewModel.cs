/*
 * A per-device view model base that owns a prompter window controller and a content controller
 * built on top of it. Its constructor builds the script, chat, display, camera-crosshair and
 * mirror sub-view-models around those two controllers. Content mode is the central state: changing
 * it saves the choice per serial number, tells the content controller which mode to render, hides
 * or shows the prompter window, and refreshes the derived pane and mode flags. Window creation is
 * queued onto the dispatcher at most once, guarded by a lock. When the content controller reports
 * its API ready, the current mode, accent color and locale are pushed to it. Dispose detaches
 * every handler the constructor attached and then disposes the owned controllers and
 * sub-view-models.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Windows.Foundation;
using Windows.UI;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.EGAVDeviceSupport;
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
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using System.Threading;

namespace Obvoto.Prompter.ViewModels.Devices;

internal abstract partial class BasePrompterViewModel : ObservableObject, INavigationPowerState, IDisposable
{
    /// <summary>
    /// Guards both creation flags so that concurrent CreatePrompterWindow calls queue at most one
    /// window creation.
    /// </summary>
    private readonly Lock _windowCreationSync = new();
    private bool _isDisposed;
    /// <summary>
    /// Set only inside the dispatcher callback, just before the window is created, and never reset,
    /// so one instance creates its window at most once.
    /// </summary>
    private bool _windowCreated;
    /// <summary>
    /// True from a successful enqueue until the callback runs, or until the enqueue fails; it
    /// blocks a second enqueue while the first is still pending.
    /// </summary>
    private bool _windowCreationQueued;
    protected readonly IDispatcherQueueWrapper Dispatcher;
    protected readonly ILogger Logger;
    private readonly ISettingsService _settingsService;
    private readonly IAppThemeWatcher _appThemeWatcher;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// The chosen tab of the script pane; ActivePaneContent is re-raised because its Script arm
    /// reads this tab's content.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(ActivePaneContent))]
    private PaneSelectorItem? selectedScriptPane;
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(ActivePaneContent))]
    private PaneSelectorItem? selectedChatPane;

    /// <summary>
    /// The Script default is overwritten in the constructor by the saved per-device mode; the
    /// generated setter calls OnContentModeChanged only when the value actually changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(IsScriptModeActive),
        nameof(IsChatModeActive),
        nameof(IsDisplayModeActive),
        nameof(ActivePaneContent),
        nameof(IsDisplayContentModeSelected),
        nameof(IsChatContentModeSelected),
        nameof(IsScriptContentModeSelected))]
    private PrompterContentMode contentMode = PrompterContentMode.Script;

    public abstract string ModelName { get; }

    public abstract IList<EnumViewModel<PrompterContentMode>> ContentModes { get; }

    internal IPrompterDisplay PrompterDisplay { get; }
    protected bool IsPrompterWindowCreated => _windowCreated;

    protected PrompterWindowController PrompterWindowController { get; }
    protected PrompterContentController PrompterContentController { get; }

    internal PrompterContentController ContentController => PrompterContentController;
    internal PrompterWindowController WindowController => PrompterWindowController;

    /// <summary>
    /// Hosting a camera preview requires the window to exist; subclasses may narrow this further.
    /// </summary>
    internal virtual bool CanHostCameraPreview => IsPrompterWindowCreated;

    internal virtual bool SupportsCameraPreview => true;

    public IPreviewToPrompterService? PreviewToPrompter { get; internal set; }

    /// <summary>
    /// Switches both appearance view models into or out of preview mode; the returned opacities are
    /// only logged. After disposal the call is ignored.
    /// </summary>
    internal void SetCameraPreviewActive(bool isActive)
    {
        if (_isDisposed)
        {
            Logger.LogDebug("Ignoring camera preview active={IsActive} on {DeviceName}; already disposed", isActive, Name);
            return;
        }
        var scriptOpacity = ScriptMode.ScriptAppearanceViewModel.SetPreviewMode(isActive);
        var chatOpacity = ChatMode.ChatAppearanceViewModel.SetPreviewMode(isActive);
        Logger.LogInformation(
            "Camera preview active={IsActive} on {DeviceName}; background opacity script={ScriptOpacity} chat={ChatOpacity} (null = already in that mode)",
            isActive,
            Name,
            scriptOpacity,
            chatOpacity);
    }

    internal async Task JumpByLinesAsync(int lines)
    {
        // The command is sent from the dispatcher thread, and the returned task completes only
        // once the content controller has handled it.
        await Dispatcher.EnqueueAsync(async () =>
        {
            await PrompterContentController.SetValue(PrompterScriptCommand.ScrollByLines, lines);
        });
    }

    internal async Task<int?> GetScriptLineCountAsync()
    {
        Optional<int> lineCountResult = await Dispatcher.EnqueueAsync(async () => await PrompterContentController.GetValue<int>(PrompterScriptCommand.LineCount));
        // A reply without a value becomes null, so callers can tell "no answer" apart from a count
        // of zero.
        return lineCountResult.HasValue ? lineCountResult.Value : null;
    }

    internal async Task ResetScriptPositionAsync()
    {
        // Resetting the position is delegated to the script mode's stop-scrolling command instead
        // of going to the content controller directly.
        await ScriptMode.StopScrollingCommand.ExecuteAsync(null);
    }

    internal async Task JumpToNextParagraphAsync()
    {
        await Dispatcher.EnqueueAsync(async () =>
        {
            await PrompterContentController.SetValue(PrompterScriptCommand.ScrollToNextParagraph);
        });
    }

    internal async Task JumpToPreviousParagraphAsync()
    {
        await Dispatcher.EnqueueAsync(async () =>
        {
            await PrompterContentController.SetValue(PrompterScriptCommand.ScrollToPreviousParagraph);
        });
    }

    public PrompterDisplayId Id => PrompterDisplay.PrompterDisplayId;
    public string SerialNumber => Id.SerialNumber;
    public string Name => PrompterDisplay.Name;
    public virtual Uri? Image { get; }

    public event EventHandler? NavbarSelectionRequested;
    public event EventHandler? ChatAccountsRequested;
    public event EventHandler? RequestRename;
    public event EventHandler? NameChanged;

    [RelayCommand]
    public void Rename()
    {
        RequestRename?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// When TryNormalize rejects the input (it also receives the current name), nothing changes.
    /// Otherwise the order is: rename the display, run the subclass hook, then notify, so listeners
    /// already see the new name.
    /// </summary>
    internal void ApplyName(string newName)
    {
        if (!RenamableDeviceName.TryNormalize(newName, Name, out var normalized))
        {
            return;
        }

        PrompterDisplay.Rename(normalized);
        OnNameApplied(normalized);
        NotifyNameChanged();
    }

    protected virtual void OnNameApplied(string name) { }

    /// <summary>
    /// Protected so subclasses that rename through another path can raise the same three
    /// notifications: the property change, the window title update and the NameChanged event.
    /// </summary>
    protected void NotifyNameChanged()
    {
        OnPropertyChanged(nameof(Name));
        PrompterWindowController.UpdateWindowTitle(Name);
        NameChanged?.Invoke(this, EventArgs.Empty);
    }

    public virtual bool IsAnyDeviceUpdateAvailable => false;
    public ScriptModeViewModel ScriptMode { get; }
    public ChatModeViewModel ChatMode { get; }
    public DisplayModeViewModel DisplayMode { get; }
    public CameraCrosshairViewModel CameraCrosshair { get; }
    public PrompterMirrorViewModel MirrorViewModel { get; }
    public IReadOnlyList<PaneSelectorItem> ScriptPaneTabs { get; }
    public IReadOnlyList<PaneSelectorItem> ChatPaneTabs { get; }

    public bool IsScriptModeActive => ContentMode == PrompterContentMode.Script;
    public bool IsChatModeActive => ContentMode == PrompterContentMode.Chat;
    public bool IsDisplayModeActive => ContentMode == PrompterContentMode.Display;

    /// <summary>
    /// The setter ignores false, so a radio-style binding that unchecks this option does not change
    /// the mode; only true selects Display.
    /// </summary>
    public bool IsDisplayContentModeSelected
    {
        get => ContentMode == PrompterContentMode.Display;
        set
        {
            if (value)
            {
                ContentMode = PrompterContentMode.Display;
            }
        }
    }

    public bool IsChatContentModeSelected
    {
        get => ContentMode == PrompterContentMode.Chat;
        set
        {
            if (value)
            {
                ContentMode = PrompterContentMode.Chat;
            }
        }
    }

    public bool IsScriptContentModeSelected
    {
        get => ContentMode == PrompterContentMode.Script;
        set
        {
            if (value)
            {
                ContentMode = PrompterContentMode.Script;
            }
        }
    }

    /// <summary>
    /// Display always shows the display settings. Chat and Script show the selected tab's content
    /// and fall back to that mode's first-tab view model, so Chat with SelectedChatPane null yields
    /// ChatSettingsViewModel. The default arm also covers any mode other than these three.
    /// </summary>
    public object ActivePaneContent => ContentMode switch
    {
        PrompterContentMode.Display => DisplayMode.DisplaySettingsViewModel,
        PrompterContentMode.Chat => SelectedChatPane?.Content ?? ChatMode.ChatSettingsViewModel,
        _ => SelectedScriptPane?.Content ?? ScriptMode.ScriptSelectionViewModel,
    };

    /// <summary>
    /// The order of assignments matters. Id reads PrompterDisplay, so PrompterDisplay is set before
    /// any factory receives Id.SerialNumber. The content controller wraps the window controller.
    /// The crosshair needs DisplayMode's settings view model, so DisplayMode is created first.
    /// </summary>
    protected BasePrompterViewModel(IPrompterDisplay prompterDisplay, PrompterViewModelServices services)
    {
        Dispatcher = services.Dispatcher;
        Logger = services.LoggerFactory.CreateLogger<BasePrompterViewModel>();
        PrompterDisplay = prompterDisplay;
        _localizationManager = services.LocalizationManager;
        _settingsService = services.SettingsService;
        _appThemeWatcher = services.AppThemeWatcher;
        // The generated setter runs OnIsPaneOpenChanged, which writes through _settingsService;
        // that field is assigned two lines earlier, so it is already set.
        IsPaneOpen = services.SettingsService.Get<bool>(StudioCommonSettings.IsDeviceSettingsPaneOpen);
        // Starts from the image for the invalid device type; Image is virtual for subclasses with
        // a concrete type.
        Image = PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_INVALID.ToImageUri();
        PrompterWindowController = services.WindowFactory.Create();
        PrompterContentController =
            new PrompterContentController(
                PrompterWindowController,
                services.LoggerFactory.CreateLogger<PrompterContentController>());
        ScriptMode = services.ScriptModeFactory.Create(
            PrompterContentController,
            Id.SerialNumber,
            prompterDisplay.Type,
            prompterDisplay.Model);
        ChatMode = services.ChatModeFactory.Create(PrompterContentController, Id.SerialNumber);
        DisplayMode = services.DisplayModeFactory.Create(
            prompterDisplay,
            Id.SerialNumber,
            PrompterWindowController);
        CameraCrosshair = services.CameraCrosshairFactory.Create(
            prompterDisplay,
            Id.SerialNumber,
            PrompterWindowController,
            DisplayMode.DisplaySettingsViewModel);
        // The second tab holds ScriptMode itself; ShowScriptControls finds this tab by reference.
        ScriptPaneTabs =
        [
            new PaneSelectorItem("PrompterPaneTab_Scripts", ScriptMode.ScriptSelectionViewModel),
            new PaneSelectorItem("PrompterPaneTab_Controls", ScriptMode),
            new PaneSelectorItem("PrompterPaneTab_Appearance", ScriptMode.ScriptAppearanceViewModel)
        ];
        ChatPaneTabs =
        [
            new PaneSelectorItem("PrompterChannels_Title", ChatMode.ChatSettingsViewModel),
            new PaneSelectorItem("PrompterPaneTab_Controls", ChatMode.ChatControlsViewModel),
            new PaneSelectorItem("PrompterPaneTab_Appearance", ChatMode.ChatAppearanceViewModel)
        ];
        // Preselects the first tab of each pane so ActivePaneContent starts with a concrete tab.
        SelectedScriptPane = ScriptPaneTabs[0];
        SelectedChatPane = ChatPaneTabs[0];

        // Scoped by serial number, so each device restores its own last content mode.
        var savedContentMode = services.SettingsService.Get<PrompterContentMode>(
            Settings.LastContentMode.WithScope(Id.SerialNumber));
        MirrorViewModel = new PrompterMirrorViewModel(PrompterContentController, services.Dispatcher, services.LoggerFactory);
        MirrorViewModel.SetPrimaryViewportProvider(() =>
        {
            // When no primary viewport is available the provider reports 0 by 0 instead of
            // failing.
            var viewport = PrompterWindowController.TryGetPrimaryViewport(out var primaryWindowSize)
                ? primaryWindowSize
                : new Size(0, 0);
            return (viewport.Width, viewport.Height);
        });
        PrompterWindowController.WindowChanged += OnPrompterWindowChangedForMirror;
        PrompterWindowController.ContentSizeChanged += OnPrompterWindowChangedForMirror;
        // If the saved mode equals the Script default the generated setter does not fire
        // OnContentModeChanged. The next line therefore sets IsScriptShown explicitly.
        ContentMode = savedContentMode;
        ScriptMode.IsScriptShown = IsScriptModeActive;
        // ApiReady later re-sends the current mode, because the content controller may not accept
        // commands at construction time.
        PrompterContentController.ApiReady += HandlePrompterApiReady;
        PrompterContentController.ChatAddAccountClicked += OnChatAddAccountClicked;
        ScriptMode.VoiceSyncSettingsRequested += OnVoiceSyncSettingsRequested;
        PrompterWindowController.WindowModeChangeRequested += OnWindowModeChangeRequested;
        PrompterWindowController.FullscreenChangeRequested += OnFullscreenChangeRequested;
        PrompterWindowController.TurnOffRequested += OnTurnOffRequested;
        _appThemeWatcher.AccentColorChanged += OnAccentColorChanged;
    }

    /// <summary>
    /// Changes reach subclasses through OnIsPoweredOnChanged and OnPoweredOnChanged, and also
    /// refresh IsPowerToggleVisible.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPowerToggleVisible))]
    private bool isPoweredOn;

    private void OnPrompterWindowChangedForMirror(object? sender, EventArgs e)
    {
        MirrorViewModel.RefreshPrimaryViewport("primary-window-changed");
    }

    /// <summary>
    /// Returns immediately; the window is only queued, created hidden, and shown after creation if
    /// allowed.
    /// </summary>
    public virtual Task InitializeAsync()
    {
        CreatePrompterWindow(startHidden: true, showAfterCreate: true);
        return Task.CompletedTask;
    }

    /// <summary>
    /// For example, the first call sets queued=true, a second call before the callback returns
    /// early, and the callback clears queued and sets created, so every later call also returns
    /// early. If TryEnqueue fails, queued is cleared so that a later call can retry.
    /// </summary>
    protected void CreatePrompterWindow(bool startHidden = true, bool showAfterCreate = false)
    {
        lock (_windowCreationSync)
        {
            if (_windowCreated || _windowCreationQueued)
            {
                return;
            }

            _windowCreationQueued = true;
        }

        // Window mode and initial mode are captured at queue time, while position and size are
        // read later inside the callback. Display content mode maps to a Script initial mode.
        var windowMode = DisplayMode.WindowMode;
        var initialMode = ContentMode == PrompterContentMode.Chat
            ? PrompterMode.Chat
            : PrompterMode.Script;
        LogQueueingPrompterWindowCreation(Name, ContentMode, windowMode, startHidden, showAfterCreate);
        var queued =
            Dispatcher.TryEnqueue(() =>
            {
                lock (_windowCreationSync)
                {
                    _windowCreationQueued = false;
                    if (_windowCreated)
                    {
                        return;
                    }

                    _windowCreated = true;
                }

                PrompterWindowController.CreatePrompterWindow(
                    DisplayMode.CurrentWindowPosition,
                    DisplayMode.CurrentWindowSize,
                    initialMode,
                    windowMode,
                    PrompterDisplay.Type != PrompterType.VirtualPrompter,
                    startHidden,
                    Name);
                // Showing goes through the same check as mode changes, so a window created while
                // in Display mode stays hidden.
                if (showAfterCreate)
                {
                    ShowPrompterWindowForCurrentModeIfAllowed();
                }
            });

        if (!queued)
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
    /// Placement is reapplied only once a window exists; the crosshair is notified in either case.
    /// </summary>
    internal void AttachDisplay(DisplayAreaInfo displayArea)
    {
        PrompterDisplay.UpdateDisplayArea(displayArea);
        if (IsPrompterWindowCreated)
        {
            DisplayMode.ReapplyWindowPlacement();
        }
        CameraCrosshair.NotifyDisplayChanged();
    }

    private void OnWindowModeChangeRequested(object? sender, PrompterWindowMode e)
    {
        // These requests from the window controller are marshaled onto the dispatcher before they
        // touch the display settings view model.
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
        // TurnOff does nothing in the base class; subclasses give it meaning.
        Dispatcher.TryEnqueue(TurnOff);
    }

    protected virtual void OnPoweredOnChanged(bool isOn) { }

    public virtual bool CanTogglePower => false;
    /// <summary>
    /// The command stays disabled while CanTogglePower is false, which is the base value, until a
    /// subclass overrides it and calls NotifyCanTogglePowerChanged.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanTogglePower))]
    private void TogglePower() => IsPoweredOn = !IsPoweredOn;

    /// <summary>
    /// Visible when toggling is allowed or when the device is off. With CanTogglePower false it
    /// shows only while IsPoweredOn is false.
    /// </summary>
    public bool IsPowerToggleVisible => CanTogglePower || !IsPoweredOn;

    ICommand INavigationPowerState.TogglePowerCommand => TogglePowerCommand;

    /// <summary>
    /// CanTogglePower is computed and raises no notifications of its own, so subclasses must call
    /// this whenever its inputs change.
    /// </summary>
    protected void NotifyCanTogglePowerChanged()
    {
        OnPropertyChanged(nameof(CanTogglePower));
        OnPropertyChanged(nameof(IsPowerToggleVisible));
        TogglePowerCommand.NotifyCanExecuteChanged();
    }

    internal virtual void TurnOff() { }

    /// <summary>
    /// Copies the identifying fields into a record: serial number, current name, type and model.
    /// </summary>
    internal PrompterRecord ToRecord()
    {
        return new PrompterRecord(Id.SerialNumber, Name, PrompterDisplay.Type, PrompterDisplay.Model);
    }

    /// <summary>
    /// A failure to stop Voice Sync is logged instead of thrown, so callers can continue tearing
    /// down.
    /// </summary>
    internal virtual async Task UninitializeAsync()
    {
        try
        {
            await ScriptMode.VoiceSyncViewModel.StopAsync();
        }
        catch (Exception ex)
        {
            Logger.LogWarning(ex, "Failed to stop Voice Sync for {DeviceName}", Name);
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Repeated calls return early. Handlers are detached before the controllers they listen to are
    /// disposed. _isDisposed is also checked by SetCameraPreviewActive, ShowScriptControls and
    /// ShowChatAccounts.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_isDisposed)
        {
            return;
        }

        if (disposing)
        {
            PrompterWindowController.WindowChanged -= OnPrompterWindowChangedForMirror;
            PrompterWindowController.ContentSizeChanged -= OnPrompterWindowChangedForMirror;
            MirrorViewModel.Dispose();
            _appThemeWatcher.AccentColorChanged -= OnAccentColorChanged;
            PrompterContentController.ApiReady -= HandlePrompterApiReady;
            PrompterContentController.ChatAddAccountClicked -= OnChatAddAccountClicked;
            ScriptMode.VoiceSyncSettingsRequested -= OnVoiceSyncSettingsRequested;
            PrompterWindowController.WindowModeChangeRequested -= OnWindowModeChangeRequested;
            PrompterWindowController.FullscreenChangeRequested -= OnFullscreenChangeRequested;
            PrompterWindowController.TurnOffRequested -= OnTurnOffRequested;
            PrompterContentController.Dispose();
            PrompterWindowController.Dispose();
            ChatMode.Dispose();
            ScriptMode.Dispose();
            CameraCrosshair.Dispose();
            DisplayMode.Dispose();
        }

        _isDisposed = true;
    }

    private void OnChatAddAccountClicked(object? sender, EventArgs e)
    {
        ShowChatAccounts();
    }

    private void OnVoiceSyncSettingsRequested(object? sender, EventArgs e)
    {
        ShowScriptControls();
    }

    internal void ShowScriptControls()
    {
        // Only acts while the Script pane is the one being shown; otherwise the request is
        // dropped.
        if (_isDisposed || ContentMode != PrompterContentMode.Script)
        {
            return;
        }

        // First would throw if nothing matched, but the constructor's Controls tab holds
        // ScriptMode, so one tab always matches.
        SelectedScriptPane = ScriptPaneTabs.First(tab => ReferenceEquals(tab.Content, ScriptMode));
        IsPaneOpen = true;
    }

    internal void ShowChatAccounts()
    {
        if (_isDisposed || ContentMode != PrompterContentMode.Chat)
        {
            return;
        }

        // Tab 0 is the channels tab backed by ChatSettingsViewModel; the event lets the host show
        // the accounts UI.
        SelectedChatPane = ChatPaneTabs[0];
        IsPaneOpen = true;
        ChatAccountsRequested?.Invoke(this, EventArgs.Empty);
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ActivePaneContent))]
    private bool isPaneOpen;

    internal void PresentScript(IScriptEntry entry)
    {
        // Runs on the dispatcher in this order: load the script, switch to Script mode, then ask
        // the navigation bar to select this device.
        Dispatcher.TryEnqueue(() =>
        {
            ScriptMode.PresentScript(entry);
            ContentMode = PrompterContentMode.Script;
            NavbarSelectionRequested?.Invoke(this, EventArgs.Empty);
        });
    }

    internal void PresentGettingStartedScript()
    {
        // The task is discarded, so this returns before the script has been presented.
        _ = ScriptMode.PresentGettingStartedScriptAsync();
    }

    internal void SetChatDemoMessagesEnabled(bool enabled)
    {
        ChatMode.SetDemoMessagesEnabled(enabled);
    }

    private async Task SyncLanguageAsync()
    {
        var locale = _localizationManager.LanguageCulture.Name;
        await PrompterContentController.SetValue(PrompterCommand.Locale, locale);
    }

    /// <summary>
    /// Saved without a device scope, so the pane's open state is shared across devices, unlike the
    /// content mode.
    /// </summary>
    partial void OnIsPaneOpenChanged(bool value)
        => _settingsService.Set(StudioCommonSettings.IsDeviceSettingsPaneOpen, value);

    partial void OnContentModeChanged(PrompterContentMode value)
    {
        // Persist the new mode before any controller side-effects.
        _settingsService.Set(Settings.LastContentMode.WithScope(Id.SerialNumber), value);
        // Updated before the renderer is switched, so the script view model's shown state follows
        // the mode first.
        ScriptMode.IsScriptShown = IsScriptModeActive;
        switch (value)
        {
            case PrompterContentMode.Chat:
                PrompterContentController.SetContentMode(PrompterMode.Chat);
                break;
            case PrompterContentMode.Display:
                // Display only hides the window and does not change the renderer's mode, so the
                // previous Chat or Script mode stays loaded.
                PrompterWindowController.HidePrompterWindow();
                break;
            case PrompterContentMode.Script:
                PrompterContentController.SetContentMode(PrompterMode.Script);
                break;
        }

        // Returns early for Display; for Chat and Script it shows the window when
        // CanShowPrompterWindow allows it.
        ShowPrompterWindowForCurrentModeIfAllowed();
        ChatMode.ChatSettingsViewModel.IsChatTabActive = value == PrompterContentMode.Chat;
    }

    partial void OnIsPoweredOnChanged(bool value) => OnPoweredOnChanged(value);

    /// <summary>
    /// Shared by window creation and mode changes, so both follow one rule about when the window
    /// may appear.
    /// </summary>
    protected void ShowPrompterWindowForCurrentModeIfAllowed()
    {
        if (ContentMode == PrompterContentMode.Display)
        {
            // The main prompter window stays hidden in display mode.
            return;
        }

        if (CanShowPrompterWindow())
        {
            LogShowingPrompterWindow(Name, ContentMode);
            PrompterWindowController.ShowPrompterWindow();
        }
    }

    [LoggerMessage(LogLevel.Debug, "Showing prompter window for {DeviceName} in content mode {ContentMode}")]
    private partial void LogShowingPrompterWindow(string deviceName, PrompterContentMode contentMode);

    /// <summary>
    /// Subclasses override this to keep the window hidden, for example based on their own device
    /// state.
    /// </summary>
    protected virtual bool CanShowPrompterWindow()
    {
        return true;
    }

    /// <summary>
    /// Re-sends the renderer mode, with Display falling through to Script. It then applies the
    /// accent color without awaiting it, queues the locale, and runs the subclass hook last.
    /// </summary>
    private void HandlePrompterApiReady(object? sender, EventArgs e)
    {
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

        _ = ApplyAccentColorAsync();
        SetLocale();
        OnPrompterApiReady();
    }

    protected virtual void OnPrompterApiReady() { }

    private void OnAccentColorChanged(object? sender, Color e)
    {
        // The handler reads the watcher's current AccentColor instead of the event argument, so it
        // always sends the latest value.
        Dispatcher.TryEnqueue(async () => await ApplyAccentColorAsync());
    }

    private async Task ApplyAccentColorAsync()
    {
        var accent = _appThemeWatcher.AccentColor;
        // Alpha is forced to 255, so the accent (128,0,120,215) is sent as the opaque
        // (255,0,120,215).
        var hexColor = Color.FromArgb(255, accent.R, accent.G, accent.B).ToHexString();
        await PrompterContentController.SetValue(PrompterCommand.AccentColor, hexColor);
    }

    private void SetLocale()
    {
        // Queued on the dispatcher; it sends the culture's name, such as "en-US", as the locale.
        Dispatcher.TryEnqueue(async () => await SyncLanguageAsync());
    }

    /// <summary>
    /// A record with value equality, while ShowScriptControls compares Content by reference.
    /// </summary>
    public sealed record PaneSelectorItem(string LocalizationKey, object Content);
}
