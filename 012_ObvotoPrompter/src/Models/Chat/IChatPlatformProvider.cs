#nullable enable

using Obvoto.Prompter.Services.Chat;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// The per-platform chat provider: the signed-in user, live status and the
/// live chat session, plus the broadcast discovery the channel-resolution UI
/// needs. A provider is a single-owner resource released through
/// <see cref="IDisposable"/>.
/// </summary>
internal interface IChatPlatformProvider : IDisposable {

	/// <summary>
	/// Fetches the signed-in user's channel details (display name, avatar URL).
	/// </summary>
	Task<ChatUserInfo> GetUserAsync(CancellationToken ct = default);

	/// <summary>
	/// Checks whether the broadcaster is currently live and how many viewers
	/// they have. Takes the broadcast identifier (null = the signed-in channel).
	/// </summary>
	Task<LiveStatus> GetIsLiveAsync(string? identifier, CancellationToken ct = default);

	/// <summary>
	/// Returns the platform-specific live chat session ID. Takes the broadcast
	/// identifier (null = the signed-in channel).
	/// </summary>
	Task<string?> GetLiveChatIdAsync(string? identifier, CancellationToken ct = default);

	/// <summary>
	/// True if chat stream reads don't draw on a shared API quota.
	/// </summary>
	bool IsChatStreamQuotaFree { get; }

	// ── Broadcast discovery (YouTube; others stay on the defaults) ──
	// These back the channel-resolution dialog.

	/// <summary>
	/// Resolves a channel from a user-entered identifier — a channel URL (any
	/// <c>/@handle</c> or <c>/channel/UC…</c> form) or a bare <c>UC…</c> id.
	/// Null if the channel can't be found.
	/// </summary>
	Task<ChatUserInfo?> FindChannelAsync(string query, CancellationToken ct = default)
		=> Task.FromResult<ChatUserInfo?>(null);

	/// <summary>
	/// The signed-in user's own channel id — resolves the “my channel” shortcut
	/// without making them type their own handle. Null if there's no signed-in
	/// user or the platform can't say.
	/// </summary>
	Task<string?> GetSignedInChannelIdAsync(CancellationToken ct = default)
		=> Task.FromResult<string?>(null);

	/// <summary>
	/// The channel's public URL — the link people watch it on.
	/// </summary>
	Task<Uri?> GetChannelUrlAsync(string? identifier, CancellationToken ct = default)
		=> Task.FromResult<Uri?>(null);

	/// <summary>
	/// True if the platform can have several broadcasts live at once (YouTube);
	/// false where one broadcast per source is all there is (Twitch).
	/// </summary>
	bool SupportsMultipleBroadcasts => false;

	/// <summary>
	/// The channel's upcoming and currently-live broadcasts.
	/// </summary>
	Task<IReadOnlyList<LiveBroadcast>> GetScheduledBroadcastsAsync(string? identifier, CancellationToken ct = default)
		=> Task.FromResult<IReadOnlyList<LiveBroadcast>>([]);

	/// <summary>
	/// The channel's broadcasts that are live right now, one per stream.
	/// <paramref name="includeViewerCounts"/> asks for viewer counts where the
	/// platform reads them separately. The default derives a single broadcast
	/// from <see cref="GetIsLiveAsync"/> — right for platforms with one
	/// broadcast slot (Twitch).
	/// </summary>
	async Task<IReadOnlyList<LiveBroadcast>> GetActiveBroadcastsAsync(string? identifier, bool includeViewerCounts, CancellationToken ct = default) {
		// The live check comes first, so a channel that isn't live costs no chat-id lookup.
		var status = await GetIsLiveAsync(identifier, ct);
		if (!status.IsLive) {
			return [];
		}
		// A live channel can still yield no chat id. Null or empty gives no broadcast rather than
		// one with an empty id.
		var liveChatId = await GetLiveChatIdAsync(identifier, ct);
		// With one broadcast slot there is no separate broadcast id, so the chat id fills both
		// BroadcastId and LiveChatId. Title and BroadcasterId are left null, and
		// includeViewerCounts has no effect here because GetIsLiveAsync already carries the count.
		return string.IsNullOrEmpty(liveChatId)
			? []
			: [new LiveBroadcast(liveChatId, liveChatId, null, status.ViewerCount)];
	}
}
