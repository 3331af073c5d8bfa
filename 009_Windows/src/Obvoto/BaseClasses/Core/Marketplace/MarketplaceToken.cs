using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>A marketplace session: the bearer token, until when it is valid, and the token that renews it.</summary>
public sealed record MarketplaceToken(string AccessToken, string? RefreshToken, DateTime ExpiresAt)
{
    [JsonIgnore]
    public bool IsExpired => DateTime.UtcNow >= ExpiresAt;
}

/// <summary>The token endpoint's answer (OAuth 2.0).</summary>
internal sealed class TokenResponse
{
    [JsonPropertyName("access_token")]
    public string? AccessToken { get; set; }

    [JsonPropertyName("refresh_token")]
    public string? RefreshToken { get; set; }

    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
