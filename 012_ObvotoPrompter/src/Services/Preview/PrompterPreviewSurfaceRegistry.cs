using Obvoto.Prompter.Services.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Preview;

/// <summary>
/// Keeps one <see cref="PrompterPreviewSurface"/> per preview-capable connected Prompter and republishes the set whenever the
/// device registry changes. The devices — not the surfaces — are the source of truth; a surface is built lazily, the first time a
/// device shows up in a snapshot.
/// </summary>
/// <remarks>
/// <para>
/// A Prompter that disconnects has its surface disposed at once and left out of the new snapshot. The viewfinder notices the
/// surface is gone and moves to another Prompter; when the Prompter returns, the next snapshot builds a fresh surface and the
/// viewfinder connects again on its own. There is nothing of the surface for the viewfinder to keep: it is torn down and rebuilt
/// on every reconnect.
/// </para>
/// </remarks>
internal sealed class PrompterPreviewSurfaceRegistry : IPrompterPreviewSurfaceRegistry
{
    /// <summary>
    /// Keyed by the device view model itself, so a reconnect that yields a new view model instance
    /// gets a new surface even for the same Prompter.
    /// </summary>
    private readonly Dictionary<BasePrompterViewModel, PrompterPreviewSurface> _surfaces = new();
    private readonly IPrompterDeviceRegistry _deviceRegistry;
    private readonly ILoggerFactory _loggerFactory;

    /// <summary>
    /// Replaced wholesale on every rebuild, never mutated, so a consumer holding an old list keeps
    /// a consistent set.
    /// </summary>
    private IReadOnlyList<IPrompterPreviewSurface> _snapshot = [];
    private bool _isDisposed;

    public PrompterPreviewSurfaceRegistry(IPrompterDeviceRegistry deviceRegistry, ILoggerFactory loggerFactory) {
        _deviceRegistry = deviceRegistry;
        _loggerFactory = loggerFactory;

        _deviceRegistry.DevicesChanged += OnDevicesChanged;
        // Builds the first snapshot from whatever is already listed, since no change event will
        // announce those devices.
        Rebuild();
    }

    /// <inheritdoc />
    public IReadOnlyList<IPrompterPreviewSurface> Surfaces => _snapshot;

    /// <inheritdoc />
    public event EventHandler? SurfacesChanged;

    private void OnDevicesChanged(object? sender, EventArgs e) {
        Rebuild();
    }

    private void Rebuild() {
        if (_isDisposed) {
            return;
        }

        // Materialised once so the removal pass, the creation pass and the snapshot all see the
        // same device set and order.
        var devices = _deviceRegistry.Devices.Where(vm => vm.SupportsCameraPreview).ToList();

        // Tear down surfaces whose Prompter is gone, so `IsConnected` flips to false the moment the device drops rather than whenever a
        // later snapshot happens to be built.
        foreach (var vm in _surfaces.Keys.Where(vm => !devices.Contains(vm)).ToList()) {
            // The keys are copied with ToList above so entries can be removed while iterating.
            _surfaces[vm].Dispose();
            _surfaces.Remove(vm);
        }

        foreach (var vm in devices.Where(vm => !_surfaces.ContainsKey(vm))) {
            _surfaces[vm] = new PrompterPreviewSurface(vm, _loggerFactory.CreateLogger<PrompterPreviewSurface>());
        }

        // Snapshot order follows the registry's device order, not the order surfaces were created.
        _snapshot = devices.Select(vm => (IPrompterPreviewSurface)_surfaces[vm]).ToList();
        // Raised on every rebuild, even when the set is unchanged.
        SurfacesChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose() {
        if (_isDisposed) {
            return;
        }

        // Set first so a rebuild arriving during disposal returns early instead of creating
        // surfaces that would never be disposed.
        _isDisposed = true;
        _deviceRegistry.DevicesChanged -= OnDevicesChanged;

        foreach (var surface in _surfaces.Values) {
            surface.Dispose();
        }

        _surfaces.Clear();
        _snapshot = [];
    }
}
