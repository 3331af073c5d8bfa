namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// The camera HUD state at one instant: the three automatic modes and the readout of every
/// item whose camera property the device reports.
/// </summary>
/// <param name="AutoExposure">The auto-exposure mode.</param>
/// <param name="AutoWhiteBalance">The auto-white-balance mode.</param>
/// <param name="AutoFocus">The auto-focus mode.</param>
/// <param name="Values">The readout of each item, keyed by item ID.</param>
/// <param name="LiveValueIssues">
/// Live values the device reported but the HUD could not display. An item dropped for one of
/// these reasons is left out of <paramref name="Values"/> the same as one the device does not
/// support, but the reason is kept so the updater can log it once.
/// </param>
internal sealed record CameraHudSnapshot(
    CameraAutoModeState AutoExposure,
    CameraAutoModeState AutoWhiteBalance,
    CameraAutoModeState AutoFocus,
    IReadOnlyDictionary<CameraHudItemId, CameraHudValue> Values,
    IReadOnlyDictionary<CameraHudItemId, CameraHudLiveValueIssue> LiveValueIssues);
