namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// Service that fetches and provides the monthly price for a feature.
/// Replaces a call to `PaddleApiRepository.GetMonthlyPriceAsync()` in the core app (Deck Engine).
/// For us though, the `featureId` is an arbitrary uniquely chosen Marketplace Product UUID.
/// This allows us multiple products per plugin, for example immutable (licensed) and ongoing (subscriptions) models.
/// </summary>
public interface IFeaturePriceService
{
  /// <summary>
  /// Gets the last known monthly subscription price for the specified feature.
  /// This never attempts to refresh the cached value - call this when you need cached data for offline scenarios.
  /// </summary>
  /// <param name="featureId">Feature ID to get price for.</param>
  /// <returns>Cached monthly price if available, unknown price otherwise.</returns>
  SubscriptionPrice GetLastKnownMonthlyPrice(string featureId);

  /// <summary>
  /// Gets the latest monthly subscription price for the specified feature,
  /// attempting to refresh from the network if the current cache is older than the refresh threshold.
  /// Use this when you're about to display or use price data and want the latest available.
  /// If refreshing fails, returns the cached price (which may be unknown if no cache exists).
  /// </summary>
  /// <param name="featureId">Feature ID to get price for.</param>
  /// <param name="cancellationToken">Optional token to cancel the request.</param>
  /// <returns>Latest monthly price with currency code and symbol, or unknown price if request failed and no cache exists.</returns>
  Task<SubscriptionPrice> GetMonthlyPriceAsync(string featureId, CancellationToken cancellationToken = default);
}
