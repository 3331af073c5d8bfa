namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Canonical category identifiers. Categories not listed here may
/// still be added by individual devices — these are just the
/// well-known ones.
/// </summary>
public static class DeviceCategoryIds
{
  // Camera-only
  public const string Framing     = "framing";
  /// <summary>
  /// These values are wire ids; changing one breaks any client or device that groups by the old
  /// string.
  /// </summary>
  public const string Exposure    = "exposure";
  public const string Focus       = "focus";
  public const string Color       = "color";
  public const string Picture     = "picture";
  public const string Detail      = "detail";
  public const string AntiFlicker = "antiFlicker";
  public const string Format      = "format";
  public const string Recording   = "recording";
  public const string Preview     = "preview";

  // Capture-only
  public const string Signal       = "signal";
  /// <summary>
  /// Capture cards use "contentMode" as a category id, while PrompterPropertyIds uses the same
  /// string as a property id.
  /// </summary>
  public const string ContentMode  = "contentMode";

  // Prompter-only
  public const string Scripts   = "scripts";
  /// <summary>
  /// Prompters may also report categories not listed here, so consumers must accept unknown ids.
  /// </summary>
  public const string Scrolling = "scrolling";
  public const string Overlays  = "overlays";

  // Shared
  public const string Channels = "channels";

  /// <summary>
  /// Device identity / unique identifiers (serial numbers, etc.).
  /// Rendered first in the settings panel because it is
  /// fundamental device information, not a configurable control.
  /// </summary>
  public const string DeviceInfo = "deviceInfo";
}
