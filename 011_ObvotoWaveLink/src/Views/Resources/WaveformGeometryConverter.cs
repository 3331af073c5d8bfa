/*
 * Binding converter that passes a float list to WaveformGeometryBuilder. Any other value becomes
 * null through the as cast and yields no geometry.
 */
using Microsoft.UI.Xaml.Data;
using System.Collections.Generic;

namespace Obvoto.WaveLink.Views.Resources;

internal sealed partial class WaveformGeometryConverter : IValueConverter
{
	public object? Convert(object? value, System.Type targetType, object? parameter, string language)
	{
		return WaveformGeometryBuilder.Build(value as IReadOnlyList<float>);
	}

	/// <summary>
	/// The conversion works one way only: converting back always throws.
	/// </summary>
	public object? ConvertBack(object? value, System.Type targetType, object? parameter, string language)
	{
		throw new System.NotSupportedException("The waveform is display-only.");
	}
}
