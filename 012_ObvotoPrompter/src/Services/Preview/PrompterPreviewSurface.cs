/*
 * Exposes one prompter window's preview panel as a surface that a preview pipeline acquires,
 * paints on and releases. Acquiring shows the preview layer over the window content and releasing
 * hides it again. Window, content size and invalidation events from the window controller are
 * turned into availability and metrics events for the consumer. Dispose releases the surface,
 * unsubscribes from the controller and announces the surface as gone.
 */
using Microsoft.UI.Xaml.Controls;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Preview;

/// <summary>
/// The preview surface of one connected Prompter: the SwapChainPanel behind its prompter window's
/// content, on which the camera preview is painted. It is available while the window exists, and
/// shows the preview layer for as long as the surface is acquired.
/// </summary>
internal sealed class PrompterPreviewSurface : IPrompterPreviewSurface, IDisposable
{
    private readonly BasePrompterViewModel _viewModel;
    private readonly PrompterWindowController _windowController;
    private readonly ILogger<PrompterPreviewSurface> _logger;
    private bool _isAcquired;
    /// <summary>
    /// Last availability reported to listeners, so AvailabilityChanged fires only when the value
    /// actually flips.
    /// </summary>
    private bool _wasAvailable;
    private bool _isDisposed;

    public PrompterPreviewSurface(BasePrompterViewModel viewModel, ILogger<PrompterPreviewSurface> logger)
    {
        _viewModel = viewModel;
        _windowController = viewModel.WindowController;
        _logger = logger;
        // Taken before subscribing, so the first WindowChanged is compared with the state at
        // construction.
        _wasAvailable = IsAvailable;
        _windowController.WindowChanged += OnWindowChanged;
        _windowController.ContentSizeChanged += OnContentSizeChanged;
        _windowController.PreviewSurfaceInvalidated += OnPreviewSurfaceInvalidated;
    }

    public string Id => _viewModel.SerialNumber;

    public string Name => _viewModel.Name;

    /// <summary>
    /// Disposal makes the surface unavailable even while the window's panel still exists.
    /// </summary>
    public bool IsAvailable => !_isDisposed && _windowController.PreviewPanel is not null;

    public event EventHandler? SurfaceInvalidated;

    public event EventHandler? AvailabilityChanged;

    public event EventHandler? SurfaceMetricsChanged;

    /// <summary>
    /// Fails with ObjectDisposedException after Dispose and with InvalidOperationException when the
    /// window has no panel; the prompter content stays visible under the preview layer.
    /// </summary>
    public SwapChainPanel AcquireSurface()
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        var panel = _windowController.PreviewPanel
            ?? throw new InvalidOperationException($"Prompter {Id} has no window to preview on.");
        _isAcquired = true;
        _windowController.ShowPreviewLayer(true, hideContent: false);
        return panel;
    }

    /// <summary>
    /// A release without a matching acquire, or a second release, returns early and leaves the
    /// preview layer alone.
    /// </summary>
    public void ReleaseSurface()
    {
        if (!_isAcquired)
        {
            return;
        }
        _isAcquired = false;
        _windowController.ShowPreviewLayer(false, hideContent: false);
    }

    public void NotifySwapChainAttached() => _logger.LogDebug("Preview swap chain attached to prompter {Id}", Id);

    /// <summary>
    /// Metrics are announced on every call, even when the size has not changed.
    /// </summary>
    public void SetVideoSize(uint width, uint height)
    {
        _windowController.SetPreviewVideoSize(width, height);
        SurfaceMetricsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// A window change always raises SurfaceMetricsChanged, but AvailabilityChanged only when the
    /// panel appeared or disappeared since the last report.
    /// </summary>
    private void OnWindowChanged(object? sender, EventArgs e)
    {
        var isAvailable = IsAvailable;
        if (isAvailable != _wasAvailable)
        {
            _wasAvailable = isAvailable;
            AvailabilityChanged?.Invoke(this, EventArgs.Empty);
        }
        SurfaceMetricsChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnContentSizeChanged(object? sender, EventArgs e) => SurfaceMetricsChanged?.Invoke(this, EventArgs.Empty);

    private void OnPreviewSurfaceInvalidated(object? sender, EventArgs e) => SurfaceInvalidated?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Release comes first so the preview layer is hidden while the handlers are still attached; a
    /// second Dispose returns at once, and listeners then see IsAvailable as false.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }
        ReleaseSurface();
        _isDisposed = true;
        _windowController.WindowChanged -= OnWindowChanged;
        _windowController.ContentSizeChanged -= OnContentSizeChanged;
        _windowController.PreviewSurfaceInvalidated -= OnPreviewSurfaceInvalidated;
        // Consumers holding this surface learn that it is gone.
        AvailabilityChanged?.Invoke(this, EventArgs.Empty);
    }
}
