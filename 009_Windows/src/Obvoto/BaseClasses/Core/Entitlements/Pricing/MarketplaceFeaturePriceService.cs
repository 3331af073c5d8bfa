using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// Reads the monthly price of a feature from the Obvoto Marketplace gateway and converts it to the display currency.
/// Each variant is fetched once per process. Every price that is read is stored as the last known price, and that stored
/// price is used when the gateway cannot be reached.
/// </summary>
public sealed partial class MarketplaceFeaturePriceService : IFeaturePriceService
{
    private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(10);

    private readonly IFeatureProductProvider _products;
    private readonly MarketplaceService _service;
    private readonly HttpClient _httpClient;
    private readonly ISettingsService _settings;
    private readonly IExchangeRateService _exchangeRates;
    private readonly IDisplayCurrencyProvider _displayCurrency;
    private readonly ILogger<MarketplaceFeaturePriceService> _log;

    // One network pass per variant per process, however many call sites ask for it at once. Passes that end without a
    // price - failures and the not-listed verdict alike - are evicted so the next caller tries the network again.
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, Lazy<Task<SubscriptionPrice?>>> _fetches =
        new(StringComparer.Ordinal);

    public MarketplaceFeaturePriceService(
        IFeatureProductProvider products,
        MarketplaceService service,
        HttpClient httpClient,
        ISettingsService settings,
        IExchangeRateService exchangeRates,
        IDisplayCurrencyProvider displayCurrency,
        ILogger<MarketplaceFeaturePriceService> log)
    {
        _products = products;
        _service = service;
        _httpClient = httpClient;
        _settings = settings;
        _exchangeRates = exchangeRates;
        _displayCurrency = displayCurrency;
        _log = log;
    }

    /// <inheritdoc />
    public SubscriptionPrice? GetLastKnownMonthlyPrice(string featureId)
    {
        var list = GetLastKnownListPrice(featureId);
        return list is null ? null : ToDisplayCurrency(list, _exchangeRates.GetLastKnownRates());
    }

    /// <inheritdoc />
    public async Task<SubscriptionPrice?> GetMonthlyPriceAsync(string featureId, CancellationToken cancellationToken = default)
    {
        var variantId = _products.GetVariantId(featureId);
        var slug = _products.GetProductSlug(featureId);
        if (variantId is null || slug is null)
        {
            return null;
        }

        // Rates are requested before the price fetch is awaited, so both run at the same time.
        // They are awaited only once a price is available.
        var ratesAccess = _exchangeRates.GetRatesAsync(cancellationToken);
        // The Lazy stops the factory from running twice when GetOrAdd races, so each variant gets
        // one network pass even under concurrent calls.
        var fetch = _fetches.GetOrAdd(variantId, _ => new Lazy<Task<SubscriptionPrice?>>(
            () => FetchAndRememberAsync(featureId, variantId, slug)));

        // WaitAsync cancels only this caller's wait. The shared fetch keeps running under its own
        // timeout, so one caller cancelling does not fail the others waiting on the same variant.
        SubscriptionPrice? list;
        try
        {
            list = await fetch.Value.WaitAsync(cancellationToken);
        }
        catch (Exception e) when (fetch.Value.IsFaulted && !cancellationToken.IsCancellationRequested)
        {
            // A pass that ended with an error the fetch does not handle is treated like one
            // that found no price, so it is evicted below and the last known price is used.
            LogFetchFailed(e, featureId);
            list = null;
        }
        if (list is null)
        {
            // Removes only if the entry is still this same Lazy, so a newer pass started by
            // another caller after this one is not evicted. A pass that found no price leaves
            // nothing cached, and the next call goes to the network again.
            _fetches.TryRemove(new KeyValuePair<string, Lazy<Task<SubscriptionPrice?>>>(variantId, fetch));
            // Fall back to the last price that was read, if any.
            list = GetLastKnownListPrice(featureId);
        }

        return list is null ? null : ToDisplayCurrency(list, await ratesAccess);
    }

    private SubscriptionPrice? GetLastKnownListPrice(string featureId)
    {
        // Keyed by variant, not by feature, so features that share a variant share one stored
        // price.
        var variantId = _products.GetVariantId(featureId);
        return variantId is null
            ? null
            : _settings.Get<SubscriptionPrice>(MarketplacePricingSettings.LastKnownMonthlyPrice.WithScope(variantId));
    }

    // Every consumer asks for the one display currency, owned by the app shell.
    private SubscriptionPrice? ToDisplayCurrency(SubscriptionPrice? price, ExchangeRates? rates)
    {
        var displayCurrency = _displayCurrency.GetDisplayCurrency();
        if (displayCurrency is null || price is null)
        {
            // With no display currency, or with no price, the value is returned unchanged.
            return price;
        }

        var converted = rates?.Convert(price, displayCurrency);
        if (converted is null)
        {
            LogNoRate(displayCurrency, price.Currency);
        }

        // With no rate known, the price is returned in its list currency, not dropped.
        return converted ?? price;
    }

