/*
 * Immutable crosshair settings: enabled flag, position, scale and color, with the color written to
 * JSON as a hex string through ColorJsonConverter.
 */
using System.Text.Json.Serialization;
using static Obvoto.Prompter.Configuration.GlobalDefinitions;
using Obvoto.Prompter.Helpers;
using Windows.UI;
using WindowsColor = Windows.UI.Color;

namespace Obvoto.Prompter.Datatypes.Records;

internal record CameraCrosshairSettings(
    bool IsEnabled,
    double X,
    double Y,
    double Scale = 1.0,
    [property: JsonConverter(typeof(ColorJsonConverter))]
    WindowsColor Color = default)
{
    /// <summary>
    /// Each access builds a new instance: disabled, X and Y at 0.5, scale 1.0, with the configured
    /// default color.
    /// </summary>
    public static CameraCrosshairSettings Default => new(false, 0.5, 0.5, Color: CameraCrosshairDefinitions.DefaultColor);
}
