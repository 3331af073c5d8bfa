using System.IO.Abstractions;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.WinUI;

namespace Obvoto.Studio.Services.ProductRatings;

/// <summary>
/// Product ratings from the Bazaarvoice statistics API, cached in the temporary folder for a day.
/// Ratings are decoration: any failure yields what the cache holds, or nothing.
/// </summary>
internal sealed class BazaarvoiceProductRatingsService : IProductRatingsService
{
    private static readonly TimeSpan CacheLifetime = TimeSpan.FromDays(1);

    private readonly HttpClient _httpClient;
    private readonly BazaarvoiceEndpoint _endpoint;
    private readonly IFileSystem _fileSystem;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<BazaarvoiceProductRatingsService> _log;
    private readonly string _cacheFilePath;

    public BazaarvoiceProductRatingsService(
        HttpClient httpClient,
        BazaarvoiceEndpoint endpoint,
        IApplicationConfiguration appConfig,
        IFileSystem fileSystem,
        TimeProvider timeProvider,
        ILogger<BazaarvoiceProductRatingsService> log)
    {
        _httpClient = httpClient;
        _endpoint = endpoint;
        _fileSystem = fileSystem;
        _timeProvider = timeProvider;
        _log = log;
        _cacheFilePath = Path.Combine(appConfig.TmpDirectory, "ProductRatings.json");
    }

    /// <summary>
    /// The ratings of the given products that are known; products without reviews are left out.
    /// </summary>
    public async Task<IReadOnlyDictionary<string, ProductRating>> GetRatingsAsync(IEnumerable<string> productIds, CancellationToken cancellationToken)
    {
        // Ids that differ only in case are asked for once.
        var ids = productIds.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        var cache = await ReadCacheAsync(cancellationToken);
        // Fresh means under a day old and holding every requested id. A new id forces a fetch.
        bool isFresh = cache is not null
            && _timeProvider.GetUtcNow() - cache.FetchedAt < CacheLifetime
            && ids.All(cache.Ratings.ContainsKey);

        // With nothing to ask for, or no configured endpoint, the cache is used as it is, even
        // when stale.
        if (!isFresh && _endpoint.IsConfigured && ids.Count > 0)
        {
            try
            {
                // The new file replaces the cache wholesale and holds only this request's
                // products.
                cache = new ProductRatingsCacheFile
                {
                    FetchedAt = _timeProvider.GetUtcNow(),
                    Ratings = await FetchAsync(ids, cancellationToken),
                };
                await WriteCacheAsync(cache, cancellationToken);
            }
            catch (Exception exception) when (exception is not OperationCanceledException)
            {
                _log.LogWarning(exception, "Fetching the product ratings failed");
            }
        }

        // Without any cache the result is empty.
        var ratings = cache?.Ratings ?? [];
        // Only requested ids that have a rating. The result's keys ignore case.
        return ids.Where(ratings.ContainsKey).ToDictionary(id => id, id => ratings[id], StringComparer.OrdinalIgnoreCase);
    }

    private async Task<Dictionary<string, ProductRating>> FetchAsync(IReadOnlyList<string> productIds, CancellationToken cancellationToken)
    {
        var response = await _httpClient.GetFromJsonAsync(
            _endpoint.CreateStatisticsUri(productIds),
            ProductRatingsJsonContext.Default.BazaarvoiceStatisticsResponse,
            cancellationToken);
        // A null body or an error flag counts as a failed fetch, so the previous cache is kept.
        if (response is null || response.HasErrors)
        {
            throw new HttpRequestException("The ratings service answered with errors.");
        }

        var ratings = new Dictionary<string, ProductRating>(StringComparer.OrdinalIgnoreCase);
        foreach (var statistics in response.Results.Select(result => result.ProductStatistics))
        {
            // Results without a product id, without an average, or with no reviews are left out.
            if (statistics is { ProductId: { } productId, ReviewStatistics: { AverageOverallRating: { } average, TotalReviewCount: > 0 } reviews })
            {
                ratings[productId] = new ProductRating(average, reviews.OverallRatingRange, reviews.TotalReviewCount);
            }
        }

        return ratings;
    }

    private async Task<ProductRatingsCacheFile?> ReadCacheAsync(CancellationToken cancellationToken)
    {
        // A missing, unreadable or malformed cache reads as no cache.
        try
        {
            if (!_fileSystem.File.Exists(_cacheFilePath))
            {
                return null;
            }

            await using var stream = _fileSystem.File.OpenRead(_cacheFilePath);
            return await JsonSerializer.DeserializeAsync(stream, ProductRatingsJsonContext.Default.ProductRatingsCacheFile, cancellationToken);
        }
        catch (Exception exception) when (exception is IOException or JsonException or UnauthorizedAccessException)
        {
            _log.LogDebug(exception, "The product ratings cache could not be read");
            return null;
        }
    }

    private async Task WriteCacheAsync(ProductRatingsCacheFile cache, CancellationToken cancellationToken)
    {
        // Write failures are only logged. The fetched ratings are still returned.
        try
        {
            _fileSystem.Directory.CreateDirectory(Path.GetDirectoryName(_cacheFilePath)!);
            await using var stream = _fileSystem.File.Create(_cacheFilePath);
            await JsonSerializer.SerializeAsync(stream, cache, ProductRatingsJsonContext.Default.ProductRatingsCacheFile, cancellationToken);
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            _log.LogDebug(exception, "The product ratings cache could not be written");
        }
    }
}
