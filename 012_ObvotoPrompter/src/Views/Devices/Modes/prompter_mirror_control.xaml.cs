using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;

namespace Obvoto.Prompter.Views.Devices.Modes;

public sealed partial class PrompterMirrorControl : UserControl, Controller.IPrompterHost
{
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(PrompterMirrorViewModel), typeof(PrompterMirrorControl),
            new PropertyMetadata(null, OnViewModelChanged));

    private readonly IApplicationConfiguration _applicationConfiguration =
        ApplicationBase.Current.Services.GetRequiredService<IApplicationConfiguration>();

    private readonly ILogger<PrompterMirrorControl> _logger =
        ApplicationBase.Current.Services.GetRequiredService<ILogger<PrompterMirrorControl>>();

    private System.IDisposable? _preferredColorSchemeSynchronization;
    private bool _isMirrorInitialized;
    private PrompterMirrorViewport? _appliedMetrics;
    private XamlRoot? _observedXamlRoot;
    private bool _isDocumentLoaded;
    private readonly CoalescingAsyncRunner _viewportScalingRunner;

    public event EventHandler<JsonElement>? WebViewMessageReceived;

    /// <summary>
    /// IsReady turns true once the core exists, which can be before the mirror page has finished
    /// loading.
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
        _viewportScalingRunner = new CoalescingAsyncRunner(ApplyViewportScalingAsync);
    }

    private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PrompterMirrorControl control)
        {
            return;
        }

        // Subscribe only runs while the control is loaded, so Unsubscribe is limited to that case
        // too. The viewport event is attached whenever a view model is set, so it is always
        // detached.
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
                // A new view model may report the same metrics as the old one. Invalidating still
                // forces its viewport to be applied.
                control.InvalidateViewportEmulation();
                newViewModel.Subscribe(control);
                control.EnsureMirrorInitialized();
                control.ScheduleViewportScaling();
            }
        }
    }

    /// <summary>
    /// The view model may raise this event off the UI thread. Layout and WebView2 calls must run on
    /// the dispatcher.
    /// </summary>
    private void OnTargetViewPortChanged(object? sender, EventArgs e)
    {
        if (DispatcherQueue.HasThreadAccess)
        {
            ApplyViewportScaling();
        }
        else
        {
            DispatcherQueue.TryEnqueue(ApplyViewportScaling);
        }
    }

    private void MirrorViewLoaded(object? sender, RoutedEventArgs e)
    {
        _logger.LogDebug("PrompterMirrorControl loaded (HasViewModel={HasViewModel}, IsReady={IsReady}, IsMirrorInitialized={IsMirrorInitialized})",
            ViewModel != null, IsReady, _isMirrorInitialized);

        if (ViewModel == null)
        {
            return;
        }

        // Using ??= keeps a repeated Loaded from stacking a second theme synchronization. It is
        // disposed and cleared on unload.
        _preferredColorSchemeSynchronization ??= MirrorWebView2.SynchronizeWithActualTheme();
        ObserveXamlRoot();
        InvalidateViewportEmulation();
        ViewModel.Subscribe(this);
        EnsureMirrorInitialized();
        ScheduleViewportScaling();
    }

    private void ObserveXamlRoot()
    {
        // This guards against attaching OnXamlRootChanged twice to the same root. A different root
        // is swapped in and the old one is detached.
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
    /// XamlRoot.Changed also fires when RasterizationScale changes, which feeds the device scale
    /// factor of the emulation.
    /// </summary>
    private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
    {
        ApplyViewportScaling();
    }

    private void MirrorViewUnloaded(object? sender, RoutedEventArgs e)
    {
        _logger.LogDebug("PrompterMirrorControl unloaded");

        _preferredColorSchemeSynchronization?.Dispose();
        _preferredColorSchemeSynchronization = null;
        // Clearing the applied metrics on unload makes the next load send the override again.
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
        // WebMessageAsJson is always JSON-encoded, so a posted plain string arrives as a JSON
        // string element.
        WebViewMessageReceived?.Invoke(this, JsonElement.Parse(args.WebMessageAsJson));
    }

    public async Task<string> ExecuteScriptAsync(string javascript)
    {
        return await MirrorWebView2.ExecuteScriptAsync(javascript);
    }

    private void EnsureMirrorInitialized()
    {
        if (_isMirrorInitialized)
        {
            return;
        }

        // The flag is set before the async setup starts, so repeated Loaded or ViewModel changes
        // never create a second environment; a failed creation resets it.
        _isMirrorInitialized = true;
        _logger.LogDebug("Initializing mirror WebView2 host");
        MirrorWebView2CoreWebView2Initialized();
    }

    private async void MirrorWebView2CoreWebView2Initialized()
    {
        string userDataFolder = Path.Combine(_applicationConfiguration.AppDataDirectory, "Prompter_WebView2");
        try
        {
            CoreWebView2Environment environment = await CoreWebView2Environment.CreateWithOptionsAsync(null, userDataFolder,
                new CoreWebView2EnvironmentOptions());
            await MirrorWebView2.EnsureCoreWebView2Async(environment);
        }
        catch (Exception exception)
        {
            _isMirrorInitialized = false;
            _logger.LogWarning(exception, "Failed to initialize mirror WebView2 host");
            return;
        }
        _logger.LogDebug("Mirror WebView2 core initialized");

        MirrorWebView2.CoreWebView2.NavigationCompleted += OnMirrorNavigationCompleted;
        MirrorWebView2.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
        MirrorWebView2.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
        MirrorWebView2.CoreWebView2.Settings.AreDevToolsEnabled = false;
        MirrorWebView2.Restrict(new WebView2RestrictSettings { OnlyAllowFirstNavigation = true });
        PartnerIdentification.IdentifyStudio(MirrorWebView2.CoreWebView2, PartnerIdentification.AppVersion(_applicationConfiguration));

        // The virtual host must be mapped before the Navigate below, so that the https URL is
        // served from the local prompter asset folder.
        MirrorWebView2.CoreWebView2.SetVirtualHostNameToFolderMapping("mirror..",
            GlobalDefinitions.PrompterContentAssetPath, CoreWebView2HostResourceAccessKind.Allow);
        MirrorWebView2.CoreWebView2.Navigate("https://mirror../index.html?mirror");

        // Earlier scaling passes could only size the element because no core existed yet. This
        // pass is the first one that can apply emulation.
        ApplyViewportScaling();
    }

    private void OnMirrorNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        _logger.LogDebug("Mirror navigation completed (Success={Success}, HttpStatusCode={HttpStatusCode})", e.IsSuccess, e.HttpStatusCode);
        _isDocumentLoaded = e.IsSuccess;
        // A finished navigation means a new document. Invalidating makes the next pass send the
        // override and the input scale script to that document.
        InvalidateViewportEmulation();
        ApplyViewportScaling();
    }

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
        // The pass is queued rather than run inline, so it runs after the current Loaded or
        // property-change handler returns.
        DispatcherQueue.TryEnqueue(ApplyViewportScaling);
    }

    private async void ApplyViewportScaling()
    {
        // Every trigger (size, root, view model, navigation) funnels through this one runner.
        await _viewportScalingRunner.RunAsync();
    }

    private async Task ApplyViewportScalingAsync()
    {
        if (ViewModel == null)
        {
            return;
        }

        if (ViewModel.TargetViewPortWidth <= 0 || ViewModel.TargetViewPortHeight <= 0 || Container == null)
        {
            return;
        }

        double containerWidth = Container.ActualWidth;
        double containerHeight = Container.ActualHeight;
        if (containerWidth <= 0 || containerHeight <= 0)
        {
            return;
        }

        // Falls back to 1.0 when the control has no XamlRoot.
        double rasterizationScale = XamlRoot?.RasterizationScale ?? 1.0;
        PrompterMirrorViewport? metrics = PrompterMirrorLayout.Calculate(
            ViewModel.TargetViewPortWidth, ViewModel.TargetViewPortHeight,
            containerWidth, containerHeight, rasterizationScale);
        if (metrics == null)
        {
            return;
        }

        // The page is re-emulated only when the metrics differ from the last ones applied.
        // Clearing _appliedMetrics through InvalidateViewportEmulation forces the next pass to
        // send the override and the input scale again.
        bool isNewOverride = _appliedMetrics != metrics;
        if (isNewOverride)
        {
            await ApplyViewportEmulationAsync(metrics);
        }

        // The resize nudge is needed only when a fresh override was just sent to a loaded
        // document. Otherwise setting the size normally is enough.
        ApplyLetterboxLayout(metrics, containerWidth, containerHeight, forceResize: isNewOverride && _isDocumentLoaded);
    }

    private void ApplyLetterboxLayout(PrompterMirrorViewport metrics, double containerWidth, double containerHeight, bool forceResize)
    {
        if (forceResize && PrompterMirrorLayout.IsAtDisplayedSize(metrics, MirrorWebView2.Width, MirrorWebView2.Height))
        {
            // The element already sits at the target size, so no resize layout pass runs and the new
            // override would go unused until the next resize. Nudge the size so a resize pass picks
            // it up, then settle on the target.
            _logger.LogDebug("Mirror element already at ({DisplayedWidth}x{DisplayedHeight}); nudging the size so the emulation fit is recomputed",
                metrics.DisplayedWidth, metrics.DisplayedHeight);
            // This one-pixel shrink must be laid out on its own. Without the UpdateLayout below
            // it, both size changes would merge into a single pass with no net change, and the new
            // override would not be picked up.
            SetLetterboxLayout(metrics.DisplayedWidth - 1.0, metrics.DisplayedHeight - 1.0, containerWidth, containerHeight);
            MirrorWebView2.UpdateLayout();
            SetLetterboxLayout(metrics.DisplayedWidth, metrics.DisplayedHeight, containerWidth, containerHeight);
            MirrorWebView2.UpdateLayout();
            return;
        }

        SetLetterboxLayout(metrics.DisplayedWidth, metrics.DisplayedHeight, containerWidth, containerHeight);
    }

    private void SetLetterboxLayout(double width, double height, double containerWidth, double containerHeight)
    {
        MirrorWebView2.Width = width;
        MirrorWebView2.Height = height;
        // These margins centre the element inside the container. For example, a 1000x600 container
        // showing 1000x562.5 gives margins of 0 on the left and 18.75 on top.
        MirrorWebView2.Margin = new Thickness((containerWidth - width) / 2.0, (containerHeight - height) / 2.0, 0, 0);
    }

    private async Task ApplyViewportEmulationAsync(PrompterMirrorViewport metrics)
    {
        CoreWebView2? coreWebView2 = MirrorWebView2.CoreWebView2;
        // The core is null until initialization finishes. Returning here leaves _appliedMetrics
        // unset, so the first pass after initialization still sends the override.
        if (coreWebView2 == null)
        {
            return;
        }

        // This is recorded before the awaits and reset to null if either call fails, so a failed
        // attempt is retried on the next scaling pass instead of counting as applied.
        _appliedMetrics = metrics;
        try
        {
            DeviceMetricsOverride deviceMetrics = PrompterMirrorLayout.CreateDeviceMetricsOverride(metrics);
            string deviceMetricsOverride = JsonSerializer.Serialize(deviceMetrics, DeviceMetricsOverrideContext.Default.DeviceMetricsOverride);
            _logger.LogTrace("Applying mirror device metrics override: css=({Width}x{Height})@{DeviceScaleFactor}, scale={Scale}, displayed=({DisplayedWidth}x{DisplayedHeight})",
                deviceMetrics.Width, deviceMetrics.Height, deviceMetrics.DeviceScaleFactor, deviceMetrics.Scale,
                metrics.DisplayedWidth, metrics.DisplayedHeight);
            await coreWebView2.CallDevToolsProtocolMethodAsync("Emulation.setDeviceMetricsOverride", deviceMetricsOverride);
            await coreWebView2.ExecuteScriptAsync(PrompterMirrorLayout.CreateInputScaleScript(metrics));
        }
        catch (Exception ex)
        {
            _appliedMetrics = null;
            _logger.LogWarning(ex, "Failed to apply mirror viewport emulation at scale {Scale}", metrics.Scale);
        }
    }
}

