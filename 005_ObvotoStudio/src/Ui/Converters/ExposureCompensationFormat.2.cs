/*
 * Formats exposure-compensation values as stops text and wraps that formatting in
 * SliderValueConverter instances for XAML sliders.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

public static class ExposureCompensationFormat
{
    public static string Format(double value, CAMERA_UI_UNIT unit) =>
        ExposureCompensationFormatter.FormatStops(value, unit);

    public static IValueConverter ConverterFor(CAMERA_UI_UNIT unit) =>
        new SliderValueConverter(value => Format(value, unit));

    /// <summary>
    /// The raw slider position is first turned into the view model's value, and UiUnit is read on
    /// each call.
    /// </summary>
    internal static IValueConverter ConverterFor(SliderSettingViewModel viewModel) =>
        new SliderValueConverter(position => Format(viewModel.ValueForSliderPosition(position), viewModel.UiUnit));
}
