/*
 * Defines string constants naming webcam properties, so code that reads or writes a camera
 * property by id shares one spelling instead of repeating literals. Each value is a camelCase
 * string compared as-is, so changing a value changes the id every caller sends and matches.
 */
namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Well-known property identifiers for webcam adapters.
/// Host-agnostic so the Common assembly can use the same ids as the Studio camera adapter.
/// </summary>
public static class CameraPropertyIds
{
  /// <summary>
  /// Brightness and Contrast use the same strings as PrompterPropertyIds.Brightness and
  /// PrompterPropertyIds.Contrast, so the id alone does not say which device class a property
  /// belongs to.
  /// </summary>
  public const string Brightness         = "brightness";
  public const string Contrast           = "contrast";
  public const string Saturation         = "saturation";
  public const string Sharpness          = "sharpness";
  public const string Iso                = "iso";
  public const string WhiteBalance       = "whiteBalance";
  public const string ShutterSpeed       = "shutterSpeed";
  /// <summary>
  /// Same string as DeviceCategoryIds.Focus, and AntiFlicker likewise matches
  /// DeviceCategoryIds.AntiFlicker. Property ids and category ids are separate sets, so keep them
  /// in separate lookups.
  /// </summary>
  public const string Focus              = "focus";
  public const string Zoom               = "zoom";
  public const string Pan                = "pan";
  public const string Tilt               = "tilt";
  public const string AutoExposure       = "autoExposure";
  public const string AutoWhiteBalance   = "autoWhiteBalance";
  public const string AutoFocus          = "autoFocus";

  public const string Vibrancy = "vibrancy";
  public const string Tint     = "tint";

  public const string AutoExposureLock        = "autoExposureLock";
  public const string ExposureMetering        = "exposureMetering";
  public const string ExposureCompensation    = "exposureCompensation";
  public const string AutoWhiteBalanceLock    = "autoWhiteBalanceLock";
  public const string AutoFocusLock           = "autoFocusLock";
  public const string FocusMetering           = "focusMetering";

  public const string AntiFlicker    = "antiFlicker";
  public const string NoiseReduction = "noiseReduction";

  public const string FocusPreset        = "focusPreset";
  public const string FramePreset        = "framePreset";
  public const string HudMode            = "hudMode";
  public const string DynamicRange       = "dynamicRange";
  public const string LowLightMode       = "lowLightMode";
  /// <summary>
  /// The constant is named LEDBrightness, but its value is "ledBrightness". The value is what gets
  /// compared.
  /// </summary>
  public const string LEDBrightness      = "ledBrightness";
  public const string StatusLed          = "statusLed";
}
