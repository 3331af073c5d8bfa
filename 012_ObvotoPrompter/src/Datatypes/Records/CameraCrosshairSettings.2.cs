using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Helpers;
using System.Text.Json.Serialization;
using Windows.UI;

namespace Obvoto.Prompter.Datatypes.Records;

/// <summary>
/// Settings for the camera overlay crosshair.
/// </summary>
/// <param name="IsEnabled">Whether the crosshair is enabled.</param>
/// <param name="X">The horizontal offset from center (percent).</param>
/// <param name="Y">The vertical offset from center (percent).</param>
/// <param name="Scale">The scale of the crosshair (percent).</param>
/// <param name="Color">The stroke color of the crosshair.</param>
internal record CameraCrosshairSettings(
    bool IsEnabled,
    double X,
    double Y,
    double Scale = 1.0,
    [property: JsonConverter(typeof(ColorJsonConverter))] Color Color = default)
{
    /// <summary>
    /// Gets the default settings.
    /// </summary>
    public static CameraCrosshairSettings Default => new(
        false,
        0.5,
        0.5,
        1.0,
        GlobalDefinitions.CameraCrosshairDefinitions.DefaultColor);
};
