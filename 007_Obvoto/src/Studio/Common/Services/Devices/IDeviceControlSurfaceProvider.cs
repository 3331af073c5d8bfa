namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Enumerates the <see cref="IDeviceControlSurface"/> instances owned by a
/// device source. <see cref="DeviceClass"/> determines where
/// the surfaces appear in the device tree.
/// </summary>
public interface IDeviceControlSurfaceProvider
{
  /// <summary>
  /// The <see cref="DeviceClasses"/> value that all surfaces from this provider
  /// belong to. Constant for the lifetime of the provider instance.
  /// </summary>
  string DeviceClass { get; }

  /// <summary>Snapshot of all surfaces this provider currently owns.</summary>
  IReadOnlyList<IDeviceControlSurface> GetSurfaces();

  /// <summary>
  /// Raised when the provider's surface set changes — either a surface is
  /// added or an existing one transitions to permanently removed (see
  /// <see cref="SurfacePermanentlyRemoved"/>). Temporary disconnects are
  /// silent: callers that need to detect them subscribe to
  /// <see cref="IDeviceControlSurface.StatusChanged"/> on individual
  /// surfaces and listen for the <see cref="DeviceStatus.Error"/>
  /// transition. Handlers should marshal to the UI thread if they
  /// update observable state.
  /// </summary>
  event EventHandler? SurfacesChanged;

  /// <summary>
  /// Raised when a device is treated as permanently gone. Listeners should
  /// evict any cached state for the device (e.g. cross-surface attachments).
  /// </summary>
  event EventHandler<DeviceRemovedEventArgs>? SurfacePermanentlyRemoved;
}
