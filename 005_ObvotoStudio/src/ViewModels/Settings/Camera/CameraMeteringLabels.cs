namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>Metering value label keys shared by camera settings view-models</summary>
internal static class CameraMeteringLabels
{
    /// <summary>
    /// Label keys, not display text, so keep the string values unchanged.
    /// </summary>
    public const string CenterWeighted = "center_weighted";
    public const string Center = "center";
    public const string Average = "average";
    public const string Spot = "spot";
}
