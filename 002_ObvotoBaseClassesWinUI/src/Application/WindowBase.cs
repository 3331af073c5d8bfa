using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Windows.Graphics;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Shell;
using WinRT.Interop;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// The base of the applications' windows: follows the app theme, opens where it was last closed (or at its startup
/// size centred on its display), keeps to its minimum and maximum size, and hands the window's messages to
/// <see cref="OnWindowMessageReceived"/>.
/// </summary>
public abstract partial class WindowBase : Window, IWindowBase
{
    private const uint WM_NCLBUTTONDBLCLK = 0x00A3;
    private const uint WM_NCDESTROY = 0x0082;
    private const uint WM_DISPLAYCHANGE = 0x007E;
    private const uint SC_CLOSE = 0xF060;
    private const uint MF_GRAYED = 0x0001;

    // Kept in a field so the delegate lives as long as the window uses it.
    private readonly SUBCLASSPROC _subclassProc;
    private AppWindowPresenterKind _presenterKind;
    private string? _icon;
    private SizeInt32? _minSize;
    private SizeInt32? _maxSize;
    private bool _isCloseButtonEnabled = true;
    private static readonly List<WindowBase> _openWindows = [];

    protected WindowBase(IAppThemeWatcher appThemeWatcher)
    {
        Hwnd = new HWND(WindowNative.GetWindowHandle(this));
        _openWindows.Add(this);
        Closed += (_, _) => _openWindows.Remove(this);
        ThemeManager = new WindowThemeManager(this, appThemeWatcher);
        _presenterKind = AppWindow.Presenter.Kind;
        AppWindow.Changed += OnAppWindowChanged;

        _subclassProc = OnSubclassMessage;
        PInvoke.SetWindowSubclass(Hwnd, _subclassProc, 1, 0);

        // Derived windows set these with property initializers, which run before this constructor.
        if (!RestorePlacement() && StartupSize is { } startupSize)
        {
            AppWindow.Resize(new SizeInt32((int)(startupSize.Width * DpiScale), (int)(startupSize.Height * DpiScale)));
            CenterOnDisplay();
        }
        TrackNormalBounds();
        Closed += (_, _) => SavePlacement();
    }

    /// <summary>Raised when the window's presenter changes (overlapped, full screen, compact overlay).</summary>
    public event EventHandler<AppWindowPresenterKind>? PresenterKindChanged;

    /// <summary>The application's windows that are open, oldest first.</summary>
    public static IReadOnlyList<WindowBase> OpenWindows => _openWindows;

    public HWND Hwnd { get; }

    public WindowThemeManager ThemeManager { get; }

    /// <summary>Physical pixels per device-independent pixel on the window's display.</summary>
    public double DpiScale => PInvoke.GetDpiForWindow(Hwnd) is var dpi and > 0 ? dpi / 96d : 1d;

    public XamlRoot? XamlRoot => Content?.XamlRoot;

    /// <summary>The window's icon file, relative to the installation folder.</summary>
    public string? Icon
    {
        get => _icon;
        set
        {
            _icon = value;
            if (!string.IsNullOrEmpty(value))
            {
                AppWindow.SetIcon(value);
            }
        }
    }

    /// <summary>Smallest size the user can give the window, in device-independent pixels.</summary>
    public SizeInt32? MinSize
    {
        get => _minSize;
        set
        {
            _minSize = value;
            if (AppWindow.Presenter is OverlappedPresenter presenter)
            {
                presenter.PreferredMinimumWidth = value is { } size ? (int)(size.Width * DpiScale) : null;
                presenter.PreferredMinimumHeight = value is { } min ? (int)(min.Height * DpiScale) : null;
            }
        }
    }

    /// <summary>Largest size the user can give the window, in device-independent pixels.</summary>
    public SizeInt32? MaxSize
    {
        get => _maxSize;
        set
        {
            _maxSize = value;
            if (AppWindow.Presenter is OverlappedPresenter presenter)
            {
                presenter.PreferredMaximumWidth = value is { } size ? (int)(size.Width * DpiScale) : null;
                presenter.PreferredMaximumHeight = value is { } max ? (int)(max.Height * DpiScale) : null;
            }
        }
    }

