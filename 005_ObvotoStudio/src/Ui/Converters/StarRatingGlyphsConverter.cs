using System;
using System.Linq;

using Obvoto.Studio.Services.ProductRatings;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Converts a <see cref="ProductRating"/> into a string of Fluent System
/// Icons star glyphs, rounded to the nearest whole star: <c>\uEFC3</c>
/// ("Star") for filled stars and <c>\uEFC5</c> ("StarOff") for empty ones.
/// </summary>
internal sealed class StarRatingGlyphsConverter : IValueConverter
{
    private const string FilledStar = "\uEFC3";
    private const string EmptyStar = "\uEFC5";

    /// <summary>
    /// A null rating produces no stars at all.
    /// </summary>
    public static string Convert(ProductRating? rating)
    {
        if (rating == null)
        {
            return string.Empty;
        }

        // Rounds half away from zero and clamps into 0..RatingRange so the repeat counts never go
        // negative; 3.5 of 5 gives four filled and one empty star.
        var filledCount = (int)Math.Clamp(Math.Round(rating.AverageRating, MidpointRounding.AwayFromZero), 0, rating.RatingRange);
        return string.Concat(Enumerable.Repeat(FilledStar, filledCount))
            + string.Concat(Enumerable.Repeat(EmptyStar, rating.RatingRange - filledCount));
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
        => Convert(value as ProductRating);

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
