/*
 * Hosts a WebView2-rendered prompter surface above an optional camera preview in a transparent
 * WinUI window that switches between fullscreen, notch and floating modes. Pointer input on the
 * content container is converted to device pixels and forwarded to the WebView host, while JSON
 * messages from the page come back on the UI thread and are raised as events. Mode, fullscreen and
 * turn-off choices from the context menu, keyboard shortcuts and title bar are not applied here:
 * they are raised as events, and the owner answers through ApplyPlacement, which reconfigures the
 * presenter, native frame, DWM border and corners. Layout sync is keyed on the container's logical
 * size and the rasterization scale, and a timer plus per-frame counter briefly hides and re-shows
 * the content to re-composite it over the preview. OnDestroying undoes the subscriptions, frees
 * the GDI brush and disposes the host.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Abstractions;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text.Json;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Rendering;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Web.WebView2.Core;
using Windows.Foundation;
using Windows.Graphics;
using Windows.System;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dwm;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;
using WinRT.Interop;
using WindowMarginsMarshaller = Windows.Win32.UI.Controls.MARGINS;

namespace Obvoto.Prompter.Views.Content.Prompter;

public sealed partial class PrompterWindow : WindowBase
{
    /// <summary>
    /// How long the fullscreen hint popup stays open before its timer closes it.
    /// </summary>
    private static readonly TimeSpan _fullscreenHintDuration = TimeSpan.FromSeconds(3);
    /// <summary>
    /// Single-shot delay before a content refresh starts its rebuild, so repeated refresh calls
    /// within 50 ms arm only one timer.
    /// </summary>
    private static readonly TimeSpan AssociationSettleDelay = TimeSpan.FromMilliseconds(50);
    // WS_CAPTION | WS_THICKFRAME
    private static readonly IntPtr FrameStyleBits = (IntPtr)0x00C40000;

    /// <summary>
    /// Raised with each page message parsed as JSON, always on the UI thread.
    /// </summary>
    internal event EventHandler<JsonElement>? WebViewMessageReceived;
    internal event EventHandler<PrompterWindowMode>? WindowModeChangeRequested;
    internal event EventHandler<bool>? FullscreenChangeRequested;
    internal event EventHandler? TurnOffRequested;
    internal event EventHandler? PreviewSurfaceLost;

    private readonly ILogger<PrompterWindow> _logger;
    private readonly WebView2CompositionHost _webViewHost;
    /// <summary>
    /// Content mode handed to the WebView host once, during Initialize.
    /// </summary>
    private readonly PrompterMode _initialContentMode;

    /// <summary>
    /// Logical size of the content container in DIPs, as laid out by XAML.
    /// </summary>
    internal Size ContentSize => new Size(_webViewContainer.ActualWidth, _webViewContainer.ActualHeight);
    internal event EventHandler? ContentSizeChanged;

    private readonly Grid _webViewContainer;
    private readonly SwapChainPanel _previewPanel;
    private readonly Border _previewLetterbox;
    /// <summary>
    /// Size of the latest preview frame in pixels; zero in either dimension means no frame size is
    /// known.
    /// </summary>
    private uint _previewVideoWidth;
    private uint _previewVideoHeight;

    internal SwapChainPanel PreviewPanel => _previewPanel;

    /// <summary>
    /// Container size last handed to the WebView host; together with the cached scale it lets
    /// SyncWebViewLayout skip repeats.
    /// </summary>
    private Windows.Foundation.Size _syncedLogicalSize;
    // Rasterization scale used for the last layout sync and for pointer mapping.
    private double _rasterizationScale = 1.0;

    /// <summary>
    /// XamlRoot captured on the first Loaded so its Changed event can be removed on destroy.
    /// </summary>
    private XamlRoot? _xamlRoot;
    /// <summary>
    /// Mode last applied by ConfigurePresenter; drives menu state, shortcuts and the fullscreen
    /// toggle.
    /// </summary>
    private PrompterWindowMode _windowMode;
    /// <summary>
    /// True while the window is activated; ApplyPlacement only moves focus to the container when
    /// this is set.
    /// </summary>
    private bool _isActivated;

    // Coalesces refresh bursts into a single delayed pass.
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _contentRefreshTimer;

    // Counts rendered frames while the content is hidden before showing it again.
    private EventHandler<object>? _contentRebuildHandler;
    private const int ContentRebuildFrames = 2;

    // Invoked once the rebuild completes or the refresh is cancelled.
    private Action? _pendingRebuiltCallback;

    private TypedEventHandler<CoreWebView2, CoreWebView2WebMessageReceivedEventArgs>? _webMessageReceivedHandler;
    internal CoreWebView2? _coreWebView2;

    // Shows or hides the camera preview layer; hideContent hides the content over a visible preview.
    internal void SetPreviewLayerVisible(bool visible, bool hideContent)
    {
        // A refresh armed before this change must not rebuild the container visual.
        CancelContentRefresh(runPendingCallback: true);
        // The panel and its letterbox border share one visibility so the black bands never outlive
        // the preview.
        var panelVisibility = visible ? Visibility.Visible : Visibility.Collapsed;
        _previewPanel.Visibility = panelVisibility;
        _previewLetterbox.Visibility = panelVisibility;
        // The content is collapsed only when the preview is shown and hiding was asked for; hiding
        // the preview always brings the content back.
        _webViewContainer.Visibility = visible && hideContent ? Visibility.Collapsed : Visibility.Visible;
        if (!visible)
        {
            // Drop the stale frame size with the hidden preview.
            SetPreviewVideoSize(0, 0);
        }
        _logger.LogDebug("Prompter preview layer visible={Visible}, contentHidden={HideContent}", visible, visible && hideContent);
    }

    /// <summary>
    /// Stores the frame size and recomputes the letterbox bands against the panel's current size.
    /// </summary>
    internal void SetPreviewVideoSize(uint width, uint height)
    {
        _previewVideoWidth = width;
        _previewVideoHeight = height;
        UpdatePreviewLetterbox();
    }

    private void UpdatePreviewLetterbox()
    {
        // The band widths come from the panel's DIP size, the frame's pixel size and the current
        // rasterization scale.
        var strips = PreviewLetterbox.Calculate(
            _previewPanel.ActualWidth,
            _previewPanel.ActualHeight,
            _previewVideoWidth,
            _previewVideoHeight,
            ReadRasterizationScale());
        // Left and right get the horizontal band, top and bottom the vertical one, so the frame
        // stays centred.
        var thickness = new Thickness(strips.Horizontal, strips.Vertical, strips.Horizontal, strips.Vertical);
        // Skips the assignment and the log when the bands are unchanged, which happens on most
        // size and scale events.
        if (_previewLetterbox.BorderThickness == thickness)
        {
            return;
        }

        _previewLetterbox.BorderThickness = thickness;
        _logger.LogDebug(
            "Prompter letterbox {Horizontal}x{Vertical} for frame {VideoWidth}x{VideoHeight} in panel {PanelWidth}x{PanelHeight}",
            strips.Horizontal, strips.Vertical, _previewVideoWidth, _previewVideoHeight, _previewPanel.ActualWidth, _previewPanel.ActualHeight);
    }

    private void OnPreviewPanelSizeChanged(object sender, SizeChangedEventArgs e)
    {
        UpdatePreviewLetterbox();
    }

    /// <summary>
    /// Starts a delayed hide-and-show of the content container; onRebuilt runs when it finishes, is
    /// cancelled, or right away if the content is hidden.
    /// </summary>
    internal void RefreshContentCompositing(Action? onRebuilt = null)
    {
        // A refresh already armed or rebuilding absorbs this call: it returns without running or
        // storing the new callback, so only the first caller's callback runs.
        if (_contentRefreshTimer is not null || _contentRebuildHandler is not null)
        {
            return;
        }
        if (_webViewContainer.Visibility != Visibility.Visible)
        {
            // The content is hidden: there is nothing to refresh.
            onRebuilt?.Invoke();
            return;
        }
        // Stored rather than captured so CancelContentRefresh and OnDestroying can still run it.
        _pendingRebuiltCallback = onRebuilt;

        // The timer reference doubles as the "armed" flag that the guard above and
        // CancelContentRefresh check.
        var timer = DispatcherQueue.CreateTimer();
        _contentRefreshTimer = timer;
        timer.IsRepeating = false;
        timer.Interval = AssociationSettleDelay;
        timer.Tick += (_, _) =>
        {
            // Cleared before the rebuild so the guard sees only the frame handler as in flight
            // from now on.
            _contentRefreshTimer = null;
            RebuildContentVisual();
        };
        timer.Start();
    }

    private void RebuildContentVisual()
    {
        // Collapsing the container makes the compositor drop its visual; showing it again after a
        // few frames builds a new one above the preview.
        _webViewContainer.Visibility = Visibility.Collapsed;

        // With ContentRebuildFrames at 2, the first Rendering tick drops the count to 1 and
        // returns, and the second drops it to 0 and shows the content.
        int framesLeft = ContentRebuildFrames;
        _contentRebuildHandler = (_, _) =>
        {
            if (--framesLeft > 0)
            {
                return;
            }

            // Unhooked on the tick that completes, so the handler never runs past its frame count.
            CompositionTarget.Rendering -= _contentRebuildHandler!;
            _contentRebuildHandler = null;
            _webViewContainer.Visibility = Visibility.Visible;

            // Re-sync in case the window moved or scaled while the rebuild was in flight.
            SyncWebViewLayout("ContentCompositingRefresh");

            _logger.LogDebug("Prompter content re-composited over the camera preview");
            InvokePendingRebuilt();
        };
        CompositionTarget.Rendering += _contentRebuildHandler;
    }

    // Cancels an armed refresh.
    private void CancelContentRefresh(bool runPendingCallback = true)
    {
        // Stopping the timer before its tick keeps an armed refresh from ever starting a rebuild.
        if (_contentRefreshTimer is not null)
        {
            _contentRefreshTimer.Stop();
            _contentRefreshTimer = null;
        }
        // A rebuild in flight has collapsed the container, so cancelling must also undo that.
        if (_contentRebuildHandler is not null)
        {
            CompositionTarget.Rendering -= _contentRebuildHandler;
            _contentRebuildHandler = null;
            // Never strand the webview container hidden behind a cancelled rebuild.
            _webViewContainer.Visibility = Visibility.Visible;
        }
        // With runPendingCallback false the callback is dropped without running.
        if (runPendingCallback)
        {
            InvokePendingRebuilt();
        }
        else
        {
            _pendingRebuiltCallback = null;
        }
    }

    /// <summary>
    /// The field is cleared before the call, so a callback that starts a new refresh can store its
    /// own callback without it being wiped.
    /// </summary>
    private void InvokePendingRebuilt()
    {
        var callback = _pendingRebuiltCallback;
        _pendingRebuiltCallback = null;
        callback?.Invoke();
    }


    private readonly PrompterWindowTitleBar _titleBar;
    private readonly CustomTitleBarHandler _customTitleBarHandler;
    private readonly RelayCommand<string> _menuItemClickedCommand;
    private readonly RelayCommand _turnOffCommand;
    private readonly RelayCommand _toggleFullscreenCommand;
    private readonly bool _hideContextMenu;
    private readonly MenuFlyout _menuFlyout;
    private ToggleMenuFlyoutItem? _fullscreenMenuItem;
    private RadioMenuFlyoutItem? _notchModeMenuItem;
    private RadioMenuFlyoutItem? _windowModeMenuItem;
    private string? _windowModeLockedName;
    private const string WindowModeMenuGroup = "PrompterWindowMode";
    private bool _isCustomTitleBarActive;
    private Popup? _fullscreenHint;
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _fullscreenHintTimer;
    private bool _isClosingWindow;

    /// <summary>
    /// Marks the close as deliberate so OnAppWindowClosing lets it through instead of turning it
    /// into a turn-off request.
    /// </summary>
    internal void CloseWindow()
    {
        _isClosingWindow = true;
        // Turns the close button back on, since InitializeWindowShell switched it off when the
        // context menu is hidden.
        IsCloseButtonEnabled = true;
        Close();
    }

    /// <summary>
    /// Setup order matters: the commands must exist before the menu that binds them, and the menu
    /// and title bar must exist before InitializeWindowShell configures the presenter, which
    /// updates their state.
    /// </summary>
    public PrompterWindow(IAppThemeWatcher appThemeWatcher, IFileSystem fileSystem, IApplicationConfiguration applicationConfiguration, ILogger<PrompterWindow> logger, PrompterWindowMode prompterWindowMode = PrompterWindowMode.Fullscreen, PrompterMode initialContentMode = PrompterMode.Script, bool hideContextMenu = false) : base(appThemeWatcher)
    {
        InitializeComponent();
        _logger = logger;
        _initialContentMode = initialContentMode;
        _webViewHost = new WebView2CompositionHost(applicationConfiguration, fileSystem, logger);
        // Hooked first so that teardown runs even if a later setup step fails.
        AppWindow.Destroying += OnDestroying;

        _hideContextMenu = hideContextMenu;
        _webViewContainer = CreateWebViewContainer();
        _previewPanel = CreatePreviewPanel();
        _previewLetterbox = CreatePreviewLetterbox();
        _menuItemClickedCommand = new RelayCommand<string>(OnMenuItemClicked);
        _turnOffCommand = new RelayCommand(RequestTurnOff);
        _toggleFullscreenCommand = new RelayCommand(RequestFullscreenToggle);
        _menuFlyout = CreateWindowModeMenu();
        _titleBar = new PrompterWindowTitleBar
        {
            Visibility = Visibility.Collapsed,
        };
        _titleBar.FullscreenRequested += OnTitleBarFullscreenRequested;
        _customTitleBarHandler = new CustomTitleBarHandler(this);

        // Applies the starting mode before the content tree is built.
        InitializeWindowShell(prompterWindowMode);
        SetupWebViewContainer();
        // Runs without being awaited, so the constructor returns before the WebView is ready;
        // IsReady on the host gates layout sync and pointer forwarding until then.
        Initialize();
    }

    private void InitializeWindowShell(PrompterWindowMode initialMode)
    {
        Icon = "Assets/Icon.ico";
        ConfigureTransparentBackdrop(Hwnd);
        ConfigurePresenter(initialMode);
        IsCloseButtonEnabled = !_hideContextMenu;
        AppWindow.Closing += OnAppWindowClosing;
    }

    /// <summary>
    /// A user-initiated close of the window is turned into a turn-off request and cancelled.
    /// </summary>
    private void OnAppWindowClosing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        // Passes through when CloseWindow set the flag, or when there is no context menu, since
        // RequestTurnOff would ignore the request in that case anyway.
        if (_isClosingWindow || _hideContextMenu)
        {
            // Real close proceeds untouched.
            return;
        }
        args.Cancel = true;
        RequestTurnOff();
    }

    private Grid CreateWebViewContainer()
    {
        var container = new Grid();
        // A transparent brush rather than a null background, so the container still receives
        // pointer input over empty areas.
        container.Background = new SolidColorBrush(Colors.Transparent);
        return container;
    }

    private static SwapChainPanel CreatePreviewPanel()
    {
        // Not hit-testing: pointer input goes to the content container above it.
        var panel = new SwapChainPanel();
        panel.Visibility = Visibility.Collapsed;
        panel.IsHitTestVisible = false;
        return panel;
    }

    private static Border CreatePreviewLetterbox()
    {
        // Black bands on the letterbox sides of the preview frame.
        var letterbox = new Border { BorderBrush = new SolidColorBrush(Colors.Black) };
        letterbox.Visibility = Visibility.Collapsed;
        letterbox.IsHitTestVisible = false;
        return letterbox;
    }

    private MenuFlyout CreateWindowModeMenu()
    {
        var menuFlyout = new MenuFlyout();

        // Both mode entries share one radio group so only one shows as checked; the mode name is
        // passed as the command parameter and parsed back in OnMenuItemClicked.
        _notchModeMenuItem = new RadioMenuFlyoutItem
        {
            Text = LocalizedString.Get("PrompterWindowMode_Notch"),
            GroupName = WindowModeMenuGroup,
            Icon = ObvotoIcon("\uEC80"),
            Command = _menuItemClickedCommand,
            CommandParameter = PrompterWindowMode.Notch.ToString(),
        };
        _windowModeMenuItem = new RadioMenuFlyoutItem
        {
            Text = LocalizedString.Get("PrompterWindowMode_Floating"),
            GroupName = WindowModeMenuGroup,
            Command = _menuItemClickedCommand,
            CommandParameter = PrompterWindowMode.Floating.ToString(),
        };
        // The floating item's icon depends on the lock state, so the lock is applied before the
        // items are added.
        ApplyWindowModeLock();
        ApplyWindowModeSelection();

        menuFlyout.Items.Add(_notchModeMenuItem);
        menuFlyout.Items.Add(_windowModeMenuItem);
        menuFlyout.Items.Add(new MenuFlyoutSeparator());

        // The fullscreen toggle is kept in a field so ConfigurePresenter can check and disable it
        // per mode.
        _fullscreenMenuItem = new ToggleMenuFlyoutItem
        {
            Text = LocalizedString.Get("PrompterWindow_Fullscreen"),
            Icon = ObvotoIcon("\uEC1B"),
            Command = _toggleFullscreenCommand,
        };
        menuFlyout.Items.Add(_fullscreenMenuItem);

        menuFlyout.Items.Add(new MenuFlyoutSeparator());

        menuFlyout.Items.Add(new MenuFlyoutItem
        {
            Text = LocalizedString.Get("PrompterWindow_TurnOff"),
            Icon = ObvotoIcon("\uF07C"),
            Command = _turnOffCommand,
        });

        return menuFlyout;
    }

    /// <summary>
    /// A non-null name switches the floating entry to the lock icon and uses the name as its
    /// accessible name; null restores the default icon and name.
    /// </summary>
    internal void SetWindowModeLockedName(string? lockedName)
    {
        _windowModeLockedName = lockedName;
        ApplyWindowModeLock();
    }

    /// <summary>
    /// Only notch and floating have radio items, so in fullscreen the floating item is the one
    /// shown checked.
    /// </summary>
    private void ApplyWindowModeSelection()
    {
        // Returns early while CreateWindowModeMenu is still building the items.
        if (_notchModeMenuItem is null || _windowModeMenuItem is null)
        {
            return;
        }
        var notchMode = _windowMode == PrompterWindowMode.Notch;
        _notchModeMenuItem.IsChecked = notchMode;
        _windowModeMenuItem.IsChecked = !notchMode;
    }

    private void ApplyWindowModeLock()
    {
        if (_windowModeMenuItem is null)
        {
            return;
        }
        _windowModeMenuItem.Icon = ObvotoIcon(_windowModeLockedName is null
            ? "\uF0D2"
            : "\uECC8");
        if (_windowModeLockedName is null)
        {
            // Clearing the value, rather than setting an empty name, lets the item fall back to
            // its default automation name.
            _windowModeMenuItem.ClearValue(AutomationProperties.NameProperty);
        }
        else
        {
            AutomationProperties.SetName(_windowModeMenuItem, _windowModeLockedName);
        }
    }

    /// <summary>
    /// Creates the WebView inside the container, hooks page messages and performs the first layout
    /// sync; on any failure it only logs the message.
    /// </summary>
    private async Task Initialize()
    {
        try
        {
            var parentHwnd = WindowNative.GetWindowHandle(this);
            // The scale is cached before the host starts so the first pointer mapping and layout
            // sync use a real value.
            _rasterizationScale = ReadRasterizationScale();
            await _webViewHost
                .InitializeAsync(_webViewContainer, parentHwnd, _rasterizationScale, _initialContentMode);

            if (_webViewHost.Controller is not null)
            {
                _coreWebView2 = _webViewHost.Controller.CoreWebView2;
                // The handler is kept in a field so OnDestroying can unhook the same delegate
                // instance.
                _webMessageReceivedHandler = (_, args) =>
                {
                    // Runs at once on the UI thread; otherwise the message is queued to it so
                    // listeners always see it there.
                    if (DispatcherQueue.HasThreadAccess)
                    {
                        ProcessWebMessage(args);
                    }
                    else
                    {
                        DispatcherQueue.TryEnqueue(() => ProcessWebMessage(args));
                    }
                };
                _coreWebView2.WebMessageReceived += _webMessageReceivedHandler;
            }

            // Hooked only after the host exists, so earlier size changes do not reach the host.
            _webViewContainer.SizeChanged += (_, _) => SyncWebViewLayout("SizeChanged");
            SyncWebViewLayout("Initialized");
        }
        catch (Exception ex)
        {
            _logger.LogError("Failed to initialize WebView2: {Message}", ex.Message);
        }
    }

    private void ProcessWebMessage(CoreWebView2WebMessageReceivedEventArgs args)
    {
        try
        {
            // Any parse failure or exception from a listener is caught and logged with the message
            // length only.
            var json = JsonSerializer.Deserialize<JsonElement>(args.WebMessageAsJson);
            WebViewMessageReceived?.Invoke(this, json);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to process web message (length {Length})", args.WebMessageAsJson.Length);
        }
    }

    /// <summary>
    /// Brings menu state, presenter flags, title bar, switcher visibility and the fullscreen hint
    /// in line with the mode; the previous mode decides whether the hint appears.
    /// </summary>
    private void ConfigurePresenter(PrompterWindowMode mode)
    {
        var previousMode = _windowMode;
        _windowMode = mode;

        if (_fullscreenMenuItem is not null)
        {
            _fullscreenMenuItem.IsChecked = mode == PrompterWindowMode.Fullscreen;
            // Fullscreen cannot be toggled from the notch mode.
            _fullscreenMenuItem.IsEnabled = mode != PrompterWindowMode.Notch;
        }
        ApplyWindowModeSelection();

        // Only the overlapped presenter carries these flags; ApplyPlacement switches to it first
        // so this block runs.
        if (AppWindow.Presenter is OverlappedPresenter overlapped)
        {
            // Fullscreen and notch stay above other windows; only floating gets border, title bar,
            // resizing, minimizing and maximizing.
            overlapped.IsAlwaysOnTop = mode is PrompterWindowMode.Fullscreen or PrompterWindowMode.Notch;
            overlapped.IsMaximizable = mode == PrompterWindowMode.Floating;
            overlapped.IsMinimizable = mode == PrompterWindowMode.Floating;
            overlapped.IsResizable = mode == PrompterWindowMode.Floating;
            overlapped.SetBorderAndTitleBar(
                hasBorder: mode == PrompterWindowMode.Floating,
                hasTitleBar: mode == PrompterWindowMode.Floating);
            // A maximized or minimized window is returned to its normal state so the placement
            // that follows takes effect.
            if (AppWindow.IsVisible)
            {
                overlapped.Restore();
            }
        }

        if (mode == PrompterWindowMode.Floating)
        {
            ShowCustomTitleBar();
        }
        else
        {
            HideCustomTitleBar();
        }

        // The window shows up in Alt+Tab and the taskbar only while floating.
        AppWindow.IsShownInSwitchers = mode == PrompterWindowMode.Floating;

        // The hint appears only on a switch from floating to fullscreen, and is queued so it is
        // built after the presenter change finishes.
        if (previousMode == PrompterWindowMode.Floating
            && mode == PrompterWindowMode.Fullscreen
            && !_hideContextMenu)
        {
            DispatcherQueue.TryEnqueue(ShowFullscreenHint);
        }
        else if (mode != PrompterWindowMode.Fullscreen)
        {
            HideFullscreenHint();
        }
    }

    internal void SetTitle(string title)
    {
        Title = title;
        _titleBar.Title = title;
    }

    /// <summary>
    /// The visibility is set every time, but the handler's Setup runs only on the
    /// inactive-to-active change, so repeated floating placements do not install it twice.
    /// </summary>
    private void ShowCustomTitleBar()
    {
        _titleBar.Visibility = Visibility.Visible;
        if (_isCustomTitleBarActive)
        {
            return;
        }
        _isCustomTitleBarActive = true;
        _customTitleBarHandler.Setup(_titleBar);
        ThemeManager.Update();
    }

    /// <summary>
    /// Mirrors ShowCustomTitleBar: Reset only runs if Setup ran.
    /// </summary>
    private void HideCustomTitleBar()
    {
        _titleBar.Visibility = Visibility.Collapsed;
        if (!_isCustomTitleBarActive)
        {
            return;
        }
        _isCustomTitleBarActive = false;
        _customTitleBarHandler.Reset();
    }

    private void OnTitleBarFullscreenRequested(object? sender, EventArgs e)
    {
        FullscreenChangeRequested?.Invoke(this, true);
    }

    /// <summary>
    /// Shows a centred, non-interactive popup near the top of the window that closes itself after
    /// three seconds.
    /// </summary>
    private void ShowFullscreenHint()
    {
        // Rechecked because the call is queued: the mode may have changed, or the content may not
        // be attached yet.
        if (_windowMode != PrompterWindowMode.Fullscreen || Content?.XamlRoot is not XamlRoot xamlRoot)
        {
            return;
        }

        // Closes an existing hint so only one popup is ever open.
        HideFullscreenHint();

        var theme = Application.Current.Resources;
        var border = new Border
        {
            Padding = new Thickness(16, 10, 16, 10),
            CornerRadius = new CornerRadius(8),
            Background = (Brush)theme["SolidBackgroundFillColorBaseBrush"],
            IsHitTestVisible = false,
        };
        border.Child = new TextBlock
        {
            Text = LocalizedString.Get("PrompterWindow_FullscreenHint"),
            Style = (Style)theme["BodyTextBlockStyle"],
            Foreground = (Brush)theme["TextFillColorPrimaryBrush"],
        };
        // Measuring with unbounded space yields the border's natural width, which the centring
        // below needs.
        border.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

        // The client size is in pixels; for example 3840 pixels at scale 2 gives 1920 DIPs, and a
        // 300 DIP hint then sits at offset 810.
        var scale = xamlRoot.RasterizationScale > 0 ? xamlRoot.RasterizationScale : DpiScale;
        var clientWidth = AppWindow.ClientSize.Width / scale;

        // Left unconstrained and not hit-testable, so the hint can be placed freely and never
        // takes the pointer.
        _fullscreenHint = new Popup
        {
            XamlRoot = xamlRoot,
            Child = border,
            ShouldConstrainToRootBounds = false,
            IsHitTestVisible = false,
            HorizontalOffset = Math.Max(0, (clientWidth - border.DesiredSize.Width) / 2),
            VerticalOffset = 32,
        };
        _fullscreenHint.IsOpen = true;

        // The timer is created once and reused; Start on an existing timer runs the full duration
        // again.
        if (_fullscreenHintTimer is null)
        {
            _fullscreenHintTimer = DispatcherQueue.CreateTimer();
            _fullscreenHintTimer.IsRepeating = false;
            _fullscreenHintTimer.Interval = _fullscreenHintDuration;
            _fullscreenHintTimer.Tick += OnFullscreenHintTimerTick;
        }
        _fullscreenHintTimer.Start();
    }

    private void OnFullscreenHintTimerTick(Microsoft.UI.Dispatching.DispatcherQueueTimer sender, object args)
    {
        HideFullscreenHint();
    }

    private void HideFullscreenHint()
    {
        // Stopped even when no popup is open, so a stale tick cannot fire later.
        _fullscreenHintTimer?.Stop();
        if (_fullscreenHint is null)
        {
            return;
        }
        _fullscreenHint.IsOpen = false;
        _fullscreenHint = null;
    }

    /// <summary>
    /// Moves and sizes the window for a mode, after applying that mode's presenter and native
    /// frame, then re-syncs the WebView and restores focus.
    /// </summary>
    internal void ApplyPlacement(PrompterWindowMode mode, Point position, Size size)
    {
        _logger.LogDebug("Applying prompter placement at pos=({X},{Y}) size=({Width}x{Height}) mode={Mode} windowDpiScale={DpiScale}",
            position.X, position.Y, size.Width, size.Height, mode, DpiScale);

        // The overlapped presenter must be active for ConfigurePresenter's flags to apply.
        AppWindow.SetPresenter(AppWindowPresenterKind.Overlapped);
        ApplyWindowModeAppearance(mode);

        // Fullscreen placements arrive in device pixels; other modes scale the size from DIPs.
        if (mode == PrompterWindowMode.Fullscreen)
        {
            // Each dimension is rounded and kept at least 1 pixel, so a zero or fractional size
            // still gives a valid window.
            var bounds = new RectInt32(
                (int)Math.Round(position.X),
                (int)Math.Round(position.Y),
                Math.Max(1, (int)Math.Round(size.Width)),
                Math.Max(1, (int)Math.Round(size.Height)));
            AppWindow.MoveAndResize(bounds);

            // Applied twice so the placement settles after a monitor change.
            AppWindow.MoveAndResize(bounds);
        }
        else
        {
            // The DIP placement is also applied twice; DpiScale is read again on each pass, so a
            // scale that changed after the first move is used by the second.
            ApplyDipPlacement();

            ApplyDipPlacement();
        }

        // Only the size is multiplied by the scale; the position is used as given. For example
        // 800x600 at scale 1.5 becomes 1200x900 pixels.
        void ApplyDipPlacement()
        {
            var scale = DpiScale;
            AppWindow.MoveAndResize(new RectInt32(
                (int)Math.Round(position.X),
                (int)Math.Round(position.Y),
                Math.Max(1, (int)Math.Round(size.Width * scale)),
                Math.Max(1, (int)Math.Round(size.Height * scale))));
        }

        // Syncs directly because a move that keeps the DIP size raises no SizeChanged on the
        // container.
        SyncWebViewLayout(nameof(ApplyPlacement));
        if (_isActivated)
        {
            FocusShortcutTarget();
        }
    }

    /// <summary>
    /// Order matters: presenter flags first, then the raw style bits, then DWM border colour and
    /// corner rounding on top of that frame.
    /// </summary>
    private void ApplyWindowModeAppearance(PrompterWindowMode mode)
    {
        ConfigurePresenter(mode);
        ApplyNativeFrameForMode(mode);
        ApplyWindowBorderColorForMode(mode);
        ApplyWindowCornerPreferenceForMode(mode);
    }

    /// <summary>
    /// DWM special values: default restores the system border colour, none removes the border.
    /// </summary>
    private const uint DWMWA_COLOR_DEFAULT = 0xFFFFFFFFu;
    private const uint DWMWA_COLOR_NONE = 0xFFFFFFFEu;

    /// <summary>
    /// Caption and thick-frame bits from the window's first style, captured once and restored
    /// whenever it floats.
    /// </summary>
    private bool _capturedOriginalFrameBits;
    private IntPtr _originalFrameBits;

    // Rasterization scale of the monitor the window is on: read from the root
    // element when attached, otherwise the window's DPI scale.
    private double ReadRasterizationScale()
        => XamlRoot?.RasterizationScale is > 0 and var scale ? scale : DpiScale;

    /// <summary>
    /// Pushes the container's logical size and current scale to the host, skipping the call when
    /// the host is not ready, the size is empty, or nothing changed.
    /// </summary>
    private void SyncWebViewLayout(string reason)
    {
        if (!_webViewHost.IsReady)
        {
            return;
        }

        var size = new Size(_webViewContainer.ActualWidth, _webViewContainer.ActualHeight);
        // A collapsed or not yet laid out container reports zero and would give the host an empty
        // surface.
        if (size.Width <= 0 || size.Height <= 0)
        {
            return;
        }

        var scale = ReadRasterizationScale();
        // A size-keeping monitor crossing changes only the scale; the cached scale
        // must still advance.
        if (size == _syncedLogicalSize && Math.Abs(scale - _rasterizationScale) < 0.001)
        {
            return;
        }
        // Updated before the host call, so the pointer mapping in ForwardPointerEvent already uses
        // the new scale.
        _syncedLogicalSize = size;
        _rasterizationScale = scale;

        _webViewHost.UpdateLayout(size, scale, reason);
    }

    /// <summary>
    /// Captures the window's XamlRoot on the first load only, so reloading the container never adds
    /// a second Changed handler.
    /// </summary>
    private void OnContainerLoaded(object sender, RoutedEventArgs e)
    {
        if (_xamlRoot is not null)
        {
            return;
        }
        _xamlRoot = XamlRoot;
        if (_xamlRoot is null)
        {
            return;
        }
        _xamlRoot.Changed += OnXamlRootChanged;
        SyncWebViewLayout("Loaded");
    }

    private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
    {
        // Root changes include scale changes from monitor moves, which affect both the WebView
        // layout and the letterbox pixel rounding.
        SyncWebViewLayout("XamlRootChanged");
        UpdatePreviewLetterbox();
    }

    protected override LRESULT? OnWindowMessageReceived(HWND hWnd, uint uMsg, WPARAM wParam, LPARAM lParam, nuint uIdSubclass, nuint dwRefData)
    {
        switch (uMsg)
        {
            case PInvoke.WM_ERASEBKGND:
                // Returning 1 tells Windows the background is erased; if the client rect cannot be
                // read, the default handling runs instead.
                if (ClearBackground(hWnd, (HDC)wParam.Value))
                {
                    return new LRESULT(1);
                }
                break;
            case PInvoke.WM_DWMCOMPOSITIONCHANGED:
                // Blur-behind and frame settings are applied again whenever DWM composition
                // changes.
                ConfigureTransparentBackdrop(hWnd);
                return new LRESULT(0);
        }

        return base.OnWindowMessageReceived(hWnd, uMsg, wParam, lParam, uIdSubclass, dwRefData);
    }

    /// <summary>
    /// Sets up the DWM backdrop that the transparent window depends on; it runs at startup and
    /// again on every composition change.
    /// </summary>
    private void ConfigureTransparentBackdrop(HWND hwnd)
    {
        // Zero margins: the frame is not extended into the client area.
        var margins = default(WindowMarginsMarshaller);
        Native.DwmExtendFrameIntoClientArea(hwnd, in margins);
        // The blur region is a 1x1 rectangle at negative coordinates, outside the client area, so
        // blur-behind is on while no visible area is blurred.
        var blurBehind = new DWM_BLURBEHIND
        {
            dwFlags = PInvoke.DWM_BB_ENABLE | PInvoke.DWM_BB_BLURREGION,
            fEnable = true,
            hRgnBlur = Native.CreateRectRgn(-2, -2, -1, -1),
        };
        Native.DwmEnableBlurBehindWindow(hwnd, in blurBehind);
    }

    /// <summary>
    /// A GDI brush created lazily by ClearBackground and deleted in OnDestroying.
    /// </summary>
    private HBRUSH _transparentBackgroundBrush;

    /// <summary>
    /// Paints the whole client rect with black; the brush is created once and reused on each erase.
    /// </summary>
    private unsafe bool ClearBackground(HWND hwnd, HDC hdc)
    {
        if (!Native.GetClientRect(hwnd, out var clientRect))
        {
            return false;
        }

        if (_transparentBackgroundBrush.IsNull)
        {
            _transparentBackgroundBrush = Native.CreateSolidBrush(new COLORREF(0x00000000));
        }
        Native.FillRect(hdc, &clientRect, _transparentBackgroundBrush);
        return true;
    }

    /// <summary>
    /// Removes the DWM window border in fullscreen and notch modes and restores the system colour
    /// when floating.
    /// </summary>
    private unsafe void ApplyWindowBorderColorForMode(PrompterWindowMode mode)
    {
        var hwnd = new HWND(WindowNative.GetWindowHandle(this));
        var color = mode is PrompterWindowMode.Fullscreen or PrompterWindowMode.Notch
            ? DWMWA_COLOR_NONE
            : DWMWA_COLOR_DEFAULT;
        PInvoke.DwmSetWindowAttribute(
            hwnd,
            DWMWINDOWATTRIBUTE.DWMWA_BORDER_COLOR,
            &color,
            sizeof(uint));
    }

    /// <summary>
    /// Square corners for fullscreen and notch so the window meets the screen edges; default
    /// rounding when floating.
    /// </summary>
    private unsafe void ApplyWindowCornerPreferenceForMode(PrompterWindowMode mode)
    {
        var hwnd = new HWND(WindowNative.GetWindowHandle(this));
        var preference = mode is PrompterWindowMode.Fullscreen or PrompterWindowMode.Notch
            ? DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_DONOTROUND
            : DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_DEFAULT;
        PInvoke.DwmSetWindowAttribute(
            hwnd,
            DWMWINDOWATTRIBUTE.DWMWA_WINDOW_CORNER_PREFERENCE,
            &preference,
            (uint)sizeof(DWM_WINDOW_CORNER_PREFERENCE));
    }

    /// <summary>
    /// Strips the caption and thick-frame style bits, then puts back the originally captured ones
    /// only for floating.
    /// </summary>
    private void ApplyNativeFrameForMode(PrompterWindowMode mode)
    {
        var hwnd = new HWND(WindowNative.GetWindowHandle(this));
        // Captured before the first change, so later calls never read a style this method already
        // altered.
        if (!_capturedOriginalFrameBits)
        {
            _originalFrameBits = PInvoke.GetWindowLongPtr(hwnd, WINDOW_LONG_PTR_INDEX.GWL_STYLE) & FrameStyleBits;
            _capturedOriginalFrameBits = true;
        }

        // The frame bits are cleared for every mode, so fullscreen and notch always end up
        // frameless.
        var frameBits = PInvoke.GetWindowLongPtr(hwnd, WINDOW_LONG_PTR_INDEX.GWL_STYLE) & ~FrameStyleBits;
        if (mode == PrompterWindowMode.Floating)
        {
            frameBits |= _originalFrameBits;
        }
        PInvoke.SetWindowLongPtr(hwnd, WINDOW_LONG_PTR_INDEX.GWL_STYLE, frameBits);
        // SWP_DRAWFRAME makes Windows recalculate and redraw the non-client area for the new style
        // without moving, sizing, reordering or activating the window.
        Native.SetWindowPos(
            hwnd,
            HWND.Null,
            0,
            0,
            0,
            0,
            SET_WINDOW_POS_FLAGS.SWP_DRAWFRAME
                | SET_WINDOW_POS_FLAGS.SWP_NOACTIVATE
                | SET_WINDOW_POS_FLAGS.SWP_NOMOVE
                | SET_WINDOW_POS_FLAGS.SWP_NOSIZE
                | SET_WINDOW_POS_FLAGS.SWP_NOZORDER);
    }

    /// <summary>
    /// Builds the window content: the title bar in an auto-height row above three stacked layers
    /// that fill the rest, then wires size, focus and pointer events.
    /// </summary>
    private void SetupWebViewContainer()
    {
        var contentGrid = new Grid();
        contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        contentGrid.Children.Add(_titleBar);
        // Preview then WebView2 hosting: the WebView's visual sits above the preview's visual.
        foreach (var layer in new FrameworkElement[] { _previewPanel, _previewLetterbox, _webViewContainer })
        {
            // All three layers share row 1, so each covers the same area and later children are
            // drawn above earlier ones.
            Grid.SetRow(layer, 1);
            contentGrid.Children.Add(layer);
        }
        Content = contentGrid;
        // Run after Content is set, so the theme reaches the new tree.
        ThemeManager.Update();
        _previewPanel.SizeChanged += OnPreviewPanelSizeChanged;
        SetupWindowModeShortcuts();

        _webViewContainer.Loaded += OnContainerLoaded;
        // Raised on every container size change, with ContentSize carrying the new size.
        _webViewContainer.SizeChanged += (_, _) => ContentSizeChanged?.Invoke(this, EventArgs.Empty);
        _webViewContainer.PointerPressed += HandlePointerPressed;
        _webViewContainer.PointerReleased += HandlePointerReleased;
        _webViewContainer.PointerMoved += HandlePointerMoved;
        _webViewContainer.PointerWheelChanged += HandlePointerWheelChanged;
        _webViewContainer.PointerExited += HandlePointerExited;
        _webViewContainer.PointerEntered += HandlePointerEntered;
    }

    /// <summary>
    /// Without a context menu the window gets no mode shortcuts and never takes focus for them.
    /// </summary>
    private void SetupWindowModeShortcuts()
    {
        if (_hideContextMenu)
        {
            return;
        }

        // Lets the container hold keyboard focus, which FocusShortcutTarget gives it on activation
        // and placement.
        _webViewContainer.IsTabStop = true;
        _webViewContainer.UseSystemFocusVisuals = false;
        _webViewContainer.KeyboardAccelerators.Add(CreateWindowModeAccelerator(VirtualKey.Escape));
        _webViewContainer.KeyboardAccelerators.Add(CreateWindowModeAccelerator(VirtualKey.F11));
        Activated += OnWindowActivated;
    }

    /// <summary>
    /// Both keys use the same handler; ResolveShortcutFullscreen decides per key and mode.
    /// </summary>
    private KeyboardAccelerator CreateWindowModeAccelerator(VirtualKey key)
    {
        var accelerator = new KeyboardAccelerator
        {
            Key = key,
            Modifiers = VirtualKeyModifiers.None,
        };
        accelerator.Invoked += OnWindowModeAcceleratorInvoked;
        return accelerator;
    }

    /// <summary>
    /// Raises a fullscreen request only for a key the current mode handles; otherwise the
    /// accelerator leaves the key to others.
    /// </summary>
    private void OnWindowModeAcceleratorInvoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        if (ResolveShortcutFullscreen(sender.Key) is not { } fullscreen)
        {
            // Not a mode shortcut for the current mode: leave the event unhandled.
            return;
        }
        args.Handled = true;
        FullscreenChangeRequested?.Invoke(this, fullscreen);
    }

    /// <summary>
    /// Floating with F11 asks for fullscreen; fullscreen with either key asks to leave it; every
    /// other mode and key pair, notch included, gives null.
    /// </summary>
    private bool? ResolveShortcutFullscreen(VirtualKey key) => (_windowMode, key) switch
    {
        (PrompterWindowMode.Floating, VirtualKey.F11) => true,
        (PrompterWindowMode.Fullscreen, _) => false,
        _ => null,
    };

    /// <summary>
    /// Any activation state except Deactivated counts as active, whether by pointer or by code.
    /// </summary>
    private void OnWindowActivated(object sender, WindowActivatedEventArgs args)
    {
        _isActivated = args.WindowActivationState != WindowActivationState.Deactivated;
        if (_isActivated)
        {
            FocusShortcutTarget();
        }
    }

    /// <summary>
    /// Moving focus here keeps the mode shortcuts working after activation and placement changes.
    /// </summary>
    private void FocusShortcutTarget()
    {
        if (_hideContextMenu)
        {
            return;
        }

        _webViewContainer.Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Entry is forwarded as a move so the page sees where the pointer is.
    /// </summary>
    private void HandlePointerEntered(object sender, PointerRoutedEventArgs e)
    {
        ForwardPointerEvent(e, CoreWebView2MouseEventKind.Move, 0);
    }

    private void HandlePointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Pointer focus keeps the shortcut target focused after clicking into the content.
        _webViewContainer.Focus(FocusState.Pointer);
        var point = e.GetCurrentPoint(_webViewContainer);
        // X-button events carry 1 or 2 as mouse data to name the button; other presses send 0.
        var mouseData = GetMouseData(point.Properties.PointerUpdateKind);
        var eventKind = MapUpdateKindToMouseEvent(point.Properties.PointerUpdateKind, true);
        ForwardPointerEvent(e, eventKind, mouseData);
    }

    /// <summary>
    /// Forwards a button release, except a right-button release, which opens the context menu
    /// instead and is marked handled.
    /// </summary>
    private void HandlePointerReleased(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(_webViewContainer);
        // The right-button press was already forwarded, but the page gets no matching release.
        if (point.Properties.PointerUpdateKind == PointerUpdateKind.RightButtonReleased)
        {
            ShowContextMenu(point.Position);
            e.Handled = true;
            return;
        }

        var mouseData = GetMouseData(point.Properties.PointerUpdateKind);
        var eventKind = MapUpdateKindToMouseEvent(point.Properties.PointerUpdateKind, false);
        ForwardPointerEvent(e, eventKind, mouseData);
    }

    private void HandlePointerMoved(object sender, PointerRoutedEventArgs e)
    {
        ForwardPointerEvent(e, CoreWebView2MouseEventKind.Move, 0);
    }

    private void HandlePointerWheelChanged(object sender, PointerRoutedEventArgs e)
    {
        var properties = e.GetCurrentPoint(_webViewContainer).Properties;
        var eventKind = properties.IsHorizontalMouseWheel
            ? CoreWebView2MouseEventKind.HorizontalWheel
            : CoreWebView2MouseEventKind.Wheel;
        // The signed wheel delta is carried as its bit pattern, so -120 becomes 4294967176.
        var mouseData = (uint)properties.MouseWheelDelta;
        ForwardPointerEvent(e, eventKind, mouseData);
    }

    private void HandlePointerExited(object sender, PointerRoutedEventArgs e)
    {
        ForwardPointerEvent(e, CoreWebView2MouseEventKind.Leave, 0);
    }

    /// <summary>
    /// Sends a pointer event to the WebView host; nothing is sent until the host is ready, and
    /// forwarded events are marked handled.
    /// </summary>
    private void ForwardPointerEvent(PointerRoutedEventArgs args, CoreWebView2MouseEventKind eventKind, uint mouseData)
    {
        if (!_webViewHost.IsReady)
        {
            return;
        }

        // Pointer positions arrive in container DIPs and are scaled to pixels for the WebView.
        if (eventKind == CoreWebView2MouseEventKind.Leave)
        {
            // Leave carries no position, buttons or data.
            _webViewHost.SendMouseInput(
                CoreWebView2MouseEventKind.Leave,
                (CoreWebView2MouseEventVirtualKeys)0,
                0,
                default);
            args.Handled = true;
            return;
        }

        // Uses the scale from the last layout sync; for example (100, 40) DIPs at 1.25 becomes
        // (125, 50) pixels.
        var point = args.GetCurrentPoint(_webViewContainer);
        var position = new Windows.Foundation.Point(
            point.Position.X * _rasterizationScale,
            point.Position.Y * _rasterizationScale);

        var virtualKeys = GetMouseVirtualKeys(point, args.KeyModifiers);
        _webViewHost.SendMouseInput(eventKind, virtualKeys, mouseData, position);
        args.Handled = true;
    }

    /// <summary>
    /// Builds the flag set the WebView expects from the buttons held and the modifier keys; for
    /// example left button with Shift gives LeftButton|Shift.
    /// </summary>
    private CoreWebView2MouseEventVirtualKeys GetMouseVirtualKeys(PointerPoint pointerPoint, VirtualKeyModifiers modifiers)
    {
        CoreWebView2MouseEventVirtualKeys virtualKeys = 0;

        // Button states
        var properties = pointerPoint.Properties;
        if (properties.IsLeftButtonPressed)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.LeftButton;
        }
        if (properties.IsRightButtonPressed)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.RightButton;
        }
        if (properties.IsMiddleButtonPressed)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.MiddleButton;
        }
        if (properties.IsXButton1Pressed)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.XButton1;
        }
        if (properties.IsXButton2Pressed)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.XButton2;
        }

        // Keyboard modifiers

        if ((modifiers & VirtualKeyModifiers.Shift) != 0)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.Shift;
        }
        if ((modifiers & VirtualKeyModifiers.Control) != 0)
        {
            virtualKeys |= CoreWebView2MouseEventVirtualKeys.Control;
        }

        return virtualKeys;
    }

    /// <summary>
    /// Maps X-button updates to 1 or 2 and every other update to 0.
    /// </summary>
    private uint GetMouseData(PointerUpdateKind updateKind)
    {
        return updateKind switch
        {
            PointerUpdateKind.XButton1Pressed or PointerUpdateKind.XButton1Released => 1,
            PointerUpdateKind.XButton2Pressed or PointerUpdateKind.XButton2Released => 2,
            _ => 0
        };
    }

    /// <summary>
    /// Converts a pointer update to a WebView mouse event; both X buttons share one kind and are
    /// told apart by GetMouseData.
    /// </summary>
    private CoreWebView2MouseEventKind MapUpdateKindToMouseEvent(PointerUpdateKind updateKind, bool isPressed)
    {
        // For touch events without a specific update kind, use the press state from the event args
        return updateKind switch
        {
            PointerUpdateKind.LeftButtonPressed => CoreWebView2MouseEventKind.LeftButtonDown,
            PointerUpdateKind.LeftButtonReleased => CoreWebView2MouseEventKind.LeftButtonUp,
            PointerUpdateKind.RightButtonPressed => CoreWebView2MouseEventKind.RightButtonDown,
            PointerUpdateKind.RightButtonReleased => CoreWebView2MouseEventKind.RightButtonUp,
            PointerUpdateKind.MiddleButtonPressed => CoreWebView2MouseEventKind.MiddleButtonDown,
            PointerUpdateKind.MiddleButtonReleased => CoreWebView2MouseEventKind.MiddleButtonUp,
            PointerUpdateKind.XButton1Pressed => CoreWebView2MouseEventKind.XButtonDown,
            PointerUpdateKind.XButton1Released => CoreWebView2MouseEventKind.XButtonUp,
            PointerUpdateKind.XButton2Pressed => CoreWebView2MouseEventKind.XButtonDown,
            PointerUpdateKind.XButton2Released => CoreWebView2MouseEventKind.XButtonUp,
            PointerUpdateKind.Other => isPressed ? CoreWebView2MouseEventKind.LeftButtonDown : CoreWebView2MouseEventKind.LeftButtonUp,
            _ => CoreWebView2MouseEventKind.Move
        };
    }

    /// <summary>
    /// Builds a menu icon from a glyph using the shared icon style from application resources.
    /// </summary>
    private static FontIcon ObvotoIcon(string glyph) => new()
    {
        Glyph = glyph,
        Style = (Style)Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Resources["ObvotoFontIconM"],
    };

    /// <summary>
    /// The parameter is the mode name set as CommandParameter on the radio items; text that does
    /// not parse is ignored.
    /// </summary>
    private void OnMenuItemClicked(string? parameter)
    {
        if (parameter is null)
        {
            return;
        }
        if (Enum.TryParse<PrompterWindowMode>(parameter, out var mode))
        {
            WindowModeChangeRequested?.Invoke(this, mode);
        }
    }

    /// <summary>
    /// Ignored when the context menu is hidden; otherwise left to the owner to handle.
    /// </summary>
    private void RequestTurnOff()
    {
        if (_hideContextMenu)
        {
            return;
        }
        TurnOffRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Asks for the opposite of the current state, so floating or notch asks for fullscreen and
    /// fullscreen asks to leave it.
    /// </summary>
    private void RequestFullscreenToggle()
    {
        if (_hideContextMenu)
        {
            return;
        }
        FullscreenChangeRequested?.Invoke(this, _windowMode != PrompterWindowMode.Fullscreen);
    }

    /// <summary>
    /// Shows the mode menu at the pointer position in container coordinates.
    /// </summary>
    private void ShowContextMenu(Point position)
    {
        if (_hideContextMenu)
        {
            return;
        }

        // Re-checks the radio items in case the mode changed since the menu was last shown.
        ApplyWindowModeSelection();
        _menuFlyout.ShowAt(_webViewContainer, new FlyoutShowOptions
        {
            Position = position,
            ShowMode = FlyoutShowMode.Standard
        });
    }

    // Releases the WebView hosting resources before the window is torn down.
    private void OnDestroying(AppWindow sender, object args)
    {
        // Unhooked first so the teardown runs once even if Destroying fires again.
        AppWindow.Destroying -= OnDestroying;
        // Running the pending callback restores hidden content and lets its caller finish before
        // teardown goes on.
        CancelContentRefresh(runPendingCallback: true);
        // Lets listeners stop using the preview panel before the window's tree goes away.
        PreviewSurfaceLost?.Invoke(this, EventArgs.Empty);
        AppWindow.Closing -= OnAppWindowClosing;
        HideFullscreenHint();
        if (_fullscreenHintTimer is not null)
        {
            _fullscreenHintTimer.Tick -= OnFullscreenHintTimerTick;
        }
        _titleBar.FullscreenRequested -= OnTitleBarFullscreenRequested;
        _customTitleBarHandler.Dispose();
        Activated -= OnWindowActivated;
        // Each accelerator was created by CreateWindowModeAccelerator with this handler.
        foreach (var accelerator in _webViewContainer.KeyboardAccelerators)
        {
            accelerator.Invoked -= OnWindowModeAcceleratorInvoked;
        }
        _webViewContainer.Loaded -= OnContainerLoaded;
        _previewPanel.SizeChanged -= OnPreviewPanelSizeChanged;
        if (_xamlRoot is not null)
        {
            _xamlRoot.Changed -= OnXamlRootChanged;
            _xamlRoot = null;
        }
        // Deleted and reset so a second pass cannot free the same GDI object twice.
        if (!_transparentBackgroundBrush.IsNull)
        {
            Native.DeleteObject(_transparentBackgroundBrush);
            _transparentBackgroundBrush = default;
        }
        if (_coreWebView2 is not null && _webMessageReceivedHandler is not null)
        {
            // Any exception from removing the handler is ignored, so the host is still disposed.
            try { _coreWebView2.WebMessageReceived -= _webMessageReceivedHandler; } catch { }
        }
        // Disposed last, after every handler that could call into the host is gone.
        _webViewHost.Dispose();
    }
}
