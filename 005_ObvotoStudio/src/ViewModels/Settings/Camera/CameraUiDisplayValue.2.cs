using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Display-ready values for a camera UVC control.
/// </summary>
/// <param name="Value">Raw control value for menus and spin boxes.</param>
/// <param name="MinValue">Minimum raw control value for slider display.</param>
/// <param name="Unit">Unit hint for user interface formatting.</param>
internal readonly record struct CameraUiDisplayValue(double Value, double MinValue, CAMERA_UI_UNIT Unit)
{
    /// <summary>
    /// For an option index, the raw value is clamped into the list, so out-of-range values never
    /// throw. For example, Value 5 with 3 options shows OptionValues[2]. The minimum is the
    /// smallest option value.
    /// </summary>
    public static CameraUiDisplayValue From(CameraUiProperty property) =>
        property.IsOptionIndex
            ? new(
                property.OptionValues[
                    (int)Math.Clamp(
                        property.Value,
                        0,
                        property.OptionValues.Count - 1)],
                property.OptionValues.Min(),
                property.Unit)
            : new(property.Value, property.RangeMin, property.Unit);
}
