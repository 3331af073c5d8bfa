using System.Net;
using System.Net.Http.Headers;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;
using Environment = Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures.Environment;

namespace Obvoto.BaseClasses.Core.Marketplace;

// Source-generated serialization for the Marketplace license key response.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(MarketplaceLicenseKeyResponse))]
internal sealed partial
class MarketplaceLicenseKeyJsonContext : JsonSerializerContext
{
}

// Response shape of the Marketplace license endpoint; property names are mapped
// to camelCase by the source-generated context.
internal sealed class MarketplaceLicenseKeyResponse
{
    /// <summary>Opaque license key as stored by the Marketplace for the purchase.</summary>
    public string? LicenseKey { get; init; }
}

/// <summary>
/// Fetches the license key of a Marketplace item from the Marketplace license API,
/// using the user's Marketplace session token.
/// </summary>
public sealed partial class MarketplaceLicenseKeyClient : IMarketplaceLicenseKeyClient
{
    private readonly MarketplaceService service;
    private readonly TokenManager tokenManager;
    private readonly IMarketplaceUserManager userManager;
    private readonly HttpClient httpClient;
    private readonly ILogger<MarketplaceLicenseKeyClient> log;

    public MarketplaceLicenseKeyClient(
        MarketplaceService service,
        TokenManager tokens,
        IMarketplaceUserManager users,
        HttpClient httpClient,
        ILogger<MarketplaceLicenseKeyClient> log)
    {
        this.service = service;
        this.tokenManager = tokens;
        this.userManager = users;
        this.httpClient = httpClient;
        this.log = log;
    }

    /// <summary>
    /// Reports ownership of <paramref name="variantId"/>.
    /// An owned variant carries the license key the server recorded for it.
    /// </summary>
    public async Task<MarketplaceLicenseKeyLookup> GetLicenseKeyAsync(
        string variantId,
        CancellationToken cancellationToken)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(variantId);

        // WaitAsync lets cancellation end the wait even though the token call takes no token of
        // its own; the token fetch itself keeps running.
        var token = await this.tokenManager.GetSessionTokenAsync().WaitAsync(cancellationToken);
        var userId = this.userManager.UserId;

        // Both a token and a user id are needed to build the request; if either is missing, no
        // request is sent and the answer is NoSession, not NotFound.
        if (token == null || string.IsNullOrEmpty(userId))
        {
            // Logs which of the two was missing, but not their values.
            this.LogNoSession(variantId, this.service.Environment, token != null, !string.IsNullOrEmpty(userId));
            return MarketplaceLicenseKeyLookup.NoSession;
        }

        var environment = this.service.Environment;
        var uri = this.service.GetGatewayUri("license", /* accountId */ userId, /* variantId */ variantId);

        using var request = new HttpRequestMessage(HttpMethod.Get, uri);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);

        // ResponseHeadersRead returns once the headers arrive, so the 404/401/403 branches can
        // answer without reading a body.
        using var response = await this.httpClient.SendAsync(
            request,
            HttpCompletionOption.ResponseHeadersRead,
            cancellationToken);

        // Handled before EnsureSuccessStatusCode so that these codes become outcomes and not
        // exceptions.
        switch (response.StatusCode)
        {
            // Logged in, but the user does not own this variant: a definitive answer.
            case HttpStatusCode.NotFound:
                this.LogNotFound(variantId, userId, environment, token.ExpiresAt);
                return MarketplaceLicenseKeyLookup.NotFound;

            // The cached session was rejected; a caller may retry after signing in again.
            case HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden:
                this.LogUnauthorized(variantId, userId, response.StatusCode, environment, token.ExpiresAt);
                return MarketplaceLicenseKeyLookup.Unauthorized;
        }

        // Any other non-success code is logged here and then thrown by EnsureSuccessStatusCode as
        // HttpRequestException.
        if (!response.IsSuccessStatusCode)
        {
            this.LogUnexpectedStatus(variantId, response.StatusCode, environment);
        }

        response.EnsureSuccessStatusCode();

        // Only success responses reach this point, so the body is expected to hold the license
        // JSON; malformed JSON throws JsonException.
        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        var license = await System.Text.Json.JsonSerializer.DeserializeAsync(
            stream,
            MarketplaceLicenseKeyJsonContext.Default.MarketplaceLicenseKeyResponse,
            cancellationToken);

        // Covers a null body ("null" literal), a missing licenseKey property and a blank value
        // alike.
        if (string.IsNullOrWhiteSpace(license?.LicenseKey))
        {
            // A 200 without a license key would otherwise present as an owned item the
            // host cannot validate; fail loudly rather than unlocking silently.
            throw new InvalidOperationException("Empty license key for variant " + variantId);
        }

        this.LogFound(variantId, userId, environment);
        // Found re-checks the key, which has already passed the check above, so this call does not
        // throw.
        return MarketplaceLicenseKeyLookup.Found(license.LicenseKey);
    }

    /// <summary>
    /// LoggerMessage source generation supplies these partial methods; placeholders bind to
    /// parameters by name, so renaming either side breaks the match.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, Message = "No Marketplace session; license key for variant {VariantId} ({Environment}) not requested (token stored: {HasToken}, account cached: {HasAccount})")]
    private partial void LogNoSession(string variantId, Environment environment, bool hasToken, bool hasAccount);

    [LoggerMessage(Level = LogLevel.Information, Message = "Marketplace has no license key for variant {VariantId} and account {AccountId} ({Environment}, access token valid until {TokenExpiresAt})")]
    private partial void LogNotFound(string variantId, string accountId, Environment environment, DateTime tokenExpiresAt);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Marketplace rejected the session while requesting the license key for variant {VariantId} and account {AccountId} ({StatusCode}, {Environment}, access token valid until {TokenExpiresAt})")]
    private partial void LogUnauthorized(string variantId, string accountId, HttpStatusCode statusCode, Environment environment, DateTime tokenExpiresAt);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Marketplace answered {StatusCode} while requesting the license key for variant {VariantId} ({Environment})")]
    private partial void LogUnexpectedStatus(string variantId, HttpStatusCode statusCode, Environment environment);

    [LoggerMessage(Level = LogLevel.Information, Message = "Marketplace returned a license key for variant {VariantId} and account {AccountId} ({Environment})")]
    private partial void LogFound(string variantId, string accountId, Environment environment);
}
