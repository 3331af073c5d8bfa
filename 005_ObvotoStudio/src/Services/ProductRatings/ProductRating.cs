namespace Obvoto.Studio.Services.ProductRatings;

/// <summary>
/// The review statistics of one product: its average rating on a scale of RatingRange stars, and
/// how many reviews it averages.
/// </summary>
internal sealed record ProductRating(double AverageRating, int RatingRange, int ReviewCount);
