namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Representation of VRR (Variable Refresh Rate) status, including whether VRR is active
/// and, if so, the observed framerate range from the current VRR session.
/// </summary>
internal readonly record struct VrrStatusModel(bool IsVrr, VrrFramerateRange? Framerate)
{
    /// <summary>
    /// Initial default state for VRR status.
    /// </summary>
    public static VrrStatusModel None => new(false, null);
}
