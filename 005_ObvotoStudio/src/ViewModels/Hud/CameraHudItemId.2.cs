namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Identifies one of the camera parameters that a HUD reticle can display and adjust.
/// </summary>
public enum CameraHudItemId
{
    // Optics group.
    Zoom,
    /// <summary>
    /// Members are grouped by optics, focus, white balance, color and treatment; the comments mark
    /// where each group starts.
    /// </summary>
    AutoExposure,
    ExposureMetering,
    ExposureCompensation,
    ShutterSpeed,
    Iso,
    DynamicRange,

    // Focus group.
    AutoFocus,
    FocusMetering,
    Focus,

    // White balance group.
    AutoWhiteBalance,
    Temperature,
    Tint,

    // Color adjustment group.
    Brightness,
    Contrast,
    Saturation,
    Vibrance,

    // Image treatment group.
    Sharpness,
    NoiseReduction,
    AntiFlicker,
}
