using System;
using System.Collections.Generic;

namespace Obvoto.Prompter.Services.Auth;

/// <summary>
/// A persisted OAuth token for a chat platform, normalized across providers.
/// </summary>
internal sealed record PersistedToken(
    string? AccessToken,
    string? RefreshToken,
    double ExpiresIn,
    DateTimeOffset RequestedAt,
    IReadOnlyList<string> Scope,
    string? DisplayName = null,
    bool NeedsReauth = false)
{
    /// <summary>The access token's expiry, derived from when it was issued plus its lifetime.</summary>
    public DateTimeOffset ExpiresAt => RequestedAt.AddSeconds(ExpiresIn);

    /// <summary>
    /// Expiry is inclusive: at exactly ExpiresAt the token counts as expired.
    /// </summary>
    public bool IsExpired(TimeProvider timeProvider) => timeProvider.GetUtcNow() >= ExpiresAt;

    /// <summary>
    /// With ExpiresIn 3600 and a 5-minute buffer, this turns true 55 minutes after RequestedAt.
    /// </summary>
    public bool IsExpiringSoon(TimeProvider timeProvider, TimeSpan buffer) =>
        timeProvider.GetUtcNow() >= ExpiresAt - buffer;
}
