namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Tokens the Camera-page metering dropdowns emit / consume.
/// </summary>
internal static class CameraMeteringLabels
{
    /// <summary>
    /// These values are exchanged as tokens, so changing them breaks matching with stored or
    /// emitted values.
    /// </summary>
    public const string CenterWeighted = "center_weighted";
    public const string Center = "center";
    public const string Average = "average";
    public const string Spot = "spot";
}
