namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// One method to read live values from the camera device.
/// </summary>
internal interface ICameraHudSource
{
    /// <summary>
    /// Walks the device list in parallel, asks each camera session of this page's
    /// MF preview session for its values, stitches the readable ones into one
    /// <see cref="CameraHudSnapshot"/>, and reports each item's availability as <see cref="CameraHudLiveValueProblem"/>.
    /// </summary>
    Task<CameraHudSnapshot> ReadAsync();
}
