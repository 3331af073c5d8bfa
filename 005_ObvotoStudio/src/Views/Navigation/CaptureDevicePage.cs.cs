/*
 * Hosts a capture device's live preview and ties its controller view model to the main window's
 * fullscreen mode. Navigation supplies the view model, hooks controller events and registers the
 * controller as active; Loaded activates it and subscribes to presenter changes. Leaving the page
 * unhooks events and parks the view model so that Unloaded can detach the preview and deactivate
 * it. While fullscreen, pointer movement and footer focus keep the command bar shown, and a
 * one-shot timer hides the bar and swaps the cursor once input stops.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.Studio.Ui;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Navigation;

namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class CaptureDevicePage : Page
{
    private readonly ILogger<CaptureDevicePage> _log;
    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    /// <summary>
    /// One-shot timer that hides the footer command bar in fullscreen; it is subscribed and started
    /// only while the window is fullscreen.
    /// </summary>
    private readonly Microsoft.UI.Dispatching.DispatcherQueueTimer _fullscreenTimer;
    /// <summary>
    /// Cursor assigned to ProtectedCursor when the footer hides after inactivity.
    /// </summary>
    private readonly InputSystemCursor _hiddenCursor;
    private MainWindow? _mainWindow;
    /// <summary>
    /// Set by DetachViewModel and consumed once by TeardownPageAsync, so deactivation still runs
    /// when navigation away clears ViewModel before Unloaded fires.
    /// </summary>
    private CaptureDevicePageViewModel? _pendingTeardownViewModel;

    public CaptureDevicePage()
    {
        _log = App.Current.Services.GetRequiredService<ILogger<CaptureDevicePage>>();
        _deviceSessionRegistry = App.Current.Services.GetRequiredService<IDeviceSessionRegistry>();
        InitializeComponent();

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;

        _fullscreenTimer = DispatcherQueue.CreateTimer();
        // Fullscreen controls stay visible 1.2 seconds after the last pointer movement.
        _fullscreenTimer.Interval = TimeSpan.FromSeconds(1.2);
        _fullscreenTimer.IsRepeating = false;
        _hiddenCursor = InputSystemCursor.Create(InputSystemCursorShape.Arrow);
        _hiddenCursor.Dispose();
    }

    private CaptureDevicePageViewModel? ViewModel { get; set; }

    public IAsyncRelayCommand<string>? OpenSettingsCommand { get; private set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Other parameter types leave ViewModel unset, so handlers that check it for null become
        // no-ops.
        if (e.Parameter is CaptureDeviceNavigationParameter navigationParameter)
        {
            ViewModel = navigationParameter.ViewModel;
            OpenSettingsCommand = navigationParameter.OpenSettingsCommand;

            var controller = ViewModel.AudioVideoController;
            controller.PropertyChanged += OnAudioVideoControllerPropertyChanged;
            controller.SnapshotCaptured += OnSnapshotCaptured;
            _deviceSessionRegistry.SetActiveController(controller);
        }

        // Bindings are initialized after ViewModel and OpenSettingsCommand are set so compiled
        // bindings read the new values.
        Bindings.Initialize();

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // The active controller is cleared before detaching so the registry never points at a
        // controller whose events this page no longer handles.
        _deviceSessionRegistry.SetActiveController(null);
        DetachViewModel();
        Bindings.StopTracking();

        base.OnNavigatedFrom(e);
    }

    private void DetachViewModel()
    {
        // Runs twice when both navigation away and Unloaded occur; the second call finds ViewModel
        // null and leaves the parked view model alone.
        if (ViewModel is { } viewModel)
        {
            viewModel.AudioVideoController.PropertyChanged -= OnAudioVideoControllerPropertyChanged;
            viewModel.AudioVideoController.SnapshotCaptured -= OnSnapshotCaptured;
            _pendingTeardownViewModel = viewModel;
            ViewModel = null;
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // During a reparent the page is only moved in the tree, so the window subscription is
        // refreshed but the view model is not activated again.
        if (VisualTreeReparentScope.IsActive)
        {
            EnsureMainWindowPresenterSubscription();
            return;
        }

        EnsureMainWindowPresenterSubscription();
        _ = ViewModel?.ActivateAsync();
    }

    private void EnsureMainWindowPresenterSubscription()
    {
        var mainWindow = App.Current.MainWindow;

        // Returns early only when already subscribed to the current window, which prevents double
        // subscription across repeated Loaded events.
        if (ReferenceEquals(_mainWindow, mainWindow) && _mainWindow is not null)
        {
            return;
        }

        if (_mainWindow is { } oldMainWindow)
        {
            oldMainWindow.PresenterKindChanged -= OnMainWindowPresenterKindChanged;
        }

        _mainWindow = mainWindow;

        if (_mainWindow is not null)
        {
            _mainWindow.PresenterKindChanged += OnMainWindowPresenterKindChanged;
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // A reparent raises Unloaded without the page going away, so teardown is skipped to keep
        // the session running.
        if (VisualTreeReparentScope.IsActive)
        {
            return;
        }

        if (_mainWindow is not null)
        {
            _mainWindow.PresenterKindChanged -= OnMainWindowPresenterKindChanged;
            _mainWindow = null;
        }

        DetachViewModel();
        _ = TeardownPageAsync();
    }

    private async Task TeardownPageAsync()
    {
        // The preview is detached before awaiting deactivation, and even when no view model is
        // parked.
        CapturePage_MediaElement.DetachPreview();

        var viewModel = _pendingTeardownViewModel;
        _pendingTeardownViewModel = null;

        if (viewModel is null)
        {
            return;
        }

        await viewModel.DeactivateAsync();
    }

    private void OnMainWindowPresenterKindChanged(object? sender, AppWindowPresenterKind e)
    {
        UpdateFullscreenState(e);
    }

    private void OnAudioVideoControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(AudioVideoControllerViewModel.IsFullscreen))
        {
            // ViewModel is non-null here because this handler is unhooked in DetachViewModel
            // before ViewModel is cleared.
            _mainWindow?.SetIsFullscreen(ViewModel!.AudioVideoController.IsFullscreen);
        }
    }

    private void UpdateFullscreenState(AppWindowPresenterKind presenterKind)
    {
        if (ViewModel is null)
        {
            return;
        }

        // Entering fullscreen sets the controller flag, hooks the inactivity handlers, shows the
        // bar and starts the hide countdown; the else branch unhooks the same handlers so no stale
        // handler fires in windowed mode.
        if (presenterKind is AppWindowPresenterKind.FullScreen)
        {
            ViewModel.AudioVideoController.IsFullscreen = true;
            VisualStateManager.GoToState(this, WindowFullscreen.Name, true);
            _fullscreenTimer.Tick += OnFullscreenTimerTick;
            PointerMoved += OnPointerMoved;
            CapturePage_FooterCommandBar.GotFocus += OnCommandBarGotFocus;
            _fullscreenTimer.Start();
            ProtectedCursor = null;
            VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
            SetCameraHudBottomInset(isFooterOverVideo: true);
        }
        else
        {
            ViewModel.AudioVideoController.IsFullscreen = false;
            VisualStateManager.GoToState(this, WindowNotFullscreen.Name, true);
            _fullscreenTimer.Stop();
            _fullscreenTimer.Tick -= OnFullscreenTimerTick;
            PointerMoved -= OnPointerMoved;
            CapturePage_FooterCommandBar.GotFocus -= OnCommandBarGotFocus;
            ProtectedCursor = null;
            VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
            SetCameraHudBottomInset(isFooterOverVideo: false);
        }
    }

    private void SetCameraHudBottomInset(bool isFooterOverVideo)
    {
        // When the footer overlays the video, the HUD is raised by the bar's height, for example
        // 48 when ActualHeight is 48, and otherwise by 0.
        CapturePage_MediaElement.CameraHudBottomInset = isFooterOverVideo
            ? CapturePage_FooterCommandBar.ActualHeight
            : 0;
    }

    private void OnCommandBarGotFocus(object sender, RoutedEventArgs e)
    {
        // Focus stops the timer, so the bar stays visible while a keyboard user works in it.
        _fullscreenTimer.Stop();
        VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
        SetCameraHudBottomInset(isFooterOverVideo: true);
        ProtectedCursor = null;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // Each move starts the one-shot timer again, so the bar hides only after the pointer stays
        // still.
        _fullscreenTimer.Start();
        VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
        SetCameraHudBottomInset(isFooterOverVideo: true);
        ProtectedCursor = null;
    }

    private void OnFullscreenTimerTick(Microsoft.UI.Dispatching.DispatcherQueueTimer sender, object args)
    {
        VisualStateManager.GoToState(this, CommandBarHidden.Name, true);
        SetCameraHudBottomInset(isFooterOverVideo: false);
        ProtectedCursor = _hiddenCursor;
    }

    private void OnFullscreenButtonClicked(object sender, RoutedEventArgs e)
    {
        // Only toggles the window's presenter; fullscreen state on the page follows through
        // PresenterKindChanged.
        _mainWindow?.ToggleFullscreen();
    }

    private void OnMediaElementDoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        _mainWindow?.ToggleFullscreen();
    }

    private void OnSnapshotCaptured(object? sender, EventArgs e)
    {
        CapturePage_MediaElement.Flash();
    }

    private void OnCtrlPInvoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        // The key is marked handled before the null check, so the shortcut is consumed even with
        // no view model attached.
        args.Handled = true;

        if (ViewModel is null)
        {
            return;
        }

        ViewModel.AudioVideoController.IsPreviewRequested = !ViewModel.AudioVideoController.IsPreviewRequested;
    }

    private void OnCtrlMInvoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        args.Handled = true;

        if (ViewModel is null)
        {
            return;
        }

        // Ctrl+M flips mute the same way Ctrl+P flips the preview request.
        ViewModel.AudioVideoController.IsAudioMuted = !ViewModel.AudioVideoController.IsAudioMuted;
    }

    /// <summary>
    /// Pressing a settings category gives it pointer focus.
    /// </summary>
    private void CaptureSettingCategory_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        (sender as UIElement)?.Focus(FocusState.Pointer);
    }
}