    private async Task<SubscriptionPrice?> FetchAndRememberAsync(string featureId, string variantId, string slug)
    {
        try
        {
            // The fetch is shared, so it cannot use any one caller's token. This timeout bounds it
            // instead, and its cancellation is caught below as a failure.
            using var requestTimeout = new CancellationTokenSource(RequestTimeout);
            var price = await FetchMonthlyPriceAsync(variantId, slug, requestTimeout.Token);
            if (price is null)
            {
                LogNoMonthlyPrice(featureId, variantId);
                return null;
            }

            // Stored in the marketplace currency, before conversion, so a later offline read can
            // convert it with whatever rates are current then.
            _settings.Set(MarketplacePricingSettings.LastKnownMonthlyPrice.WithScope(variantId), price);
            LogPriceFetched(featureId, price.UnitAmount, price.Currency);
            return price;
        }
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException
            or JsonException or ArgumentException)
        {
            LogFetchFailed(e, featureId);
            return null;
        }
    }

    /// <summary>
    /// Looks the product up by its slug on the Marketplace gateway, then reads the variant and returns its first monthly
    /// price that names a currency, or null when there is none.
    /// </summary>
    private async Task<SubscriptionPrice?> FetchMonthlyPriceAsync(
        string variantId, string slug, CancellationToken cancellationToken)
    {
        var listingUri = new UriBuilder(_service.GetGatewayUri("products"))
        {
            Query = "slug=" + Uri.EscapeDataString(slug),
        }.Uri;

        var productList = await GetAsync(
            listingUri, MarketplacePriceJsonContext.Default.ProductListResponse, cancellationToken);

        // Only the first listing matched by the slug is used. An empty or missing list yields no
        // price and is not an exception.
        var productId = productList?.Results?.FirstOrDefault()?.Id;
        if (string.IsNullOrEmpty(productId))
        {
            return null;
        }

        var variant = await GetAsync(
            _service.GetGatewayUri("products", productId, "variants", variantId),
            MarketplacePriceJsonContext.Default.VariantResponse, cancellationToken);

        // The first monthly entry that has a currency wins. Entries whose currency is null or
        // empty are skipped.
        var price = variant?.Prices?.FirstOrDefault(price =>
            price.Plan == MarketplacePlan.Monthly && !string.IsNullOrEmpty(price.Currency));

        return price is null
            ? null
            : new SubscriptionPrice(
                price.Currency.ToUpperInvariant(),
                price.UnitAmount,
                MarketplacePlan.Monthly);
    }

    /// <summary>Reads JSON off the gateway. Only 2xx responses are accepted.</summary>
    private async Task<T?> GetAsync<T>(Uri uri, JsonTypeInfo<T> typeInfo, CancellationToken cancellationToken)
    {
        // With ResponseHeadersRead, the status is checked before the body is read. The body is
        // then streamed into the deserializer instead of being buffered first.
        using var response = await _httpClient.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        // A non-2xx status throws HttpRequestException, which the fetch treats as a failure.
        response.EnsureSuccessStatusCode();
        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        return await JsonSerializer.DeserializeAsync(stream, typeInfo, cancellationToken);
    }

    #region Logging

    /// <summary>
    /// UnitAmount is in minor units, so 1999 with USD means 19.99.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, Message = "Marketplace monthly price for {FeatureId}: {UnitAmount} {Currency} (minor units)")]
    private partial void LogPriceFetched(string featureId, long unitAmount, string currency);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Marketplace lists no monthly price for {FeatureId} (variant {VariantId})")]
    private partial void LogNoMonthlyPrice(string featureId, string variantId);

    /// <summary>
    /// The arguments are given as (display, list), and the message names them in the other order.
    /// The generator binds them by name, so the order is fine.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, Message = "No exchange rate from {ListCurrency} to {Currency}; quoting the list price")]
    private partial void LogNoRate(string currency, string listCurrency);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Could not fetch the Marketplace price for {FeatureId}; using the last known price if any")]
    private partial void LogFetchFailed(Exception exception, string featureId);

    #endregion
}

#region Wire shapes

// Only the fields read.
internal sealed class ProductListResponse
{
    public List<ProductSummary> Results { get; set; }
}

internal sealed class ProductSummary
{
    public string Id { get; set; }
}

internal sealed class VariantResponse
{
    public List<VariantPrice> Prices { get; set; }
}

internal sealed class VariantPrice
{
    public MarketplacePlan Plan { get; set; }
    public string Currency { get; set; }
    public long UnitAmount { get; set; }
}

#endregion
