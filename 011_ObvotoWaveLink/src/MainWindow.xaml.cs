/*
 * Main application window. Its AppFrame shows the page that matches the navigation service's
 * desired state: loading, main, driver update, or driver and permissions. A separate OverlayFrame
 * can show a loading page on top without leaving the current page. The content tree is kept in a
 * static field so a later instance can reuse it, until destruction clears it. The constructor
 * applies the current state, subscribes to DesiredStateChanged, makes the custom title bar follow
 * every AppFrame navigation, and queues a low-priority startup update check. OnDestroying undoes
 * those subscriptions and releases the title bar handler.
 */
namespace Obvoto.WaveLink;

using System;
using global::Windows.Foundation;
using global::Windows.Graphics;
using Configuration;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.BaseClasses.WinUI.Update;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Dispatching;
using Services;
using ViewModels.DriverAndPermissions;
using Views;
using Views.DriverAndPermissions;

[WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
internal sealed partial class MainWindow : WindowBase
{
    /// <summary>
    /// Static, so it is shared by every MainWindow instance. The first instance sets it from its
    /// XAML root, and only ClearCachedContent resets it to null.
    /// </summary>
    private static UIElement? _cachedContent;

    /// <summary>
    /// Center of the window divided by DpiScale. With Position (100, 200), Size (1200, 800) and
    /// DpiScale 1.5, the center (700, 600) becomes (466, 400), because the int cast truncates
    /// 466.67. Odd widths or heights also lose half a pixel in the integer division by 2.
    /// </summary>
    public PointInt32 CenterPositionDpiScaled
    {
        get
        {
            SizeInt32 windowSize = AppWindow.Size;
            PointInt32 topLeft = AppWindow.Position;
            PointInt32 centerPosition = new(topLeft.X + windowSize.Width / 2,
                topLeft.Y + windowSize.Height / 2);
            return new PointInt32((int)(centerPosition.X / DpiScale), (int)(centerPosition.Y / DpiScale));
        }
    }

    public bool IsShowingDriverAndPermissionsView =>
        AppFrame.SourcePageType == typeof(DriverAndPermissionsView);

    protected override string PlacementPersistenceKey { get; } = "MainWindow";
    protected override SizeInt32? StartupSize { get; } = new(1200, 800);

    private readonly CustomTitleBarHandler _customTitleBarHandler;
    private readonly IWindowNavigationService _navigationService;
    private readonly ILogger<MainWindow> _log;

    public MainWindow(IAppThemeWatcher appThemeWatcher, IWindowNavigationService navigationService) : base(appThemeWatcher)
    {
        _navigationService = navigationService;
        _log = App.Current.Services.GetRequiredService<ILoggerFactory>().CreateLogger<MainWindow>();

        InitializeComponent();

        // XAML bootstraps Content with a freshly-instantiated MainWindowContent. On relaunch after
        // Close(), we reuse the previously-cached content instead. The fresh XAML root is discarded.
        if (_cachedContent != null)
        {
            Content = _cachedContent;
        }
        else
        {
            _cachedContent = Content;
        }

        ThemeManager.Update();

        // Apply current navigation state (may be LoadingView if settings haven't loaded yet)
        ApplyNavigationState(_navigationService.DesiredState);
        _navigationService.DesiredStateChanged += OnNavigationStateChanged;

        AppWindow.Destroying += OnDestroying;
        Closed += OnClosed;

        Title = "Obvoto Wave Link";
        Icon = "Assets/Icon.ico";
        _customTitleBarHandler = new CustomTitleBarHandler(this);
        // This covers the page already in AppFrame; the Navigated subscription below covers every
        // later page.
        SetupTitleBarForCurrentAppFrameContent();
        AppFrame.Navigated += OnAppFrameNavigated;

        MinSize = new SizeInt32(830, 500);

        // Kick off the silent update check after the window is up and the Dispatcher is spinning.
        var updateViewModel = App.Current.Services.GetRequiredService<UpdateViewModel>();
        // Low priority lets the check wait behind pending UI work. The lambda runs as async void
        // on the dispatcher, so the catch keeps a failed check from escaping as an unhandled
        // exception; the failure is only logged.
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, async () =>
        {
            try
            {
                await updateViewModel.CheckForUpdateAsync(UpdateCheckType.Startup);
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Update check at launch failed");
            }
        });
    }

    public void ShowLoadingView()
    {
        // Skip if we are already on the loading screen
        if (AppFrame.SourcePageType != typeof(LoadingView))
            AppFrame.Navigate(typeof(LoadingView));
    }

    public void ShowDriverAndPermissionsView(DriverAndPermissionsViewModel driverAndPermissionsViewModel)
    {
        // Navigates on every call, even when this view is already shown, so each call delivers the
        // given view model as a new navigation parameter.
        AppFrame.Navigate(typeof(DriverAndPermissionsView), driverAndPermissionsViewModel);
    }

    public void ShowDriverMissingOrUpdateAvailableView(
        DriverMissingOrUpdateAvailableViewModel driverMissingOrUpdateAvailableViewModel)
    {
        AppFrame.Navigate(typeof(DriverMissingOrUpdateAvailableView), driverMissingOrUpdateAvailableViewModel);
    }

    public void ShowMainView()
    {
        // Skip if we are already on the main view
        if (AppFrame.SourcePageType != typeof(MainView)
            && !AppFrame.Navigate(typeof(MainView)))
        {
            // Reached only when AppFrame was not already on MainView and Navigate reported
            // failure. Because of the short-circuit &&, Navigate is not called at all when
            // MainView is already shown.
            _log.LogError("AppFrame.Navigate(typeof(MainView)) returned false — app will remain on LoadingView.");
        }
    }

    /// <summary>
    /// Lets the next MainWindow keep its own fresh XAML content instead of reusing the cached tree.
    /// </summary>
    internal static void ClearCachedContent()
    {
        _cachedContent = null;
    }

    public void ShowLoadingOverlay()
    {
        // Navigate overlay frame to LoadingView if not already there
        if (OverlayFrame.SourcePageType != typeof(LoadingView))
            OverlayFrame.Navigate(typeof(LoadingView));
        // The overlay frame keeps its page; only this visibility toggles, and the page in AppFrame
        // underneath is left as it was.
        OverlayFrame.Visibility = Visibility.Visible;
    }

    public void HideLoadingOverlay()
    {
        OverlayFrame.Visibility = Visibility.Collapsed;
        // Clear the back stack so the next overlay navigation starts fresh
        OverlayFrame.BackStack.Clear();
    }

    /// <summary>
    /// Maps the desired state onto the two frames. For example, LoadingOverlay only raises the
    /// overlay over the current page, while Main navigates to MainView and then hides the overlay.
    /// The driver states navigate only when NavigationParameter holds the matching view-model type;
    /// otherwise nothing changes. The compact states leave this window untouched, and any unlisted
    /// value falls back to LoadingView.
    /// </summary>
    private void ApplyNavigationState(AppNavigationState state)
    {
        switch (state)
        {
            case AppNavigationState.Main:
                ShowMainView();
                HideLoadingOverlay();
                break;
            case AppNavigationState.LoadingOverlay:
                ShowLoadingOverlay();
                break;
            case AppNavigationState.DriverUpdateRequired:
                if (_navigationService.NavigationParameter is DriverMissingOrUpdateAvailableViewModel driverVm)
                    ShowDriverMissingOrUpdateAvailableView(driverVm);
                break;
            case AppNavigationState.DriverAndPermissions:
                if (_navigationService.NavigationParameter is DriverAndPermissionsViewModel permissionsVm)
                    ShowDriverAndPermissionsView(permissionsVm);
                break;
            case AppNavigationState.CompactView:
            case AppNavigationState.HorizontalCompactView:
                break;
            default:
                ShowLoadingView();
                break;
        }
    }

    private void OnNavigationStateChanged(object? sender, EventArgs e)
    {
        ApplyNavigationState(_navigationService.DesiredState);
    }

    /// <summary>
    /// Detaches every handler the constructor added and clears the static cache, so a MainWindow
    /// created later builds new content instead of reusing this one's.
    /// </summary>
    private void OnDestroying(AppWindow _, object __)
    {
        _navigationService.DesiredStateChanged -= OnNavigationStateChanged;
        AppFrame.Navigated -= OnAppFrameNavigated;
        _customTitleBarHandler.Dispose();
        ClearCachedContent();
        AppWindow.Destroying -= OnDestroying;
        Closed -= OnClosed;
    }

    private void OnClosed(object sender, WindowEventArgs args)
    {
        App.Current.OnMainWindowClosed();
    }

    private void OnAppFrameNavigated(object sender, NavigationEventArgs e)
    {
        SetupTitleBarForCurrentAppFrameContent();
    }

    /// <summary>
    /// Pages that don't implement IHasCustomTitleBar cause no Setup call.
    /// </summary>
    private void SetupTitleBarForCurrentAppFrameContent()
    {
        if (AppFrame.Content is IHasCustomTitleBar customTitleBar)
        {
            _customTitleBarHandler.Setup(customTitleBar);
        }
    }
}
