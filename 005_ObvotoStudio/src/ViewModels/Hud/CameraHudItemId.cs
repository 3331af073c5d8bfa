namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Stable identifier of one Camera Settings panel row.
/// </summary>
public enum CameraHudItemId
{
    /// <summary>
    /// Stable identifiers, so add new rows as new members rather than renaming or reordering
    /// existing ones.
    /// </summary>
    Zoom,
    AutoExposure,
    ExposureMetering,
    ExposureCompensation,
    ShutterSpeed,
    Iso,
    DynamicRange,
    AutoFocus,
    FocusMetering,
    Focus,
    AutoWhiteBalance,
    Temperature,
    Tint,
    Brightness,
    Contrast,
    Saturation,
    Vibrance,
    Sharpness,
    NoiseReduction,
    AntiFlicker
}
