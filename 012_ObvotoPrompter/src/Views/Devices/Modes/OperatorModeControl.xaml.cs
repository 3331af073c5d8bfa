/*
 * Hosts a WebView2 that shows the prompter page as a mirror and fits it into its container,
 * serving the view model as an IPrompterHost. When the control is loaded with a view model, or
 * gets one while loaded, it subscribes itself to that view model and starts a one-time
 * asynchronous WebView2 setup. That setup creates an environment under the app data directory,
 * turns off browser tools, maps a virtual host to the content asset folder and navigates there.
 * Web messages from the page are parsed and re-raised through WebViewMessageReceived, and scripts
 * go the other way through ExecuteScriptAsync. Container size changes and the view model's
 * viewport event both lead to ApplyViewportScaling.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Web.WebView2.Core;
using Windows.Foundation;
using System.IO;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;

namespace Obvoto.Prompter.Views.Devices.Modes;

public sealed partial class OperatorModeControl : UserControl, IPrompterHost
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(BaseOperatorModeViewModel),
        typeof(OperatorModeControl), new PropertyMetadata(null, OnViewModelChanged));
    /// <summary>
    /// Both services are resolved from the application's service provider during field
    /// initialization, so an unregistered service makes the constructor throw.
    /// </summary>
    private readonly IApplicationConfiguration _applicationConfiguration = ApplicationBase.Current.Services.GetRequiredService<IApplicationConfiguration>();
    private readonly ILogger<OperatorModeControl> _logger = ApplicationBase.Current.Services.GetRequiredService<ILogger<OperatorModeControl>>();

    private readonly ScaleTransform _scaleTransform = new();

    /// <summary>
    /// Holds the theme synchronization from Loaded so Unloaded can dispose it; the ??= in Loaded
    /// keeps a second one from being created while one is alive.
    /// </summary>
    private IDisposable? _preferredColorSchemeSynchronization;
    private bool _isMirrorInitialized;

    public OperatorModeControl()
    {
        InitializeComponent();
    }

    public event EventHandler<JsonElement>? WebViewMessageReceived;

    /// <summary>
    /// Becomes true only after EnsureCoreWebView2Async has finished, so callers can check it before
    /// running scripts.
    /// </summary>
    public bool IsReady => MirrorWebView2.CoreWebView2 is not null;

    public BaseOperatorModeViewModel? ViewModel
    {
        get => (BaseOperatorModeViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not OperatorModeControl control) return;

        if (e.OldValue is BaseOperatorModeViewModel oldVm)
        {
            // Subscribe runs only while loaded, so Unsubscribe is paired with the same check; the
            // viewport handler is detached unconditionally because it is attached on every
            // assignment.
            if (control.IsLoaded) oldVm.Unsubscribe(control);
            oldVm.TargetViewPortChanged -= control.OnTargetViewPortChanged;
        }

        if (e.NewValue is BaseOperatorModeViewModel newVm)
        {
            newVm.TargetViewPortChanged += control.OnTargetViewPortChanged;

            // When not yet loaded, subscribing and the WebView2 setup wait for OperatorViewLoaded.
            if (control.IsLoaded)
            {
                newVm.Subscribe(control);
                control.EnsureMirrorInitialized();
            }
        }
    }

    private void OnTargetViewPortChanged(object? sender, EventArgs e)
    {
        // The view model may raise this from another thread, and scaling touches UI elements, so
        // off-thread calls are queued to the control's dispatcher.
        if (DispatcherQueue.HasThreadAccess)
        {
            ApplyViewportScaling();
            return;
        }

        DispatcherQueue.TryEnqueue(ApplyViewportScaling);
    }

    private void OperatorViewLoaded(object sender, RoutedEventArgs e)
    {
        _logger.LogDebug("OperatorModeControl loaded (HasViewModel={HasViewModel}, IsReady={IsReady}, IsMirrorInitialized={IsMirrorInitialized})",
            ViewModel is not null, IsReady, _isMirrorInitialized);

        // With no view model nothing is subscribed and WebView2 stays uninitialized until a view
        // model is assigned.
        if (ViewModel is null) return;

        _preferredColorSchemeSynchronization ??= MirrorWebView2.SynchronizeWithActualTheme();
        ViewModel.Subscribe(this);
        EnsureMirrorInitialized();
    }

    private void OperatorViewUnloaded(object sender, RoutedEventArgs e)
    {
        _logger.LogDebug("OperatorModeControl unloaded");
        _preferredColorSchemeSynchronization?.Dispose();
        _preferredColorSchemeSynchronization = null;

        if (ViewModel is null) return;

        ViewModel.Unsubscribe(this);
    }

    private void OnMirrorWebMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        _logger.LogTrace("OperatorModeControl received mirror web message");
        WebViewMessageReceived?.Invoke(this, JsonSerializer.Deserialize<JsonElement>(args.WebMessageAsJson));
    }

    /// <summary>
    /// Returns WebView2's script result, which is the JSON-encoded value of the script.
    /// </summary>
    public async Task<string> ExecuteScriptAsync(string javascript) => await MirrorWebView2.ExecuteScriptAsync(javascript);

    private void EnsureMirrorInitialized()
    {
        if (_isMirrorInitialized) return;

        // The flag is set before the async setup starts, so a Loaded event and a ViewModel change
        // arriving together start only one WebView2 environment. It is reset only when creation
        // fails, so a later load reuses the existing core.
        _isMirrorInitialized = true;
        _logger.LogDebug("Initializing operator mirror WebView2 host");
        MirrorWebView2CoreWebView2Initialized();
    }

    /// <summary>
    /// Only environment creation and core setup sit in the try; on failure the flag is cleared so
    /// the next Loaded event or view model change retries.
    /// </summary>
    private async void MirrorWebView2CoreWebView2Initialized()
    {
        var webView2EnvironmentOptions = new CoreWebView2EnvironmentOptions();
        var userDataFolder = Path.Combine(_applicationConfiguration.AppDataDirectory, "Prompter_WebView2");

        try
        {
            // A null browser folder makes WebView2 use the installed runtime, while the user data
            // folder keeps this host's profile under the app data directory.
            var environment = await CoreWebView2Environment.CreateWithOptionsAsync(null, userDataFolder, webView2EnvironmentOptions);

            await MirrorWebView2.EnsureCoreWebView2Async(environment);
        }
        catch (Exception exception)
        {
            _isMirrorInitialized = false;
            _logger.LogWarning(exception, "Failed to initialize operator mirror WebView2 host");
            return;
        }
        _logger.LogDebug("Operator mirror WebView2 core initialized");

        // Navigate and only allow first navigation
        MirrorWebView2.CoreWebView2.NavigationCompleted += OnMirrorNavigationCompleted;

        // Context menus, browser shortcuts and developer tools are turned off so the operator
        // cannot act on the mirror page directly.
        MirrorWebView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
        MirrorWebView2.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
        MirrorWebView2.CoreWebView2.Settings.AreDevToolsEnabled = false;

        // Applied before Navigate, so the navigation below is the first one.
        MirrorWebView2.Restrict(new WebView2RestrictSettings
        {
            OnlyAllowFirstNavigation = true
        });

        // The virtual host serves files from the content asset folder, and Navigate uses the same
        // host name so index.html loads from disk over an https URL.
        MirrorWebView2.CoreWebView2.SetVirtualHostNameToFolderMapping("mirror..", GlobalDefinitions.PrompterContentAssetPath,
            CoreWebView2HostResourceAccessKind.Allow);
        MirrorWebView2.CoreWebView2.Navigate("https://mirror../index.html?mirror");

        // Scaling runs again here because the viewport and container size may already have been
        // known before the core existed.
        ApplyViewportScaling();
    }

    private void OnMirrorNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        _logger.LogDebug("Operator mirror navigation completed (Success={Success}, HttpStatusCode={HttpStatusCode})", e.IsSuccess, e.HttpStatusCode);
    }

    private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        ApplyViewportScaling();
    }

    private void ApplyViewportScaling()
    {
        if (ViewModel is null) return;

        // Guard: skip if ViewModel hasn't been populated yet
        if (ViewModel.TargetViewPortWidth <= 0 || ViewModel.TargetViewPortHeight <= 0 || Container is null)
            return;

        var containerWidth = Container.ActualWidth;
        var containerHeight = Container.ActualHeight;

        // Guard: skip if layout hasn't been measured yet (avoids NaN/Infinity)
        if (containerWidth <= 0 || containerHeight <= 0) return;

        // Set WebView2 to the target viewport resolution (for correct layout rendering)
        MirrorWebView2.Width = ViewModel.TargetViewPortWidth;
        // The WebView2 is sized to the full target resolution so the page lays out as it would on
        // the target display, then scaled down.
        MirrorWebView2.Height = ViewModel.TargetViewPortHeight;

        // Calculate scale factor to fit viewport in container
        var scale = Math.Min(
            containerWidth / ViewModel.TargetViewPortWidth,
            containerHeight / ViewModel.TargetViewPortHeight);

        // Example: target 1920x1080 in a 960x600 container gives min(0.5, 0.556) = 0.5, so the
        // scaled view is 960x540.
        _scaleTransform.ScaleX = scale;
        _scaleTransform.ScaleY = scale;

        // Center the scaled view
        var scaledWidth = ViewModel.TargetViewPortWidth * scale;
        var scaledHeight = ViewModel.TargetViewPortHeight * scale;
        var x = (containerWidth - scaledWidth) / 2;
        var y = (containerHeight - scaledHeight) / 2;
        // Continuing the example, x = (960 − 960) / 2 = 0 and y = (600 − 540) / 2 = 30, so the
        // view is centered vertically with 30 pixels of space above and below.
        MirrorWebView2.Margin = new Thickness(x, y, 0, 0);
    }
}
