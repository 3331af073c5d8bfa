/*
 * Hosts a WebView2 composition controller inside a WinUI Grid. It bridges the app's
 * Microsoft.UI.Composition tree to a Windows.UI.Composition visual through a
 * ContentExternalOutputLink, and the browser renders into that visual. InitializeAsync must run
 * first; UpdateLayout and SendMouseInput do nothing before it creates the controller, or after
 * Dispose. Layout sizes everything in physical pixels, then scales the proxy visual back down so
 * it covers the container's logical size.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Content;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.Web.WebView2.Core;
using Windows.Foundation;
using Windows.UI.Composition;
using WinRT;
using Grid = Microsoft.UI.Xaml.Controls.Grid;
using IO = System.IO;
using System.IO.Abstractions;

namespace Obvoto.Prompter.Views.Content.Prompter;

internal sealed class WebView2CompositionHost : IDisposable
{
    public WebView2CompositionHost(IApplicationConfiguration applicationConfiguration, IFileSystem fileSystem, ILogger logger)
    {
        _applicationConfiguration = applicationConfiguration;
        _fileSystem = fileSystem;
        _logger = logger;
        _disposeLock = new Lock();
    }

    public CoreWebView2Controller? Controller { get; private set; }
    /// <summary>
    /// Becomes true as soon as the composition controller exists, even if the asset folder check
    /// later skips navigation.
    /// </summary>
    public bool IsReady => _compositionController != null && !_isDisposed;

    private void EnsureDispatcherQueue()
    {
        OsDispatcherQueueHelper.EnsureForCurrentThread();
    }

    /// <summary>
    /// The steps run in order: bridge the visuals, commit both compositors, attach the proxy,
    /// create the environment and controller, apply layout, then navigate. If the asset folder is
    /// missing, a warning is logged and the view stays blank and transparent.
    /// </summary>
    public async Task InitializeAsync(Grid container, nint hwnd, double rasterizationScale = 1, PrompterMode initialMode = PrompterMode.Script)
    {
        Microsoft.UI.Composition.Compositor muxCompositor = ElementCompositionPreview.GetElementVisual(container).Compositor;

        _ceol = ContentExternalOutputLink.Create(muxCompositor);
        _ceol.IsAboveContent = true; // allows DWM to draw shadows around app window correctly
        _muxProxyVisual = _ceol.PlacementVisual;

        // Create WUX CompositionTarget from Proxy CEOL's Ref
        EnsureDispatcherQueue();
        // The system CompositionTarget is built from the link's native pointer, so whatever
        // becomes its Root shows through the proxy visual.
        CompositionTarget wuxCompositionTarget = CompositionTarget.FromAbi(_ceol.As<IWinRTObject>().NativeObject.GetRef());
        // A Windows.UI.Composition.Compositor needs a dispatcher queue on the current thread,
        // which is why EnsureDispatcherQueue runs just before this.
        _wuxCompositor = new Windows.UI.Composition.Compositor();
        _wuxVisual = _wuxCompositor.CreateContainerVisual();
        wuxCompositionTarget.Root = _wuxVisual;

        // Need to commit the compositions
        await _wuxCompositor.RequestCommitAsync();
        await muxCompositor.RequestCommitAsync();

        // Add proxyvisual as child visual of CEOL, which renders the
        // WUX visuals.
        ElementCompositionPreview.SetElementChildVisual(container, _muxProxyVisual);

        // Create WebView2 Environment
        var appDataPath = _applicationConfiguration.AppDataDirectory;
        var options = new CoreWebView2EnvironmentOptions();
        var userDataFolder = IO.Path.Combine(appDataPath, "Prompter_WebView2");
        // A null browser folder selects the installed WebView2 runtime; profile data lives under
        // the app data directory.
        _environment = await CoreWebView2Environment.CreateWithOptionsAsync(null, userDataFolder, options);

        // Setup WebView2 Controller
        var windowReference = CoreWebView2ControllerWindowReference.CreateFromWindowHandle((ulong) hwnd);
        _compositionController = await _environment.CreateCoreWebView2CompositionControllerAsync(windowReference);
        // Exposes the composition controller through its base controller type for callers.
        Controller = _compositionController;

        // Configure controller for composition mode
        Controller.DefaultBackgroundColor = Colors.Transparent;
        _compositionController.RootVisualTarget = _wuxVisual;
        // Scale comes only from UpdateLayout, which sets RasterizationScale explicitly.
        Controller.ShouldDetectMonitorScaleChanges = false; // Important for composition mode
        Controller.IsVisible = true;

        // Apply initial layout before the first navigation to avoid a (0,0) bounds race.
        UpdateLayout(
            new Size(container.ActualWidth, container.ActualHeight),
            rasterizationScale,
            "Initialize");

        await _wuxCompositor.RequestCommitAsync();

        if (!_fileSystem.Directory.Exists(GlobalDefinitions.PrompterContentAssetPath))
        {
            _logger.LogWarning("Prompter content asset path does not exist: {Path}", GlobalDefinitions.PrompterContentAssetPath);
            return;
        }

        Controller.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
        Controller.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
        Controller.CoreWebView2.Settings.AreDevToolsEnabled = false;

        // Maps the virtual host name to the local asset folder so pages load over https without a
        // web server.
        Controller.CoreWebView2.SetVirtualHostNameToFolderMapping(
            GlobalDefinitions.PrompterContentVirtualHostname,
            GlobalDefinitions.PrompterContentAssetPath,
            CoreWebView2HostResourceAccessKind.Allow);
        Controller.CoreWebView2.Navigate($"https://{GlobalDefinitions.PrompterContentVirtualHostname}/{"index.html"}#{initialMode.ToString().ToLower()}");
    }

    public void UpdateLayout(Windows.Foundation.Size logicalSize, double rasterizationScale, string reason)
    {
        // Also covers calls made during InitializeAsync before the controller exists, and any call
        // after disposal.
        if (_compositionController == null || _wuxVisual == null || _muxProxyVisual == null || _isDisposed)
        {
            return;
        }

        var metrics = CalculateLayoutMetrics(logicalSize, rasterizationScale);

        _compositionController.RasterizationScale = metrics.RasterizationScale;
        // Controller bounds and both visuals take the same physical size so the browser surface
        // fills the bridged visual exactly.
        _compositionController.Bounds = new Rect(0, 0, metrics.PhysicalWidth, metrics.PhysicalHeight);
        _wuxVisual.Size = new System.Numerics.Vector2(metrics.PhysicalWidth, metrics.PhysicalHeight);
        _muxProxyVisual.Size = new System.Numerics.Vector2(metrics.PhysicalWidth, metrics.PhysicalHeight);
        // For a logical size of 800x600 at scale 1.5, physical is 1200x900 and the inverse scale
        // is about 0.667, so the proxy again occupies 800x600 logical units.
        _muxProxyVisual.Scale = new System.Numerics.Vector3(metrics.InverseScale, metrics.InverseScale, 1);

        _logger.LogDebug(
            "WebView2 layout ({Reason}): logical=({LogicalWidth}x{LogicalHeight}) physical=({PhysicalWidth}x{PhysicalHeight}) scale={Scale}",
            reason,
            logicalSize.Width,
            logicalSize.Height,
            metrics.PhysicalWidth,
            metrics.PhysicalHeight,
            metrics.RasterizationScale);
    }

    /// <summary>
    /// A non-positive scale falls back to 1, and each dimension is at least 1 before being rounded
    /// up. For example, width 100.5 at scale 1.25 gives 125.625, which becomes 126; width 0 at
    /// scale 2 gives 2.
    /// </summary>
    internal static LayoutMetrics CalculateLayoutMetrics(Windows.Foundation.Size logicalSize, double rasterizationScale)
    {
        var scale = rasterizationScale > 0 ? rasterizationScale : 1;
        var physicalWidth = (float) Math.Ceiling(Math.Max(1, logicalSize.Width) * scale);
        var physicalHeight = (float) Math.Ceiling(Math.Max(1, logicalSize.Height) * scale);
        return new LayoutMetrics(scale, physicalWidth, physicalHeight, (float) (1 / scale));
    }

    internal readonly record struct LayoutMetrics(double RasterizationScale, float PhysicalWidth, float PhysicalHeight, float InverseScale);

    /// <summary>
    /// Event data is passed through unchanged, and calls before initialization or after disposal
    /// are dropped.
    /// </summary>
    public void SendMouseInput(CoreWebView2MouseEventKind kind, CoreWebView2MouseEventVirtualKeys keys, uint mouseData, Point pixelPoint)
    {
        if (_isDisposed)
        {
            return;
        }

        _compositionController?.SendMouseInput(kind, keys, mouseData, pixelPoint);
    }

    /// <summary>
    /// The lock guards only the flag, so the first caller tears down and later callers return at
    /// once. Exceptions from Close are swallowed so the visuals, compositor and link are still
    /// released. The controller closes before its target visual and compositor are disposed.
    /// </summary>
    public void Dispose()
    {
        using (_disposeLock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;
        }

        try
        {
            Controller?.Close();
        }
        catch
        {
        }

        _compositionController = null;
        Controller = null;

        _wuxVisual?.Dispose();
        _wuxVisual = null;

        _wuxCompositor?.Dispose();
        _wuxCompositor = null;

        // _muxProxyVisual is owned by ContentExternalOutputLink (_ceol).
        // Disposing the CEOL handles it.
        _ceol?.Dispose();
        _ceol = null;
    }

    // Vars
    private readonly IApplicationConfiguration _applicationConfiguration;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger _logger;
    /// <summary>
    /// Owns the proxy visual, so disposing it also releases _muxProxyVisual.
    /// </summary>
    private ContentExternalOutputLink? _ceol;
    private CoreWebView2CompositionController? _compositionController;
    private CoreWebView2Environment? _environment;

    private Microsoft.UI.Composition.Visual? _muxProxyVisual;
    /// <summary>
    /// Created by this class for the bridged tree and disposed in Dispose.
    /// </summary>
    private Compositor? _wuxCompositor;
    private ContainerVisual? _wuxVisual;
    private bool _isDisposed;
    private readonly Lock _disposeLock;
}
