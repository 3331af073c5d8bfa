using Obvoto.Prompter.Services.Chat;

namespace Obvoto.Prompter.Models.Chat;

/// Represents a single live broadcast stream with its chat.
/// <param name="BroadcastId">Backend-specific broadcast identifier.</param>
/// <param name="LiveChatId">Backend-specific chat room identifier.</param>
/// <param name="Title">Human-readable stream title.</param>
/// <param name="ViewerCount">Current concurrent viewers.</param>
/// <param name="BroadcasterId">The platform-assigned channel ID of the stream operator.</param>
internal sealed record LiveBroadcast(string BroadcastId, string LiveChatId, string? Title, int ViewerCount, string? BroadcasterId = null);

/// Provides a single active live stream and its ID for a backend.
internal interface IChatPlatformProvider : IDisposable
{
    /// Gets the authenticated user info.
    Task<ChatUserInfo> GetUserAsync(CancellationToken ct = default);

    /// Gets the current live status for the given identifier.
    Task<LiveStatus> GetIsLiveAsync(string identifier, CancellationToken ct = default);

    /// Gets the live chat ID for the given identifier, or null if not live.
    Task<string> GetLiveChatIdAsync(string identifier, CancellationToken ct = default);

    /// Gets all active broadcasts for the given identifier.
    async Task<IReadOnlyList<LiveBroadcast>> GetActiveBroadcastsAsync(string identifier, bool includeViewerCounts, CancellationToken ct = default)
    {
        // Default single-broadcast path: a backend that reports not-live yields an empty list
        // without asking for a chat ID.
        var status = await GetIsLiveAsync(identifier, ct);
        if (!status.IsLive)
            return [];

        // An empty or null chat ID counts as not live even after a positive status, so callers
        // never get a broadcast without a chat room.
        var chatId = await GetLiveChatIdAsync(identifier, ct);
        if (string.IsNullOrEmpty(chatId))
            return [];

        // The chat ID doubles as the broadcast ID here because this path has no separate broadcast
        // identifier; title is unknown.
        return [new LiveBroadcast(chatId, chatId, null, status.ViewerCount)];
    }

    /// True when the platform can return more than one active broadcast per credential.
    bool SupportsMultipleBroadcasts => false;
}