/// <summary>
/// Pure sizing logic for the mirror: how to emulate the configured device viewport and letterbox
/// it into the mirror element. Kept free of WebView and XamlRoot types so it stays independent and
/// unit testable.
/// </summary>
internal static class PrompterMirrorLayout
{
    /// <summary>
    /// Work out how to emulate the configured device viewport (CSS pixels) and present it scaled to
    /// fit the available client area.
    /// <para>
    /// The device viewport is emulated as an override rather than measured from the mirror element,
    /// so the mirror reports the configured CSS-pixel width/height (e.g. 1920x1080) instead of the
    /// element's laid-out pixels scaled by the display's effective zoom. The displayed element is
    /// then sized to show that whole viewport at once.
    /// </para>
    /// <para>
    /// Emulating the viewport lets the mirror WebView render at the device resolution while the
    /// element is only shrunk visually, so the teleprompter content stays identical to the device
    /// apart from a uniform scale. A scale factor is applied so the rendered resolution stays high
    /// after the downscale.
    /// </para>
    /// </summary>
    internal static PrompterMirrorViewport? Calculate(double targetViewportWidth, double targetViewportHeight,
        double containerWidth, double containerHeight, double deviceScaleFactor)
    {
        if (targetViewportWidth <= 0 || targetViewportHeight <= 0 || containerWidth <= 0 || containerHeight <= 0 || deviceScaleFactor <= 0)
        {
            return null;
        }

        // The target is rounded to whole CSS pixels and clamped to at least 1. For example, 0.4
        // rounds to 0 and becomes 1, so the division below never uses zero.
        int targetWidth = Math.Max(1, (int)Math.Round(targetViewportWidth));
        int targetHeight = Math.Max(1, (int)Math.Round(targetViewportHeight));

        // Largest uniform scale at which the whole target viewport fits into the host, so the mirror
        // shows the complete teleprompter content letterboxed (no cropping) inside the host.
        double scale = Math.Min(containerWidth / targetWidth, containerHeight / targetHeight);
        if (scale <= 0)
        {
            return null;
        }

        // For a 1920x1080 target in a 960x720 container, the scale is min(0.5, 0.667) = 0.5. That
        // displays 960x540 with a 90-pixel letterbox above and below.
        return new PrompterMirrorViewport(targetWidth, targetHeight, deviceScaleFactor, scale,
            targetWidth * scale, targetHeight * scale);
    }

