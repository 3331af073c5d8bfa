namespace Obvoto.Studio.Services.ProductRatings;

/// <summary>
/// The part of Bazaarvoice's statistics.json answer that is read: per product, its review
/// statistics.
/// </summary>
internal sealed class BazaarvoiceStatisticsResponse
{
    public bool HasErrors { get; set; }

    public List<BazaarvoiceStatisticsResult> Results { get; set; } = [];
}

internal sealed class BazaarvoiceStatisticsResult
{
    public BazaarvoiceProductStatistics? ProductStatistics { get; set; }
}

internal sealed class BazaarvoiceProductStatistics
{
    public string? ProductId { get; set; }

    public BazaarvoiceReviewStatistics? ReviewStatistics { get; set; }
}

internal sealed class BazaarvoiceReviewStatistics
{
    public double? AverageOverallRating { get; set; }

    public int OverallRatingRange { get; set; }

    public int TotalReviewCount { get; set; }
}
