namespace Obvoto.Studio.ViewModels.Hud;

using System.Threading.Tasks;

/// <summary>
/// Reads the current camera-settings snapshot a HUD projects onto its reticles.
/// </summary>
internal interface ICameraHudSource
{
    /// <summary>Reads the current snapshot.</summary>
    Task<CameraHudSnapshot> ReadAsync();
}
