namespace Obvoto.Studio.Services.ProductRatings;

/// <summary>
/// The ratings last fetched, kept on disk so the no-device screen shows them at once and the
/// service is asked at most once a day.
/// </summary>
internal sealed class ProductRatingsCacheFile
{
    public DateTimeOffset FetchedAt { get; set; }

    public Dictionary<string, ProductRating> Ratings { get; set; } = [];
}
