/*
 * Connects a capture page to the audio/video controller of a view model that arrives as a
 * navigation parameter, and keeps that controller's fullscreen flag in step with the main window's
 * presenter. OnNavigatedTo attaches controller events and registers the controller as active.
 * OnLoaded subscribes to the window's presenter changes and activates the view model. Those
 * presenter changes drive UpdateFullscreenState, which in fullscreen auto-hides the footer command
 * bar after a timer. Leaving the page hands the view model through _pendingTeardownViewModel to
 * TeardownPageAsync, so DetachViewModel must run before teardown reads that field.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.Ui;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Controls = Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page
{
    private readonly ILogger<CaptureDevicePage> _log;
    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    /// <summary>
    /// One-shot timer that is restarted by pointer movement while fullscreen; when it fires,
    /// OnFullscreenTimerTick hides the footer bar.
    /// </summary>
    private readonly DispatcherQueueTimer _fullscreenTimer;
    private readonly InputSystemCursor _hiddenCursor;

    private MainWindow? _mainWindow;
    /// <summary>
    /// Filled by DetachViewModel and consumed once by TeardownPageAsync, so deactivation survives
    /// ViewModel being cleared first.
    /// </summary>
    private CaptureDevicePageViewModel? _pendingTeardownViewModel;

    public CaptureDevicePage()
    {
        _log = App.Current.Services.GetRequiredService<ILogger<CaptureDevicePage>>();
        _deviceSessionRegistry = App.Current.Services.GetRequiredService<IDeviceSessionRegistry>();

        InitializeComponent();

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;

        // With a 1.2 second interval and no repeat, each Start schedules a single tick 1.2 seconds
        // after the latest pointer move.
        _fullscreenTimer = DispatcherQueue.CreateTimer();
        _fullscreenTimer.Interval = TimeSpan.FromSeconds(1.2);
        _fullscreenTimer.IsRepeating = false;

        _hiddenCursor = InputSystemCursor.Create(InputSystemCursorShape.Arrow);
        _hiddenCursor.Dispose();
    }

    private CaptureDevicePageViewModel? ViewModel { get; set; }

    public IAsyncRelayCommand<string>? OpenSettingsCommand { get; private set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        if (e.Parameter is CaptureDeviceNavigationParameter parameter)
        {
            ViewModel = parameter.ViewModel;
            OpenSettingsCommand = parameter.OpenSettingsCommand;

            var audioVideoController = ViewModel.AudioVideoController;
            audioVideoController.PropertyChanged += OnAudioVideoControllerPropertyChanged;
            audioVideoController.SnapshotCaptured += OnSnapshotCaptured;

            _deviceSessionRegistry.SetActiveController(audioVideoController);
        }
        // Runs after ViewModel is assigned so the x:Bind bindings read the new view model; it also
        // runs when the parameter did not match and ViewModel was left unchanged.
        Bindings.Initialize();
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        _deviceSessionRegistry.SetActiveController(null);
        // When navigation away comes before the unload, this clears ViewModel, so the later
        // DetachViewModel call in OnUnloaded returns early, but _pendingTeardownViewModel still
        // holds the view model for TeardownPageAsync.
        DetachViewModel();
        Bindings.StopTracking();
        base.OnNavigatedFrom(e);
    }

    private void DetachViewModel()
    {
        var viewModel = ViewModel;
        if (viewModel is null)
        {
            return;
        }

        viewModel.AudioVideoController.PropertyChanged -= OnAudioVideoControllerPropertyChanged;
        viewModel.AudioVideoController.SnapshotCaptured -= OnSnapshotCaptured;
        // Parks the view model for TeardownPageAsync instead of deactivating it here, because
        // detaching also happens on navigation and not only on permanent unload.
        _pendingTeardownViewModel = viewModel;
        ViewModel = null;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Reparenting the visual tree briefly unloads and reloads the page; skip teardown/reactivation then.
        if (VisualTreeReparentScope.IsActive)
        {
            // The window may have changed during the reparent, so the subscription is refreshed
            // even though activation is skipped.
            EnsureMainWindowPresenterSubscription();
            return;
        }

        EnsureMainWindowPresenterSubscription();
        if (ViewModel is not null)
        {
            ViewModel.ActivateAsync();
        }
    }

    /// <summary>
    /// Resubscribes <see cref="MainWindow.PresenterKindChanged"/> when <see cref="App.MainWindow"/> changes.
    /// </summary>
    private void EnsureMainWindowPresenterSubscription()
    {
        var mainWindow = App.Current.MainWindow;
        // Returns early only when the window is the same non-null instance; a null window falls
        // through, and the null-conditional calls below then do nothing.
        if (ReferenceEquals(_mainWindow, mainWindow) && _mainWindow is not null)
        {
            return;
        }

        // Unsubscribes from the old window before switching so the handler is never left attached
        // to two windows.
        _mainWindow?.PresenterKindChanged -= OnMainWindowPresenterKindChanged;
        _mainWindow = mainWindow;
        _mainWindow?.PresenterKindChanged += OnMainWindowPresenterKindChanged;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Reparenting the visual tree briefly unloads and reloads the page; skip teardown until the unload is permanent.
        if (VisualTreeReparentScope.IsActive)
        {
            return;
        }

        _mainWindow?.PresenterKindChanged -= OnMainWindowPresenterKindChanged;
        _mainWindow = null;

        DetachViewModel();
        _ = TeardownPageAsync();
    }

    private async Task TeardownPageAsync()
    {
        // The preview is detached even when no view model is pending, for example when
        // DetachViewModel found nothing to park.
        CapturePage_MediaElement.DetachPreview();

        var viewModel = _pendingTeardownViewModel;
        _pendingTeardownViewModel = null;
        if (viewModel is null)
        {
            return;
        }

        // Called from OnUnloaded without being awaited, so any exception from deactivation stays
        // in the returned task.
        await viewModel.DeactivateAsync();
    }

    private void OnMainWindowPresenterKindChanged(object? sender, AppWindowPresenterKind e)
    {
        UpdateFullscreenState(e);
    }

    private void OnAudioVideoControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Controller-side changes are pushed to the window, and the window's presenter change
        // comes back through UpdateFullscreenState.
        if (e.PropertyName == nameof(ViewModel.AudioVideoController.IsFullscreen))
        {
            _mainWindow?.SetIsFullscreen(ViewModel.AudioVideoController.IsFullscreen);
        }
    }

    private void UpdateFullscreenState(AppWindowPresenterKind presenterKind)
    {
        var viewModel = ViewModel;
        if (viewModel is null)
        {
            return;
        }

        // Any presenter kind other than FullScreen, such as the overlapped one, takes the
        // non-fullscreen branch.
        var isFullscreen = presenterKind == AppWindowPresenterKind.FullScreen;
        if (isFullscreen)
        {
            viewModel.AudioVideoController.IsFullscreen = true;

            VisualStateManager.GoToState(this, WindowFullscreen.Name, true);

            // Subscribing to the timer, pointer and focus events only here limits auto-hide to
            // fullscreen; the else branch removes the same three handlers.
            _fullscreenTimer.Tick += OnFullscreenTimerTick;
            PointerMoved += OnPointerMoved;
            CapturePage_FooterCommandBar.GotFocus += OnCommandBarGotFocus;

            // Starts the hide countdown at once, so the bar shows on entering fullscreen and hides
            // after 1.2 seconds unless the pointer moves.
            _fullscreenTimer.Start();
            ProtectedCursor = null;
            VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
            SetCameraHudBottomInset(true);
        }
        else
        {
            viewModel.AudioVideoController.IsFullscreen = false;

            VisualStateManager.GoToState(this, WindowNotFullscreen.Name, true);

            _fullscreenTimer.Stop();
            _fullscreenTimer.Tick -= OnFullscreenTimerTick;
            PointerMoved -= OnPointerMoved;
            CapturePage_FooterCommandBar.GotFocus -= OnCommandBarGotFocus;

            ProtectedCursor = null;
            VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
            SetCameraHudBottomInset(false);
        }
    }

    private void SetCameraHudBottomInset(bool isFooterOverVideo)
    {
        // Example: with a footer ActualHeight of 48, the HUD inset is 48 while the bar covers the
        // video and 0 when it is hidden or not over the video.
        var footerHeight = isFooterOverVideo ? CapturePage_FooterCommandBar.ActualHeight : 0d;
        CapturePage_MediaElement.CameraHudBottomInset = footerHeight;
    }

    private void OnCommandBarGotFocus(object sender, RoutedEventArgs e)
    {
        // Stopping without restarting keeps the bar shown while it has focus, until the pointer
        // moves and starts the countdown again.
        _fullscreenTimer.Stop();
        VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
        SetCameraHudBottomInset(true);
        ProtectedCursor = null;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        _fullscreenTimer.Start();
        VisualStateManager.GoToState(this, CommandBarVisible.Name, true);
        SetCameraHudBottomInset(true);
        ProtectedCursor = null;
    }

    private void OnFullscreenTimerTick(DispatcherQueueTimer sender, object args)
    {
        VisualStateManager.GoToState(this, CommandBarHidden.Name, true);
        SetCameraHudBottomInset(false);
        // Assigning _hiddenCursor is the only place the page cursor is changed away from null;
        // every other path resets it to null.
        ProtectedCursor = _hiddenCursor;
    }

    private void OnFullscreenButtonClicked(object sender, RoutedEventArgs e)
    {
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
        if (ViewModel is null)
        {
            return;
        }

        ViewModel.AudioVideoController.IsPreviewRequested = !ViewModel.AudioVideoController.IsPreviewRequested;
    }

    private void OnCtrlMInvoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        // Marked handled before the null check, so the accelerator is consumed even when no view
        // model is attached.
        args.Handled = true;
        if (ViewModel is null)
        {
            return;
        }

        ViewModel.AudioVideoController.IsAudioMuted = !ViewModel.AudioVideoController.IsAudioMuted;
    }

    private void CaptureSettingCategory_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is UIElement element)
        {
            // Pointer-pressing a category gives it pointer focus, which lets focus-dependent
            // visuals respond to the click.
            element.Focus(FocusState.Pointer);
        }
    }
}
