using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// A live camera value that could not be displayed in its settable unit.
/// </summary>
/// <param name="Problem">Why the live value could not be displayed.</param>
/// <param name="LiveProperty">The camera property carrying the live value.</param>
/// <param name="LiveUnit">The unit the live value is reported in, when known.</param>
/// <param name="SettableUnit">The unit the item is adjusted in.</param>
internal readonly record struct CameraHudLiveValueIssue(
    CameraHudLiveValueProblem Problem,
    CAMERA_UVC_PROPERTY_ID LiveProperty,
    CAMERA_UI_UNIT? LiveUnit,
    CAMERA_UI_UNIT SettableUnit);
