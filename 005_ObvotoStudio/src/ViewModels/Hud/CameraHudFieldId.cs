/*
 * Names each camera setting the HUD shows; ICameraParameterProvider.ReadAsync takes one to choose
 * which reading to return.
 */
namespace Obvoto.Studio.ViewModels.Hud;

internal enum CameraHudFieldId
{
    ExposureTime,
    Iso,
    WhiteBalance,
    Ev,
    AeMetering,
    Tint,
    Hdr,
    Zoom,
    Pan,
    Tilt,
    Focus,
    AfMetering,
    Brightness,
    Contrast,
    Saturation,
    Sharpness,
    Vibrancy,
    NoiseReduction,
    AntiFlicker,
    FlipMirror,
    Aperture,
}
