namespace Obvoto.Studio.Ui.Converters;

using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Microsoft.UI.Xaml.Data;

/// <summary>
/// Formats exposure compensation values and creates slider value converters for them.
/// </summary>
public static class ExposureCompensationFormat
{
	public static string Format(double value, CAMERA_UI_UNIT unit) => ExposureCompensationFormatter.FormatStops(value, unit);

	/// <summary>
	/// A convenience wrapper for bindings that don't need SliderSettingViewModel directly.
	/// </summary>
	public static IValueConverter ConverterFor(CAMERA_UI_UNIT unit) => new SliderValueConverter(value => Format(value, unit));

	/// <summary>
	/// The slider reports a position rather than a value, so the view model maps it back first.
	/// UiUnit is read on every conversion, not captured once.
	/// </summary>
	internal static IValueConverter ConverterFor(SliderSettingViewModel viewModel) => new SliderValueConverter(position => Format(viewModel.ValueForSliderPosition(position), viewModel.UiUnit));
}
