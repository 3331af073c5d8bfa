/*
 * Fetches exchange rates from a JSON feed over HTTP, turns the feed into an ExchangeRates value
 * and persists each usable result in settings, so a later failed fetch can fall back to the last
 * persisted rates. Concurrent GetRatesAsync calls share one fetch task stored in _fetch under the
 * lock. A task that produced rates stays stored, so later callers reuse its result without another
 * request, while a null or faulted result clears the slot so the next call starts a new fetch. The
 * fetch uses its own ten second timeout, not any caller's token.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>
/// Fetches currency exchange rates from a feed, and remembers the last ones that arrived.
/// </summary>
public sealed partial class ObvotoExchangeRateService : IExchangeRateService
{
    internal static readonly Uri FeedUri = new("https://currencies.example/currency-mapping.json");
    private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(10);

    private readonly HttpClient _httpClient;
    private readonly ISettingsService _settings;
    private readonly ILogger<ObvotoExchangeRateService> _log;

    private readonly Lock _lock = new();
    private Task<ExchangeRates?>? _fetch;

    public ObvotoExchangeRateService(HttpClient httpClient, ISettingsService settings, ILogger<ObvotoExchangeRateService> log)
    {
        _httpClient = httpClient;
        _settings = settings;
        _log = log;
    }

    public ExchangeRates? GetLastKnownRates()
        => _settings.Get<ExchangeRates?>(MarketplacePricingSettings.LastKnownExchangeRates);

    public async Task<ExchangeRates?> GetRatesAsync(CancellationToken cancellationToken = default)
    {
        // One request for however many views ask while it is out.
        Task<ExchangeRates?> fetch;
        using (_lock.EnterScope())
        {
            // Starts a fetch only when the slot is empty; otherwise this caller joins the task
            // already stored.
            fetch = _fetch ??= FetchAndRememberAsync();
        }

        // Joined, never the task itself: a caller going away must not cancel the request out from under the rest.
        ExchangeRates? result;
        // A cancelled caller gets OperationCanceledException from here, because the filter below
        // excludes it, while the shared fetch keeps running.
        try
        {
            result = await fetch.WaitAsync(cancellationToken);
        }
        catch (Exception e) when (fetch.IsFaulted && !cancellationToken.IsCancellationRequested)
        {
            // A fetch that ended with an error it does not handle is treated like a failed one,
            // so it is cleared below and the persisted rates are returned.
            LogFetchFailed(e);
            result = null;
        }
        if (result is null)
        {
            using (_lock.EnterScope())
            {
                // Clears the slot only if it still holds this caller's task, so a newer fetch
                // stored by another caller is not dropped.
                if (ReferenceEquals(_fetch, fetch))
                {
                    _fetch = null;
                }
            }

            // May itself be null when no fetch has ever succeeded.
            return GetLastKnownRates();
        }

        return result;
    }

    private async Task<ExchangeRates?> FetchAndRememberAsync()
    {
        try
        {
            using CancellationTokenSource timeout = new(RequestTimeout);
            using HttpResponseMessage response = await _httpClient.GetAsync(FeedUri, HttpCompletionOption.ResponseHeadersRead, timeout.Token);
            // A non-success status throws HttpRequestException, caught below, so an error body is
            // never parsed.
            response.EnsureSuccessStatusCode();
            await using Stream stream = await response.Content.ReadAsStreamAsync(timeout.Token);
            // A JSON null document becomes an empty feed, which ToRates then rejects for its
            // missing Base.
            CurrencyFeed feed = await JsonSerializer.DeserializeAsync(stream, ExchangeRateJsonContext.Default.CurrencyFeed, timeout.Token)
                                ?? new CurrencyFeed();

            ExchangeRates? rates = ToRates(feed);
            if (rates is null)
            {
                LogFeedUnusable();
                return null;
            }

            // Written only after ToRates accepts the feed, so an unusable feed never overwrites
            // the last good rates.
            _settings.Set(MarketplacePricingSettings.LastKnownExchangeRates, rates);
            LogRatesFetched(rates.Rates.Count, rates.Base, rates.AsOf);
            return rates;
        }
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException or JsonException)
        {
            // Exceptions of other types are not caught here; they fault the task, which
            // GetRatesAsync handles.
            LogFetchFailed(e);
            return null;
        }
    }

    private static ExchangeRates? ToRates(CurrencyFeed feed)
    {
        if (string.IsNullOrEmpty(feed.Base) || feed.Currency is null)
        {
            return null;
        }

        Dictionary<string, decimal> rates = new(StringComparer.Ordinal);
        foreach (Dictionary<string, decimal> block in feed.Currency)
        {
            foreach ((string code, decimal rate) in block)
            {
                // Zero and negative rates are dropped, and codes are upper-cased, so the same code
                // in two blocks ends up as one entry holding the later block's rate.
                if (rate > 0)
                {
                    rates[code.ToUpperInvariant()] = rate;
                }
            }
        }

        if (rates.Count == 0)
        {
            return null;
        }

        // Time must match the exact pattern with a literal UTC suffix; any other shape, or no
        // Time, leaves AsOf null instead of rejecting the feed.
        DateTimeOffset? asOf = DateTimeOffset.TryParseExact(feed.Time, "yyyy-MM-dd HH:mm:ss 'UTC'", CultureInfo.InvariantCulture,
            DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTimeOffset parsed)
            ? parsed
            : null;

        return new ExchangeRates(feed.Base.ToUpperInvariant(), asOf, rates);
    }

    [LoggerMessage(Level = LogLevel.Information, Message = "Exchange rates fetched: {Count} currencies against {Base} as of {AsOf}")]
    private partial void LogRatesFetched(int count, string @base, DateTimeOffset? asOf);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Exchange rate feed had no base or no rates; using the last known rates if any")]
    private partial void LogFeedUnusable();

    [LoggerMessage(Level = LogLevel.Warning, Message = "Could not fetch exchange rates; using the last known rates if any")]
    private partial void LogFetchFailed(Exception exception);
}

/// <summary>The parts of the feed this reads.</summary>
internal sealed class CurrencyFeed
{
    public string? Base { get; set; }
    public string? Time { get; set; }
    /// <summary>
    /// A list of code-to-rate maps that ToRates flattens into one dictionary.
    /// </summary>
    public System.Collections.Generic.List<Dictionary<string, decimal>>? Currency { get; set; }
}
