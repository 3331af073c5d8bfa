namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// Provides the exchange rates for a given currency to our base currency (EUR).
/// When converting USD to GBP, you'd divide the GBP rate by the USD rate, all values are to the base currency.
/// </summary>
public interface IExchangeRateService
{
  /// <summary>
  /// Gets the last known exchange rates, which may be from previous sessions (if persistence is configured).
  /// This never attempts to refresh the cached rates - call this when you need cached rates for offline scenarios.
  /// </summary>
  /// <returns>Exchange rates from cache, empty (UnknownRate) if none available.</returns>
  ExchangeRates GetLastKnownRates();

  /// <summary>
  /// Gets the latest exchange rates, attempting to refresh from the network if the current cache is older than
  /// the refresh threshold. Use this when you're about to do something where currency conversion matters.
  /// If refreshing fails, returns the cached rates (which may be empty if no rates exist).
  /// </summary>
  /// <param name="cancellationToken">Optional token to cancel the request.</param>
  /// <returns>Latest exchange rates, or empty (UnknownRate) if request failed and no cache exists.</returns>
  Task<ExchangeRates> GetRatesAsync(CancellationToken cancellationToken = default);
}
