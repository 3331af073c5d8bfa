/*
 * Turns a list of float waveform buckets into a filled, closed path geometry, or into null when
 * there is nothing to draw. The outline points come from WaveformPeaks.BuildOutline and are joined
 * in order into one polyline figure.
 */
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.UI.Xaml.Media;
using System.Collections.Generic;
using Windows.Foundation;

namespace Obvoto.WaveLink.Views.Resources;

internal static class WaveformGeometryBuilder
{
	private const double MinimumAmplitude = 0.015;

	public static Geometry? Build(IReadOnlyList<float>? buckets)
	{
		if (buckets == null || buckets.Count == 0)
		{
			return null;
		}

		var outline = WaveformPeaks.BuildOutline(buckets, MinimumAmplitude);
		if (outline.Length == 0)
		{
			return null;
		}

		var points = new PointCollection();
		foreach (var (x, y) in outline)
		{
			points.Add(new Point(x, y));
		}

		// The first outline point is both the start point and the first polyline point, and
		// IsClosed joins the last point back to it.
		var figure = new PathFigure
		{
			StartPoint = points[0],
			IsClosed = true,
			IsFilled = true,
		};
		figure.Segments.Add(new PolyLineSegment { Points = points });

		var geometry = new PathGeometry();
		geometry.Figures.Add(figure);
		return geometry;
	}
}
