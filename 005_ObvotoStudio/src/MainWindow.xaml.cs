using Microsoft.UI.Windowing;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Windows.Graphics;

namespace Obvoto.Studio;

/// <summary>
/// Studio's main window: the main view under a custom title bar, on a Mica backdrop. Its
/// placement is remembered between starts.
/// </summary>
public sealed partial class MainWindow : WindowBase
{
    private readonly CustomTitleBarHandler _customTitleBarHandler;

    protected override string PlacementPersistenceKey { get; } = "MainWindow";

    protected override SizeInt32? StartupSize { get; } = new SizeInt32 { Width = 1280, Height = 800 };

    public MainWindow(IAppThemeWatcher appThemeWatcher) : base(appThemeWatcher)
    {
        InitializeComponent();

        // The content exists only after InitializeComponent, so the theme is applied after it.
        ThemeManager.Update();

        Title = "Obvoto Studio";
        Icon = "Assets/Icon.ico";
        MinSize = new SizeInt32 { Width = 960, Height = 600 };

        _customTitleBarHandler = new CustomTitleBarHandler(this);
        _customTitleBarHandler.Setup(MainViewContent);

        AppWindow.Destroying += OnDestroying;
        AppWindow.Changed += OnAppWindowChanged;
    }

    /// <summary>Raised when the window enters or leaves full screen (or another presenter).</summary>
    public event EventHandler<AppWindowPresenterKind>? PresenterKindChanged;

    public void SetIsFullscreen(bool isFullscreen) =>
        AppWindow.SetPresenter(isFullscreen ? AppWindowPresenterKind.FullScreen : AppWindowPresenterKind.Default);

    public void ToggleFullscreen() => SetIsFullscreen(AppWindow.Presenter.Kind != AppWindowPresenterKind.FullScreen);

    private void OnAppWindowChanged(AppWindow sender, AppWindowChangedEventArgs args)
    {
        if (args.DidPresenterChange)
        {
            PresenterKindChanged?.Invoke(this, sender.Presenter.Kind);
        }
    }

    private void OnDestroying(AppWindow sender, object args)
    {
        AppWindow.Destroying -= OnDestroying;
        AppWindow.Changed -= OnAppWindowChanged;
        _customTitleBarHandler.Dispose();
    }
}
