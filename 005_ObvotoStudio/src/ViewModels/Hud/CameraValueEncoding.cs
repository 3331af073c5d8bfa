/*
 * Lists the unit schemes for camera values, such as log2 seconds, hundred-microsecond exposure
 * steps, Kelvin, EV and percentages.
 */
namespace Obvoto.Studio.ViewModels.Hud;

internal enum CameraValueEncoding
{
    ExposureLog2Seconds,
    ExposureHundredMicroseconds,
    Iso,
    Kelvin,
    ExposureCompensationEv,
    Tint,
    ZoomFactor,
    Focus,
    HdrLabel,
    RangePercent,
    RangePercentSigned,
    FlipMirrorLabel,
    Aperture,
}