    /// <summary>
    /// Whether the host element already has the target size, meaning a layout change alone will not
    /// reapply the device metrics override.
    /// </summary>
    internal static bool IsAtDisplayedSize(PrompterMirrorViewport viewport, double elementWidth, double elementHeight)
    {
        // The 0.01 tolerance absorbs floating-point error from the scale multiplication.
        return Math.Abs(elementWidth - viewport.DisplayedWidth) < 0.01
            && Math.Abs(elementHeight - viewport.DisplayedHeight) < 0.01;
    }

    /// <summary>
    /// Emulate the configured viewport as the content-box device size, with the display density for
    /// crisp pixels on high-DPI renderers, and rely on the scale to visually shrink it. Size and scale
    /// are set in one call so the page only observes the final geometry.
    /// </summary>
    internal static DeviceMetricsOverride CreateDeviceMetricsOverride(PrompterMirrorViewport viewport)
    {
        return new DeviceMetricsOverride(viewport.TargetWidth, viewport.TargetHeight, viewport.DeviceScaleFactor, false, viewport.Scale);
    }

    /// <summary>
    /// Build the script that tells the page the scale applied to the mirror, so page JavaScript can
    /// keep letterboxed input aligned.
    /// </summary>
    internal static string CreateInputScaleScript(PrompterMirrorViewport viewport)
    {
        return string.Format(
            MirrorCommand.InputScale.ToSetCommandString(),
            JsonSerializer.Serialize(viewport.Scale, PrompterRenderingJsonContext.Default.Double));
    }
}
