/*
 * A member deserialized from users/me and serialized into the user cache, where its JSON also
 * feeds the cache checksum; a null or empty AvatarUrl means no avatar is downloaded.
 */
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>The signed-in marketplace member, as the gateway's users/me route describes them.</summary>
public class UserInfo
{
    [JsonPropertyName("id")]
    public string Id { get; set; } = string.Empty;

    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("country_code")]
    public string CountryCode { get; set; } = string.Empty;

    [JsonPropertyName("preferred_currency")]
    public string PreferredCurrency { get; set; } = string.Empty;

    [JsonPropertyName("avatar_url")]
    public string? AvatarUrl { get; set; }
}
