/*
 * Builds a left-to-right gradient brush for the ISO slider track. Each stop's color blends three
 * resource colors by a quality value from 0 to 2.
 */
namespace Obvoto.Studio.Ui.Converters;

using Obvoto.Studio.ViewModels.Settings.Camera;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Colors = Windows.UI.Color;

/// <summary>
/// Builds the ISO slider's track brush from its resource-backed quality colors.
/// </summary>
public static class IsoQualityTrackBrush
{
	/// <summary>
	/// These keys must name Windows.UI.Color resources; a missing or differently typed entry yields
	/// the default color.
	/// </summary>
	internal const string GoodColorKey = "CameraIsoGoodColor";
	internal const string MediumColorKey = "CameraIsoMediumColor";
	internal const string LowColorKey = "CameraIsoLowColor";

	internal static Brush Create(IReadOnlyList<IsoQualityStop>? stops)
	{
		// An absent or empty stop list falls back to IsoQualityGradient.Solid.
		if (stops == null || stops.Count <= 0)
		{
			stops = IsoQualityGradient.Solid;
		}

		Colors good = GetColor(GoodColorKey);
		Colors medium = GetColor(MediumColorKey);
		Colors low = GetColor(LowColorKey);

		// Both points sit at mid-height, so the gradient runs across the full width in relative
		// coordinates.
		LinearGradientBrush brush = new()
		{
			StartPoint = new Windows.Foundation.Point(0.0, 0.5),
			EndPoint = new Windows.Foundation.Point(1.0, 0.5),
		};

		foreach (IsoQualityStop stop in stops)
		{
			brush.GradientStops.Add(new GradientStop { Offset = stop.Offset, Color = ColorAt(stop.Quality, good, medium, low) });
		}

		return brush;
	}

	internal static Colors ColorAt(double quality, Colors good, Colors medium, Colors low)
	{
		// Quality 0 is the good color, 1 is medium and 2 is low, and values outside that range
		// clamp; for example, 1.5 mixes medium and low halfway.
		quality = Math.Clamp(quality, 0.0, 2.0);
		return quality <= 1.0 ? Mix(good, medium, quality) : Mix(medium, low, quality - 1.0);
	}

	private static Colors Mix(Colors from, Colors to, double amount) => Colors.FromArgb(
		MixChannel(from.A, to.A, amount),
		MixChannel(from.R, to.R, amount),
		MixChannel(from.G, to.G, amount),
		MixChannel(from.B, to.B, amount));

	/// <summary>
	/// Each channel is interpolated linearly and rounded half away from zero, so going from 0 to
	/// 255 at 0.5 gives 127.5, which rounds to 128.
	/// </summary>
	private static byte MixChannel(byte from, byte to, double amount) =>
		(byte)Math.Round(from + (to - from) * amount, MidpointRounding.AwayFromZero);

	private static Colors GetColor(string key) =>
		Application.Current.Resources.TryGetValue(key, out object? value) && value is Colors color ? color : default;
}
