/*
 * Turns camera slider values into unit-labelled text, parses typed text back, and wraps the
 * formatting in SliderValueConverter so sliders and their thumb tooltips can show it. Format
 * chooses a shutter-fraction, percent or suffixed layout, and uses the signed formatter when the
 * slider minimum is below zero. The tooltip converters map a slider position through
 * SliderSettingViewModel before formatting.
 */
using System;
using System.Globalization;
using Obvoto.Studio.Common.Services;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

public static class SliderDisplayFormat
{
    public static string Format(double value, double minValue, CAMERA_UI_UNIT unit)
    {
        if (unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_SHUTTER_FRACTION)
        {
            // Shutter values show as a reciprocal with no decimals and no sign, so 250 or -250
            // both read 1/250s.
            return "1/" + CameraUiValueFormatter.Format(Math.Abs(value), 0, null) + "s";
        }

        // Fractional values get one decimal place; whole ones stay whole.
        var decimalPlaces = value == Math.Truncate(value) ? 0 : 1;

        if (unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_PERCENT)
        {
            // For example, 12.5 gets one decimal place and 12 gets none; a minimum below zero
            // routes through FormatSigned.
            return minValue < 0
                ? CameraUiValueFormatter.FormatSigned(value, magnitude => CameraUiValueFormatter.FormatPercent(magnitude, decimalPlaces))
                : CameraUiValueFormatter.FormatPercent(value, decimalPlaces);
        }

        var suffix = UnitSuffix(unit);
        return minValue < 0
            ? CameraUiValueFormatter.FormatSigned(value, decimalPlaces, suffix)
            : CameraUiValueFormatter.Format(value, decimalPlaces, suffix);
    }

    internal static bool TryParse(string? text, CAMERA_UI_UNIT unit, out double value)
    {
        if (unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_SHUTTER_FRACTION)
        {
            // Null text counts as empty. A leading 1/ is stripped and s is the accepted suffix, so
            // 1/250s and 250 both parse to 250.
            var inner = (text ?? string.Empty).Trim();
            if (inner.StartsWith("1/", StringComparison.Ordinal))
            {
                inner = inner.Substring(2);
            }
            // A zero or negative denominator is rejected even when the number itself parses.
            return CameraUiValueFormatter.TryParseNumber(inner, new[] { "s" }, out value) && value > 0;
        }

        // ISO has no display suffix, but typed text may still carry ISO. Trimming removes the
        // non-breaking space, so typed K, ms or EV need no leading space.
        var suffix = unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_ISO
            ? "ISO"
            : UnitSuffix(unit)?.Trim();
        return CameraUiValueFormatter.TryParseNumber(text, suffix is null ? Array.Empty<string>() : new[] { suffix }, out value);
    }

    public static string FormatSecondary(CAMERA_UI_UNIT unit, double value)
    {
        // Other units format with a zero minimum, so a secondary reading never goes through the
        // signed formatter.
        return unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE
            ? null!
            : Format(value, 0, unit);
    }

    /// <summary>
    /// The minimum and the unit are captured once, so a change to either needs a new converter.
    /// </summary>
    public static IValueConverter ConverterFor(double minValue, CAMERA_UI_UNIT unit) =>
        new SliderValueConverter(value => Format(value, minValue, unit));

    internal static IValueConverter ThumbToolTipConverterFor(SliderSettingViewModel viewModel) =>
        new SliderValueConverter(sliderPosition =>
        {
            var value = viewModel.ValueForSliderPosition(sliderPosition);
            // The secondary unit may step coarser than the primary, so the
            // reachable reading can differ from the raw conversion and from
            // the current secondary value used as fallback.
            return viewModel.FindReachableSecondaryValue(value) is { } secondary
                ? FormatSecondary(viewModel.SecondaryUnit, secondary)
                : viewModel.HasSecondaryValue
                    ? FormatSecondary(viewModel.SecondaryUnit, viewModel.SecondaryValue)
                    : Format(value, viewModel.MinValue, viewModel.UiUnit);
        });

    /// <summary>
    /// The value is converted into the display unit, while the view model's MinValue still decides
    /// the signing.
    /// </summary>
    internal static string FormatForDisplay(SliderSettingViewModel viewModel, double value) =>
        Format(viewModel.ToDisplayValue(value), viewModel.MinValue, viewModel.DisplayUnit);

    internal static IValueConverter PrimaryThumbToolTipConverterFor(SliderSettingViewModel viewModel) =>
        new SliderValueConverter(sliderPosition =>
            FormatForDisplay(viewModel, viewModel.ValueForSliderPosition(sliderPosition)));

    /// <summary>
    /// Non-breaking spaces keep a number on the same line as its unit; percent, zoom and degrees
    /// attach directly, as in 50%, 2x or 90°.
    /// </summary>
    internal static string? UnitSuffix(CAMERA_UI_UNIT unit) => unit switch
    {
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_PERCENT => "%",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_KELVIN => "\u00A0K",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_MILLISECONDS => "\u00A0ms",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV_TENTHS => "\u00A0EV",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_ZOOM_FACTOR => "x",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_DEGREES => "°",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_CENTIMETERS => "\u00A0cm",
        CAMERA_UI_UNIT.CAMERA_UI_UNIT_INCHES => "\u00A0in",
        _ => null
    };
}

/// <summary>
/// One-way converter that runs a captured formatting delegate on the bound value; its constructor
/// is internal, so other code gets instances from the factory methods.
/// </summary>
public sealed class SliderValueConverter : IValueConverter
{
    /// <summary>
    /// Delegate so the tooltip can combine the primary and secondary unit
    /// (<see cref="SliderDisplayFormat.ThumbToolTipConverterFor"/>); the value is
    /// the current slider position.
    /// </summary>
    private readonly Func<double, string> _format;

    internal SliderValueConverter(Func<double, string> format) => _format = format;

    /// <summary>
    /// The bound value is read as a double with the invariant culture, so the string "1.5" is 1.5
    /// in every locale, and null becomes 0.
    /// </summary>
    public object Convert(object? value, Type targetType, object? parameter, string language)
        => _format(value is null ? 0 : System.Convert.ToDouble(value, CultureInfo.InvariantCulture));

    public object ConvertBack(object? value, Type targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
