namespace Obvoto.Studio.DataTypes;

/// <summary>
/// Defines how the camera HUD should behave
/// </summary>
internal enum CameraHudMode
{
    /// <summary>
    /// Indicates that the HUD should not be shown at all
    /// </summary>
    Off,

    /// <summary>
    /// Indicates that the HUD should be shown in a default behavior mode
    /// </summary>
    Default,
}