    /// <summary>
    /// Shows the window where it was when it last closed (its constructor has put it there, maximized if it was)
    /// and brings it to the front.
    /// </summary>
    public void ActivateWithPlacement() => Activate();

    /// <summary>Whether a double click on the title bar maximizes the window.</summary>
    public bool CanDoubleClickToMaximize { get; set; } = true;

    /// <summary>
    /// Whether the user can close the window: false greys out the caption's close button and the system menu's Close.
    /// </summary>
    public bool IsCloseButtonEnabled
    {
        get => _isCloseButtonEnabled;
        set
        {
            _isCloseButtonEnabled = value;
            EnableMenuItem(GetSystemMenu(Hwnd, false), SC_CLOSE, value ? 0 : MF_GRAYED);
        }
    }

    /// <summary>The handler that puts content into this window's title bar, if one does.</summary>
    internal CustomTitleBarHandler? TitleBarHandler { get; set; }

    /// <summary>
    /// Recomputes the custom title bar's drag and clickable regions now, e.g. after an element in it changed its
    /// width without the title bar changing size.
    /// </summary>
    public void UpdateTitleBarDragRegions() => TitleBarHandler?.UpdateLayout();

    /// <summary>The key under which the window's placement is kept.</summary>
    protected virtual string PlacementPersistenceKey => GetType().Name;

    /// <summary>The size the window opens with, in device-independent pixels; null keeps the system's.</summary>
    protected virtual SizeInt32? StartupSize => null;

    /// <summary>
    /// Called for each message the window receives. Returns the result that ends the message, or null to let
    /// the window handle it as usual.
    /// </summary>
    protected virtual LRESULT? OnWindowMessageReceived(HWND hWnd, uint uMsg, WPARAM wParam, LPARAM lParam, nuint uIdSubclass, nuint dwRefData)
    {
        if (uMsg == WM_NCLBUTTONDBLCLK && !CanDoubleClickToMaximize)
        {
            return new LRESULT(0);
        }
        return null;
    }

    private LRESULT OnSubclassMessage(HWND hWnd, uint uMsg, WPARAM wParam, LPARAM lParam, nuint uIdSubclass, nuint dwRefData)
    {
        if (uMsg == WM_NCDESTROY)
        {
            PInvoke.RemoveWindowSubclass(hWnd, _subclassProc, uIdSubclass);
        }
        // Every top-level window gets this broadcast; the first open one tells the application once.
        if (uMsg == WM_DISPLAYCHANGE && _openWindows.FirstOrDefault() == this)
        {
            WeakReferenceMessenger.Default.Send(new DisplayChangeMessage());
        }
        return OnWindowMessageReceived(hWnd, uMsg, wParam, lParam, uIdSubclass, dwRefData)
               ?? PInvoke.DefSubclassProc(hWnd, uMsg, wParam, lParam);
    }

    private void CenterOnDisplay()
    {
        var workArea = DisplayArea.GetFromWindowId(AppWindow.Id, DisplayAreaFallback.Nearest).WorkArea;
        var size = AppWindow.Size;
        AppWindow.Move(new PointInt32(
            workArea.X + Math.Max(0, (workArea.Width - size.Width) / 2),
            workArea.Y + Math.Max(0, (workArea.Height - size.Height) / 2)));
    }

    private void OnAppWindowChanged(AppWindow sender, AppWindowChangedEventArgs args)
    {
        if (args.DidPositionChange || args.DidSizeChange)
        {
            TrackNormalBounds();
        }
        if (args.DidPresenterChange && sender.Presenter.Kind != _presenterKind)
        {
            _presenterKind = sender.Presenter.Kind;
            PresenterKindChanged?.Invoke(this, _presenterKind);
        }
    }

    [DllImport("user32.dll")]
    private static extern nint GetSystemMenu(nint hWnd, [MarshalAs(UnmanagedType.Bool)] bool bRevert);

    [DllImport("user32.dll")]
    private static extern int EnableMenuItem(nint hMenu, uint uIDEnableItem, uint uEnable);
}
