/*
 * Converts a camera UI property into the value, minimum and unit that a slider displays.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using System;
using System.Linq;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// The slider's three independent display axes: value, minimum and unit.
/// </summary>
internal readonly record struct CameraUiDisplayValue(double Value, double MinValue, CAMERA_UI_UNIT Unit)
{
    public static CameraUiDisplayValue From(CameraUiProperty property)
    {
        if (property.IsOptionIndex)
        {
            var optionValues = property.OptionValues;
            // For option-index properties the stored value is a position, clamped into the list;
            // for example, Value 5 with three options reads index 2. At least one option is
            // required, and the minimum is the smallest option value.
            var index = (int)Math.Clamp(property.Value, 0, optionValues.Count - 1);
            return new(optionValues[index], optionValues.Min(), property.Unit);
        }
        return new(property.Value, property.RangeMin, property.Unit);
    }
}
