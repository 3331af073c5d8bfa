namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Primary device classification. Mirrors the grouping used by
/// <see cref="IDeviceSource"/> implementations.
/// </summary>
public enum DeviceCategory
{
  /// <summary>
  /// Sources list the categories they cover; a registry filter on one of these returns only devices
  /// in that category.
  /// </summary>
  Capture,
  Audio,
  Prompter,
  Camera,
}
