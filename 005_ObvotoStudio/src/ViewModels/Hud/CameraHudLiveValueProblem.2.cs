namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Explains why the supported-value overlay could not be built for one descriptor-backed camera
/// HUD item, independently of the normal resolved display value.
/// </summary>
internal enum CameraHudLiveValueProblem
{
    /// <summary>Nothing was observed for this parameter on the device.</summary>
    Unavailable,

    /// <summary>A value arrived in a different unit/representation than the settings snapshot had.</summary>
    UnitMismatch,

    /// <summary>A snapshot exists but its live collection is empty/not populated on the device.</summary>
    NotPopulated,
}
