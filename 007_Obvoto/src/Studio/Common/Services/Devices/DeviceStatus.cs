namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Overall operational state of a control surface (driver / firmware).
/// The individual properties themselves carry their own readiness —
/// a property is included in
/// <see cref="IDeviceControlSurface.Categories"/> only when it is
/// both supported by the device and currently readable/usable.
/// </summary>
public enum DeviceStatus
{
  /// <summary>
  /// Only Ready means the surface reports its capabilities; while Initializing, Categories is
  /// empty.
  /// </summary>
  Ready,
  Initializing,
  PermissionRequired,
  SetupRequired,
  Error,
}
