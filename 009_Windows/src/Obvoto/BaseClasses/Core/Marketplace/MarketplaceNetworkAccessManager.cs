using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>The marketplace calls behind a download: what a variant's download is, and its file's content.</summary>
public class MarketplaceNetworkAccessManager
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    private readonly MarketplaceService _service;
    private readonly HttpClient _httpClient;
    private readonly ILogger<MarketplaceNetworkAccessManager> _log;

    public MarketplaceNetworkAccessManager(MarketplaceService service, HttpClient httpClient, ILogger<MarketplaceNetworkAccessManager> log)
    {
        _service = service;
        _httpClient = httpClient;
        _log = log;
    }

    /// <summary>The download of a variant the member owns (the gateway's downloads route); null when the gateway gives none.</summary>
    public virtual async Task<DownloadInfo?> GetDownloadInfoAsync(string accessToken, string variantId)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, _service.GetGatewayUri("downloads", variantId));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        try
        {
            using var response = await _httpClient.SendAsync(request);
            if (!response.IsSuccessStatusCode)
            {
                _log.LogError("No download for variant {VariantId} ({Status})", variantId, response.StatusCode);
                return null;
            }

            return await response.Content.ReadFromJsonAsync<DownloadInfo>(Json);
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            _log.LogError(e, "The download of variant {VariantId} could not be looked up", variantId);
            return null;
        }
    }

    /// <summary>The content of a download; null when it could not be fetched.</summary>
    public virtual async Task<Stream?> GetDownloadStreamAsync(Uri url, string accessToken)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, url);
        // Only the marketplace's own hosts get the member's token; a file host gets a plain request.
        if (url.Host == _service.GetGatewayUri().Host)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        }

        var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        if (!response.IsSuccessStatusCode)
        {
            _log.LogError("Download of {Url} failed ({Status})", url, response.StatusCode);
            response.Dispose();
            return null;
        }

        return await response.Content.ReadAsStreamAsync();
    }
}
