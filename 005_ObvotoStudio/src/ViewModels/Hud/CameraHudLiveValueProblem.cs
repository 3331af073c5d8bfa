using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Why an item's <see cref="CameraHudLiveValue.Value"/> is null.
/// </summary>
internal enum CameraHudLiveValueProblem
{
    /// <summary>
    /// No value. For custom items (zoom, focus, ...) the user has auto enabled, or the
    /// surface is fully auto. For built in items (shutter, iso, ...) the camera button has
    /// not been pressed even once to populate the live value.
    /// </summary>
    Unavailable,

    /// <summary>
    /// For built in items (shutter, iso, ...) the raw value and current mode do not
    /// match up to compose a value (e.g. iso 3 but current mode is "Shutter"). Needs the
    /// camera button to be pressed.
    /// </summary>
    UnitMismatch,

    /// <summary>
    /// A third cause of a null value, separate from Unavailable and UnitMismatch. Keep the three
    /// distinct, since each explains a different reason.
    /// </summary>
    NotPopulated
}
