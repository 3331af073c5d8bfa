/*
 * Looks up whether the current session's member owns one marketplace variant and turns the HTTP
 * reply into a MarketplaceOwnershipLookup. GetOwnershipAsync first gets a session token from
 * TokenManager, then sends an authenticated GET to the gateway item route that MarketplaceService
 * builds. A missing session, a 404 and a 401 or 403 each map to their own outcome without reading
 * a body. Other failures are logged and then thrown, and a success body is deserialized into the
 * order item. The private partial Log methods are generated from their attributes and all record
 * the service's Environment.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using Obvoto.BaseClasses.Core.Marketplace;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// Asks the Marketplace backend whether the signed-in member owns a variant, through the
/// Gateway item route. The call carries the member's session token, so the backend answers for
/// that member only.
/// </summary>
public sealed partial class MarketplaceOwnershipClient : IMarketplaceOwnershipClient
{
    /// <summary>
    /// Supplies the Environment written to each log entry and builds the gateway URI for a variant.
    /// </summary>
    private readonly MarketplaceService service;
    private readonly TokenManager tokens;
    /// <summary>
    /// Injected and used for the request; this class never disposes it.
    /// </summary>
    private readonly HttpClient httpClient;
    private readonly ILogger<MarketplaceOwnershipClient> log;

    public MarketplaceOwnershipClient(
        MarketplaceService service,
        TokenManager tokens,
        HttpClient httpClient,
        ILogger<MarketplaceOwnershipClient> log)
    {
        this.service = service;
        this.tokens = tokens;
        this.httpClient = httpClient;
        this.log = log;
    }

    /// <inheritdoc />
    public async Task<MarketplaceOwnershipLookup> GetOwnershipAsync(
        string variantId,
        CancellationToken cancellationToken)
    {
        // Null throws ArgumentNullException, and empty or whitespace throws ArgumentException,
        // before any token or network work.
        ArgumentException.ThrowIfNullOrWhiteSpace(variantId);

        // WaitAsync lets cancellation end the wait for the token, but it does not cancel the token
        // fetch itself.
        var token = await tokens.GetSessionTokenAsync().WaitAsync(cancellationToken);
        // Without a session token no HTTP request is sent at all.
        if (token is null)
        {
            LogNoSession(variantId, service.Environment);
            return MarketplaceOwnershipLookup.NoSession;
        }

        var uri = service.GetGatewayUri("items", variantId);

        using var request = new HttpRequestMessage(HttpMethod.Get, uri);
        // The access token goes out as a bearer credential, so the backend's answer concerns this
        // session's member.
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);

        // ResponseHeadersRead: the order item is the only thing worth reading, so there is no
        // reason to buffer the response before deserializing it.
        using var response = await httpClient.SendAsync(
            request,
            HttpCompletionOption.ResponseHeadersRead,
            cancellationToken);

        // These cases return before the body is read; the using on response then disposes it and
        // releases the connection.
        switch (response.StatusCode)
        {
            case HttpStatusCode.NotFound:
                LogNotOwned(variantId, service.Environment, token.ExpiresAt);
                return MarketplaceOwnershipLookup.NotFound;

            case HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden:
                LogUnauthorized(variantId, response.StatusCode, service.Environment, token.ExpiresAt);
                return MarketplaceOwnershipLookup.Unauthorized;
        }

        // Any other non-success status is a transport failure, not a statement about ownership.
        if (!response.IsSuccessStatusCode)
        {
            LogUnexpectedStatus(variantId, response.StatusCode, service.Environment);
        }

        // Throws HttpRequestException for any remaining non-success code; a 500, for example, is
        // logged above and then surfaces here as an exception rather than as an outcome.
        response.EnsureSuccessStatusCode();

        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        // Uses the source-generated JSON context; a body that is the JSON literal null
        // deserializes to null and becomes InvalidOperationException.
        var item = await JsonSerializer.DeserializeAsync(
            stream,
            MarketplaceOwnershipJsonContext.Default.MarketplaceOrderItem,
            cancellationToken)
            ?? throw new InvalidOperationException($"Empty order item for variant {variantId}");

        // Subscription may be absent, in which case its status is logged as null.
        LogOwnership(variantId, service.Environment, item.Plan, item.Subscription?.Status, item.GrantsAccess, item.AccessEndsAt, token.ExpiresAt);
        return new MarketplaceOwnershipLookup(MarketplaceOwnershipOutcome.Found, item);
    }

    /// <summary>
    /// The LoggerMessage source generator supplies the bodies of these partial methods, which is
    /// why the class is declared partial.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Information, Message = "No Marketplace session; ownership of variant {VariantId} ({Environment}) not looked up")]
    private partial void LogNoSession(string variantId, MarketplaceDataStructures.Environment environment);

    [LoggerMessage(Level = LogLevel.Information, Message = "Marketplace reports variant {VariantId} as not owned ({Environment}, access token valid until {TokenExpiresAt})")]
    private partial void LogNotOwned(string variantId, MarketplaceDataStructures.Environment environment, DateTime tokenExpiresAt);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Marketplace rejected the session while looking up variant {VariantId} ({StatusCode}, {Environment}, access token valid until {TokenExpiresAt}); treated as not owned")]
    private partial void LogUnauthorized(string variantId, HttpStatusCode statusCode, MarketplaceDataStructures.Environment environment, DateTime tokenExpiresAt);

    [LoggerMessage(Level = LogLevel.Warning, Message = "Marketplace answered {StatusCode} while looking up variant {VariantId} ({Environment})")]
    private partial void LogUnexpectedStatus(string variantId, HttpStatusCode statusCode, MarketplaceDataStructures.Environment environment);

    [LoggerMessage(Level = LogLevel.Information, Message = "Marketplace ownership of variant {VariantId} ({Environment}): plan={Plan} status={Status} grantsAccess={GrantsAccess} accessEndsAt={AccessEndsAt}, access token valid until {TokenExpiresAt}")]
    private partial void LogOwnership(string variantId, MarketplaceDataStructures.Environment environment, MarketplacePlan? plan, MarketplaceSubscriptionStatus? status, bool grantsAccess, DateTimeOffset? accessEndsAt, DateTime tokenExpiresAt);
}
