#nullable enable

using Obvoto.Prompter.Services.Chat;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// One broadcast on a channel that's currently live or upcoming: what a
/// channel-resolution dialog lists. Carries its own <see cref="LiveChatId"/> and
/// <see cref="BroadcasterId"/>, the ids a chat read needs.
/// </summary>
internal sealed record LiveBroadcast(string BroadcastId, string LiveChatId, string? Title, int ViewerCount, string? BroadcasterId = null, DateTimeOffset? ScheduledStart = null);
