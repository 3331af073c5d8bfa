/*
 * Hosts a WebView2 that shows a live mirror page from local assets and scales it so the view
 * model's target viewport fits, letterboxed, inside the container. When the control is loaded with
 * a view model, it syncs the page's colour scheme with the theme and watches XamlRoot changes. It
 * then subscribes to the view model, starts WebView2 creation once, and queues a scaling pass.
 * Each scaling pass gets a uniform fit from PrompterMirrorLayout; when the result differs from the
 * last applied metrics, it sends a DevTools device-metrics override and an input-scale script. The
 * pass then sizes and centers the element with margins. Clearing _appliedMetrics is what forces
 * the next pass to resend emulation, so load, unload, view model changes, navigation completion
 * and emulation failure all clear it.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.Web.WebView2.Core;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.Views.Content.Chat;
using Obvoto.Studio.Common;
using Microsoft.UI;
using RestrictSettings = Obvoto.BaseClasses.WinUI.Extensions.WebView2RestrictSettings;

// ReSharper disable InconsistentNaming

namespace Obvoto.Prompter.Views.Devices.Modes;

/// <summary>
/// A lightweight WebView-based surface that renders a live mirror of the prompter.
/// </summary>
public sealed partial class PrompterMirrorControl : UserControl, IPrompterHost
{
    /// <summary>
    /// The dependency property for the <see cref="ViewModel"/> property.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(PrompterMirrorViewModel),
        typeof(PrompterMirrorControl),
        new PropertyMetadata(null, OnViewModelChanged)
    );

    /// <summary>
    /// Resolved from the application's service container when the control is constructed; used here
    /// only for AppDataDirectory, which holds the WebView2 user data folder.
    /// </summary>
    private readonly IApplicationConfiguration _applicationConfiguration =
        ApplicationBase.Current.Services.GetRequiredService<IApplicationConfiguration>();

    private readonly ILogger<PrompterMirrorControl> _logger =
        ApplicationBase.Current.Services.GetRequiredService<ILogger<PrompterMirrorControl>>();

    /// <summary>
    /// Handle from SynchronizeWithActualTheme, created at most once per load because of the ??= and
    /// disposed and cleared on unload.
    /// </summary>
    private IDisposable? _preferredColorSchemeSynchronization;

    private bool _isMirrorInitialized;

    /// <summary>
    /// Last metrics sent to the page as emulation; null means the next ApplyViewportScaling pass
    /// must send the override and input scale again.
    /// </summary>
    private PrompterMirrorViewport? _appliedMetrics;
    /// <summary>
    /// Kept so the Changed handler is removed from the same XamlRoot instance it was added to.
    /// </summary>
    private XamlRoot? _observedXamlRoot;

    /// <summary>
    /// Mirrors the outcome of the last navigation and gates the forced size nudge in
    /// ApplyLetterboxLayout.
    /// </summary>
    private bool _isDocumentLoaded;

    public event EventHandler<JsonElement>? WebViewMessageReceived;

    /// <summary>
    /// True as soon as the core exists, which can be before the page has finished navigating.
    /// </summary>
    public bool IsReady => MirrorWebView2.CoreWebView2 != null;

    public PrompterMirrorViewModel? ViewModel
    {
        get => (PrompterMirrorViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public PrompterMirrorControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Unsubscribe runs only while loaded because Subscribe is only called while loaded; the
    /// TargetViewPortChanged handler is attached regardless of load state, so it is always detached
    /// from the old view model.
    /// </summary>
    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PrompterMirrorControl control)
        {
            return;
        }

        if (e.OldValue is PrompterMirrorViewModel oldViewModel)
        {
            if (control.IsLoaded)
            {
                oldViewModel.Unsubscribe(control);
            }

            oldViewModel.TargetViewPortChanged -= control.OnTargetViewPortChanged;
        }

        if (e.NewValue is PrompterMirrorViewModel newViewModel)
        {
            newViewModel.TargetViewPortChanged += control.OnTargetViewPortChanged;

            if (control.IsLoaded)
            {
                // Clearing the applied metrics first makes the scaling pass queued below resend
                // emulation for the new view model.
                control.InvalidateViewportEmulation();
                newViewModel.Subscribe(control);
                control.EnsureMirrorInitialized();
                control.ScheduleViewportScaling();
            }
        }
    }

    /// <summary>
    /// The view model may raise this off the UI thread; on the UI thread the pass runs inline,
    /// otherwise it is queued to the dispatcher.
    /// </summary>
    private void OnTargetViewPortChanged(object? sender, EventArgs e)
    {
        if (DispatcherQueue.HasThreadAccess)
        {
            ApplyViewportScaling();
            return;
        }

        DispatcherQueue.TryEnqueue(ApplyViewportScaling);
    }

    private void MirrorViewLoaded(object sender, RoutedEventArgs e)
    {
        _logger.LogDebug(
            "PrompterMirrorControl loaded (HasViewModel={HasViewModel}, IsReady={IsReady}, IsMirrorInitialized={IsMirrorInitialized})",
            ViewModel != null,
            IsReady,
            _isMirrorInitialized);

        // Without a view model nothing is set up here; assigning one later while loaded runs setup
        // in OnViewModelChanged instead.
        if (ViewModel == null)
        {
            return;
        }

        _preferredColorSchemeSynchronization ??= MirrorWebView2.SynchronizeWithActualTheme();

        ObserveXamlRoot();
        InvalidateViewportEmulation();

        ViewModel.Subscribe(this);
        EnsureMirrorInitialized();
        ScheduleViewportScaling();
    }

    /// <summary>
    /// Re-subscribes only when the current XamlRoot is a different instance from the observed one,
    /// so repeated loads do not stack handlers.
    /// </summary>
    private void ObserveXamlRoot()
    {
        if (ReferenceEquals(_observedXamlRoot, XamlRoot))
        {
            return;
        }

        if (_observedXamlRoot != null)
        {
            _observedXamlRoot.Changed -= OnXamlRootChanged;
        }

        _observedXamlRoot = XamlRoot;

        if (_observedXamlRoot != null)
        {
            _observedXamlRoot.Changed += OnXamlRootChanged;
        }
    }

    /// <summary>
    /// Calculate takes the XamlRoot's RasterizationScale as the device scale factor, so any
    /// XamlRoot change reruns the scaling pass.
    /// </summary>
    private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
    {
        ApplyViewportScaling();
    }

    /// <summary>
    /// The WebView2 core and _isMirrorInitialized survive unload, so a later load reuses the
    /// existing core instead of creating a new one.
    /// </summary>
    private void MirrorViewUnloaded(object sender, RoutedEventArgs e)
    {
        _logger.LogDebug("PrompterMirrorControl unloaded");
        _preferredColorSchemeSynchronization?.Dispose();
        _preferredColorSchemeSynchronization = null;
        InvalidateViewportEmulation();

        if (_observedXamlRoot != null)
        {
            _observedXamlRoot.Changed -= OnXamlRootChanged;
            _observedXamlRoot = null;
        }

        if (ViewModel == null)
        {
            return;
        }

        ViewModel.Unsubscribe(this);
    }

    private void OnMirrorWebMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        // WebMessageAsJson is JSON text, so the posted message is parsed into a JsonElement before
        // subscribers receive it.
        WebViewMessageReceived?.Invoke(this, JsonSerializer.Deserialize<JsonElement>(args.WebMessageAsJson));
    }

    public async Task<string> ExecuteScriptAsync(string javascript)
    {
        // Returns the script result as WebView2 reports it, which is a JSON-encoded string.
        return await MirrorWebView2.ExecuteScriptAsync(javascript);
    }

    private void EnsureMirrorInitialized()
    {
        if (_isMirrorInitialized)
        {
            return;
        }

        // The flag is set before the async start so a second Loaded or ViewModel change cannot
        // begin a second environment creation; it is reset only when creation fails, so later
        // loads reuse the same core.
        _isMirrorInitialized = true;
        _logger.LogDebug("Initializing mirror WebView2 host");
        MirrorWebView2CoreWebView2Initialized();
    }

    /// <summary>
    /// The user data folder is AppDataDirectory combined with Prompter_WebView2, so the mirror
    /// keeps its own browser profile there; being async void, only the creation steps inside the
    /// try are caught.
    /// </summary>
    private async void MirrorWebView2CoreWebView2Initialized()
    {
        var environmentPath = System.IO.Path.Combine(
            _applicationConfiguration.AppDataDirectory,
            "Prompter_WebView2"
        );

        try
        {
            var environment = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateWithOptionsAsync(
                null,
                environmentPath,
                new Microsoft.Web.WebView2.Core.CoreWebView2EnvironmentOptions()
            );

            await MirrorWebView2.EnsureCoreWebView2Async(environment);
        }
        catch (Exception exception)
        {
            // Resetting the flag lets the next Loaded or view model change try creation again.
            _isMirrorInitialized = false;
            _logger.LogWarning(exception, "Failed to initialize mirror WebView2 host");
            return;
        }

        _logger.LogDebug("Mirror WebView2 core initialized");

        // Settings, restrictions and the host mapping are applied only after the core exists, and
        // all of them come before Navigate so they are in effect for the first load.
        MirrorWebView2.CoreWebView2.NavigationCompleted += OnMirrorNavigationCompleted;
        MirrorWebView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
        MirrorWebView2.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
        MirrorWebView2.CoreWebView2.Settings.AreDevToolsEnabled = false;

        MirrorWebView2.Restrict(new RestrictSettings
        {
            OnlyAllowFirstNavigation = true
        });

        // Serves files from the prompter content asset folder under this virtual host name, so the
        // Navigate call below loads index.html from disk.
        MirrorWebView2.CoreWebView2.SetVirtualHostNameToFolderMapping(
            "mirror..",
            GlobalDefinitions.PrompterContentAssetPath,
            CoreWebView2HostResourceAccessKind.Allow
        );

        MirrorWebView2.CoreWebView2.Navigate("https://mirror../index.html?mirror");

        // Emulation can be sent as soon as the core exists; NavigationCompleted later clears the
        // metrics and applies them again against the loaded document.
        ApplyViewportScaling();
    }

    private void OnMirrorNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        _logger.LogDebug(
            "Mirror navigation completed (Success={Success}, HttpStatusCode={HttpStatusCode})",
            e.IsSuccess,
            e.HttpStatusCode);

        // A failed navigation leaves this false, which disables the forced size nudge.
        _isDocumentLoaded = e.IsSuccess;
        InvalidateViewportEmulation();
        ApplyViewportScaling();
    }

    /// <summary>
    /// Any resize of the container grid recomputes the fit and the letterbox margins.
    /// </summary>
    private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        ApplyViewportScaling();
    }

    private void InvalidateViewportEmulation()
    {
        _appliedMetrics = null;
    }

    private void ScheduleViewportScaling()
    {
        // Queued rather than run inline, so the pass runs after the current Loaded or
        // property-change handler returns.
        DispatcherQueue.TryEnqueue(ApplyViewportScaling);
    }

    private void ApplyViewportScaling()
    {
        if (ViewModel == null)
        {
            return;
        }

        // Returns early on a non-positive target, a missing Container or, below, a zero container
        // size such as before the first layout.
        if (ViewModel.TargetViewPortWidth <= 0 || ViewModel.TargetViewPortHeight <= 0 || Container == null)
        {
            return;
        }

        var containerWidth = Container.ActualWidth;
        var containerHeight = Container.ActualHeight;

        if (containerWidth <= 0 || containerHeight <= 0)
        {
            return;
        }

        var deviceScaleFactor = XamlRoot?.RasterizationScale ?? 1.0;

        // Example: a 1920x1080 target in a 960x600 container gives scale min(0.5, 0.5556) = 0.5,
        // displayed 960x540, and margins of 0 left and 30 top.
        var metrics = PrompterMirrorLayout.Calculate(
            ViewModel.TargetViewPortWidth,
            ViewModel.TargetViewPortHeight,
            containerWidth,
            containerHeight,
            deviceScaleFactor
        );

        if (metrics == null)
        {
            return;
        }

        // Emulation is resent only when the metrics differ from the last applied ones, but the
        // letterbox layout is set on every pass.
        var sizeChanged = _appliedMetrics != metrics;

        if (sizeChanged)
        {
            ApplyViewportEmulation(metrics);
        }

        ApplyLetterboxLayout(metrics, containerWidth, containerHeight, forceResize: sizeChanged && _isDocumentLoaded);
    }

    private void ApplyLetterboxLayout(
        PrompterMirrorViewport metrics,
        double containerWidth,
        double containerHeight,
        bool forceResize)
    {
        if (forceResize && PrompterMirrorLayout.IsAtDisplayedSize(metrics, MirrorWebView2.Width, MirrorWebView2.Height))
        {
            // When the element is already at the target size, changing the layout does not report a size change to the CompositionController,
            // so the emulation's input scale (that maps pointer events onto the emulated viewport) is not recomputed. Force a real size
            // change so that the emulation is applied and the input scale is re-evaluated against the final layout.
            _logger.LogDebug(
                "Mirror element already at ({DisplayedWidth}x{DisplayedHeight}); nudging the size so the emulation fit is recomputed",
                metrics.DisplayedWidth,
                metrics.DisplayedHeight);

            // Shrinking by SizeNudge and then restoring, with UpdateLayout after each step, makes
            // the element go through two real sizes within this call.
            SetLetterboxLayout(
                metrics.DisplayedWidth - PrompterMirrorLayout.SizeNudge,
                metrics.DisplayedHeight - PrompterMirrorLayout.SizeNudge,
                containerWidth,
                containerHeight);

            MirrorWebView2.UpdateLayout();

            SetLetterboxLayout(
                metrics.DisplayedWidth,
                metrics.DisplayedHeight,
                containerWidth,
                containerHeight);

            MirrorWebView2.UpdateLayout();
            return;
        }

        SetLetterboxLayout(
            metrics.DisplayedWidth,
            metrics.DisplayedHeight,
            containerWidth,
            containerHeight);
    }

    private void SetLetterboxLayout(
        double width,
        double height,
        double containerWidth,
        double containerHeight)
    {
        // Left and top margins of half the free space center the element; for example, 960 wide in
        // a 1000 wide container gives a left margin of 20.
        MirrorWebView2.Width = width;
        MirrorWebView2.Height = height;
        MirrorWebView2.Margin = new Thickness(
            (containerWidth - width) / 2,
            (containerHeight - height) / 2,
            0,
            0);
    }

    private async void ApplyViewportEmulation(PrompterMirrorViewport metrics)
    {
        // Without a core nothing is recorded, so the pass that runs after initialization sends the
        // emulation.
        if (MirrorWebView2.CoreWebView2 is not { } coreWebView2)
        {
            return;
        }

        // Recorded before the awaits, so passes that run while the calls are pending see these
        // metrics as applied and do not send them again.
        _appliedMetrics = metrics;

        try
        {
            var deviceMetrics = PrompterMirrorLayout.CreateDeviceMetricsOverride(metrics);
            var deviceMetricsJson = JsonSerializer.Serialize(
                deviceMetrics,
                DeviceMetricsOverrideContext.Default.DeviceMetricsOverride
            );

            _logger.LogTrace(
                "Applying mirror device metrics override: css=({Width}x{Height})@{DeviceScaleFactor}, scale={Scale}, displayed=({DisplayedWidth}x{DisplayedHeight})",
                deviceMetrics.Width,
                deviceMetrics.Height,
                deviceMetrics.DeviceScaleFactor,
                deviceMetrics.Scale,
                metrics.DisplayedWidth,
                metrics.DisplayedHeight
            );

            await coreWebView2.CallDevToolsProtocolMethodAsync(
                "Emulation.setDeviceMetricsOverride",
                deviceMetricsJson
            );

            // The input scale is what the emulation uses to map pointer events (composition pixels) onto the emulated viewport.
            await coreWebView2.ExecuteScriptAsync(
                PrompterMirrorLayout.CreateInputScaleScript(metrics)
            );
        }
        catch (Exception exception)
        {
            // Clearing the record makes the next scaling pass retry the emulation.
            _appliedMetrics = null;
            _logger.LogWarning(exception, "Failed to apply mirror viewport emulation at scale {Scale}", metrics.Scale);
        }
    }
}

/// <summary>
/// Pure layout math shared by the control: a fit calculation, a size comparison, and builders for
/// the DevTools payload and the input-scale script.
/// </summary>
internal static class PrompterMirrorLayout
{
    /// <summary>
    /// The amount (in logical pixels) by which the element size is nudged when it would otherwise not change.
    /// </summary>
    internal const double SizeNudge = 1;

    /// <summary>
    /// Returns null if any input is non-positive; otherwise it rounds the target to whole pixels
    /// (at least 1), takes the smaller of the two axis ratios as a uniform scale, and multiplies
    /// the target by that scale for the displayed size.
    /// </summary>
    internal static PrompterMirrorViewport? Calculate(
        double targetViewportWidth,
        double targetViewportHeight,
        double containerWidth,
        double containerHeight,
        double deviceScaleFactor)
    {
        if (targetViewportWidth <= 0 || targetViewportHeight <= 0 || containerWidth <= 0 || containerHeight <= 0 || deviceScaleFactor <= 0)
        {
            return null;
        }

        // Rounding means a 1280.4 target emulates a 1280 pixel viewport, and the displayed size is
        // based on the rounded value.
        var targetWidth = Math.Max(1, (int)Math.Round(targetViewportWidth));
        var targetHeight = Math.Max(1, (int)Math.Round(targetViewportHeight));

        var scale = Math.Min(containerWidth / targetWidth, containerHeight / targetHeight);

        if (scale <= 0)
        {
            return null;
        }

        return new PrompterMirrorViewport(
            targetWidth,
            targetHeight,
            deviceScaleFactor,
            scale,
            targetWidth * scale,
            targetHeight * scale
        );
    }

    internal static bool IsAtDisplayedSize(PrompterMirrorViewport viewport, double elementWidth, double elementHeight)
    {
        // The tolerance absorbs floating-point error from multiplying by the scale, so 959.9999
        // counts as 960.
        const double tolerance = 0.01;

        return Math.Abs(elementWidth - viewport.DisplayedWidth) < tolerance
            && Math.Abs(elementHeight - viewport.DisplayedHeight) < tolerance;
    }

    /// <summary>
    /// Emulates the rounded target size at the device scale factor, with the fit scale as the
    /// override's scale, so the page lays out at the target size and is drawn at the displayed
    /// size.
    /// </summary>
    internal static DeviceMetricsOverride CreateDeviceMetricsOverride(PrompterMirrorViewport viewport)
    {
        return new DeviceMetricsOverride(
            viewport.TargetWidth,
            viewport.TargetHeight,
            viewport.DeviceScaleFactor,
            false,
            viewport.Scale
        );
    }

    internal static string CreateInputScaleScript(PrompterMirrorViewport viewport)
    {
        // Serializing the scale with System.Text.Json writes invariant-culture digits, so 0.5
        // becomes 0.5 in the script even under a comma-decimal locale.
        return string.Format(
            MirrorCommand.InputScale.ToSetCommandString(),
            JsonSerializer.Serialize(viewport.Scale)
        );
    }
}
