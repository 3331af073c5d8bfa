namespace Obvoto.Prompter.Models.Chat;

/// Composite identity for a chat source.
/// <param name="BroadcasterId">The YouTube channel ID of the broadcaster, or null.</param>
internal record ChatSourceKey(string SourceId, string LiveChatId, string? BroadcasterId);
