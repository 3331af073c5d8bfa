using System.Web;

using Obvoto.Studio.Common.Configuration;

namespace Obvoto.Studio.Services.ProductRatings;

/// <summary>
/// Where the Bazaarvoice API lives and how to call it; the only place the pass key is decoded.
/// </summary>
internal sealed class BazaarvoiceEndpoint
{
    private readonly Uri _baseUri;
    private readonly string _obfuscatedPassKey;

    public BazaarvoiceEndpoint(Uri baseUri, string obfuscatedPassKey)
    {
        _baseUri = baseUri;
        _obfuscatedPassKey = obfuscatedPassKey;
    }

    /// <summary>
    /// Only checks that a key string is present; it does not check that the key decodes to anything
    /// usable.
    /// </summary>
    public bool IsConfigured => !string.IsNullOrEmpty(_obfuscatedPassKey);

    public Uri CreateStatisticsUri(IEnumerable<string> productIds)
    {
        // AQS allows several products in one "productid:" clause, comma-separated
        var query = HttpUtility.ParseQueryString(string.Empty);
        query["apiversion"] = "5.4";
        query["passkey"] = ObfuscatedSecret.Reveal(_obfuscatedPassKey);
        // An empty productIds sequence produces "productid:" with no ids.
        query["filter"] = $"productid:{string.Join(",", productIds)}";
        query["stats"] = "Reviews";

        // The relative path resolves against the base URI; the trailing slash on the base keeps
        // "data/" from replacing its last segment.
        return new UriBuilder(new Uri(_baseUri, "data/statistics.json"))
        {
            Query = query.ToString(),
        }.Uri;
    }

    public static BazaarvoiceEndpoint Production { get; } = new(
        new Uri("https://api.bazaarvoice.com/"),
        "YOUR_OBFUSCATED_BAZAARVOICE_PASSKEY");

    public static BazaarvoiceEndpoint Staging { get; } = new(
        new Uri("https://stg.api.bazaarvoice.com/"),
        "YOUR_OBFUSCATED_BAZAARVOICE_STAGING_PASSKEY");
}
