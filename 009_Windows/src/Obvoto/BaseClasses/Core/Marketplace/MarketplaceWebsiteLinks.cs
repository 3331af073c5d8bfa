/*
 * Builds the marketplace web pages the application opens, from a link type or a product slug. When
 * a token session exists, it asks the gateway to turn a page into a one-time signed-in link. A
 * missing session, a refused request, an unusable answer, or an HTTP, timeout or JSON failure all
 * fall back to the plain page.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>The marketplace web pages the application opens in the browser.</summary>
public class MarketplaceWebsiteLinks : IMarketplaceWebsiteLinks
{
    private readonly MarketplaceService _service;
    private readonly TokenManager _tokens;
    private readonly HttpClient _httpClient;
    private readonly ILogger<MarketplaceWebsiteLinks> _log;

    public MarketplaceWebsiteLinks(MarketplaceService service, TokenManager tokens, HttpClient httpClient, ILogger<MarketplaceWebsiteLinks> log)
    {
        _service = service;
        _tokens = tokens;
        _httpClient = httpClient;
        _log = log;
    }

    /// <summary>
    /// Marketplace, GetMarketplace and ManageAccount each map to their own path; every other type,
    /// HomePage included, gives the site root.
    /// </summary>
    public Uri GetOutboundPageUrl(LinkType type) => type switch
    {
        LinkType.Marketplace => _service.GetWebsiteUri("marketplace"),
        LinkType.GetMarketplace => _service.GetWebsiteUri("get"),
        LinkType.ManageAccount => _service.GetWebsiteUri("account"),
        _ => _service.GetWebsiteUri(),
    };

    /// <summary>
    /// The page, opened signed in: the gateway gives a one-time link that signs the member in on the
    /// web site; without a session, or when the gateway gives none, the plain page.
    /// </summary>
    public async Task<Uri> GetOutboundLinkWithAutoLoginAsync(LinkType type = LinkType.HomePage)
    {
        var page = GetOutboundPageUrl(type);
        // May renew an expired token; null means no session, and the plain page is returned
        // without calling the gateway.
        var token = await _tokens.GetSessionTokenAsync();
        if (token is null)
        {
            return page;
        }

        try
        {
            // The page's absolute URI is sent as the redirect, so the one-time link takes the
            // member to that page.
            using var request = new HttpRequestMessage(HttpMethod.Post, _service.GetGatewayUri("auth", "auto-login"))
            {
                Content = JsonContent.Create(new AutoLoginRequest { Redirect = page.AbsoluteUri }),
            };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            using var response = await _httpClient.SendAsync(request);
            // The link is used only when the status succeeded, the body holds a url, and that url
            // parses as absolute; a relative url also falls back to the page.
            if (response.IsSuccessStatusCode
                && await response.Content.ReadFromJsonAsync<AutoLoginResponse>() is { Url: { } url }
                && Uri.TryCreate(url, UriKind.Absolute, out var link))
            {
                return link;
            }
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or System.Text.Json.JsonException)
        {
            _log.LogWarning(e, "No signed-in link to {Page}", page);
        }

        return page;
    }

    public Uri GetOutboundProductPageUrl(string productSlug) => _service.GetWebsiteUri("product", productSlug);

    private sealed class AutoLoginRequest
    {
        [JsonPropertyName("redirect")]
        public string Redirect { get; set; } = string.Empty;
    }

    private sealed class AutoLoginResponse
    {
        [JsonPropertyName("url")]
        public string? Url { get; set; }
    }
}
