/*
 * Maps a NoDeviceProductCategory to a glyph string for bindings, one glyph per category.
 */
namespace Obvoto.Studio.Ui.Converters;

using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

/// <summary>
/// Maps NoDeviceProductCategory to its Segoe Fluent Icons glyph.
/// </summary>
internal sealed class NoDeviceCategoryGlyphConverter : IValueConverter
{
	/// <summary>
	/// Any category without its own arm, including undefined enum values, gets the last glyph.
	/// </summary>
	public static string Convert(NoDeviceProductCategory category) => category switch
	{
		NoDeviceProductCategory.GameCapture => "\uec21",
		NoDeviceProductCategory.CameraCapture => "\ueaf8",
		NoDeviceProductCategory.Webcams => "\uf0bb",
		_ => "\uef37", // Teleprompters
	};

	/// <summary>
	/// A null or non-enum value makes this cast throw instead of returning a fallback glyph.
	/// </summary>
	public object Convert(object value, Type targetType, object parameter, string language) =>
		Convert((NoDeviceProductCategory)value);

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
