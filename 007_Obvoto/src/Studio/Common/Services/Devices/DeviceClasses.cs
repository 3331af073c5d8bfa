namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Well-known device class identifiers published by providers. New classes can
/// be added freely — this namespace only centralises the canonical set so
/// callers can avoid stringly-typed literals.
/// </summary>
public static class DeviceClasses
{
  /// <summary>
  /// Surfaces and providers report one of these, and registries use it as the outer lookup key, so
  /// changing a value splits devices across keys.
  /// </summary>
  public const string Prompter = "prompter";
  public const string Capture  = "capture";
  public const string Camera   = "camera";
}
