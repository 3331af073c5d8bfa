using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

/// <summary>
/// Coordinator implementation for EGAVDS device access control.
/// Ensures only one VideoDeviceViewModel at a time has access to EGAVDS APIs to prevent conflicts.
/// </summary>
internal sealed class EgavdsDeviceCoordinator(ILogger<EgavdsDeviceCoordinator> log) : IEgavdsDeviceCoordinator, IDisposable
{
    /// <summary>
    /// Count of one makes acquisition strictly one caller at a time; ReleaseAccess does not take
    /// it.
    /// </summary>
    private readonly SemaphoreSlim _accessLock = new(1, 1);
    
    private VideoDeviceViewModel? _currentDevice;
    private bool _disposed;

    /// <summary>
    /// Disposes the coordinator and releases the semaphore.
    /// </summary>
    public void Dispose()
    {
        if (!_disposed)
        {
            _accessLock.Dispose();
            _disposed = true;
        }
    }

    /// <inheritdoc />
    public VideoDeviceViewModel? CurrentDevice => _currentDevice;

    /// <inheritdoc />
    public bool HasAccess(VideoDeviceViewModel videoDevice) => ReferenceEquals(_currentDevice, videoDevice);

    /// <summary>
    /// An <see cref="IAsyncDisposable"/> that releases EGAVDS access when disposed.
    /// Releases the coordinator's current device (not the device disposal, that's handled separately).
    /// </summary>
    private sealed class EgavdsAccessHandle : IAsyncDisposable
    {
        private readonly EgavdsDeviceCoordinator _coordinator;
        private readonly VideoDeviceViewModel _device;
        private readonly bool _isNoOp;
        private bool _disposed;

        public EgavdsAccessHandle(EgavdsDeviceCoordinator coordinator, VideoDeviceViewModel device, bool isNoOp)
        {
            _coordinator = coordinator;
            _device = device;
            _isNoOp = isNoOp;
        }

        public ValueTask DisposeAsync()
        {
            // Disposing twice releases once; no-op handles never release.
            if (_disposed || _isNoOp)
                return ValueTask.CompletedTask;
            _disposed = true;
            _coordinator.ReleaseAccess(_device);
            return ValueTask.CompletedTask;
        }
    }

    /// <inheritdoc />
    /// <remarks>Not thread-safe without external synchronization</remarks>
    public void ReleaseAccess(VideoDeviceViewModel videoDevice)
    {
        // A stale handle from a device already replaced must not clear the access of the device
        // that took over, so only the current holder can release.
        if (ReferenceEquals(_currentDevice, videoDevice))
        {
            // Note: Device disposal is handled by VideoDeviceViewModel itself
            log.LogInformation("EGAVDS: Released access for device {Device}", videoDevice.Name);
            _currentDevice = null;
        }
    }

    /// <inheritdoc />
    public async Task<IAsyncDisposable> AcquireEgavdsAccessAsync(VideoDeviceViewModel videoDevice, CancellationToken cancellationToken = default)
    {
        // Waiting can throw OperationCanceledException before the lock is taken, so the finally
        // block never releases a lock it does not hold.
        await _accessLock.WaitAsync(cancellationToken);
        try
        {
            // If this device already has access, return a handle that releases nothing
            if (ReferenceEquals(_currentDevice, videoDevice))
            {
                // The holder is already current, so disposing this nested handle must not revoke
                // the access an outer handle still relies on.
                return new EgavdsAccessHandle(this, videoDevice, isNoOp: true);
            }

            // Release previous device's access
            if (_currentDevice is not null)
            {
                log.LogInformation("EGAVDS: Releasing device {OldDevice} to acquire {NewDevice}",
                    _currentDevice.Name, videoDevice.Name);

                // The previous device is uninitialized while the lock is held, so a new device
                // never touches the native library before the old one lets go. If this throws, the
                // previous device keeps access and the new one is not granted.
                await _currentDevice.UninitializeAsync();
            }

            // Grant access to new device
            _currentDevice = videoDevice;
            log.LogInformation("EGAVDS: Acquired access for device {Device}", videoDevice.Name);

            return new EgavdsAccessHandle(this, videoDevice, isNoOp: false);
        }
        finally
        {
            _accessLock.Release();
        }
    }
}
