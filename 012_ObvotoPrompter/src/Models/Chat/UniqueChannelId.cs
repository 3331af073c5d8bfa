namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Represents a unique identifier that combines a unique ID with a channel ID.
/// </summary>
/// <param name="UniqueId">The unique identifier.</param>
/// <param name="ChannelId">The channel identifier.</param>
internal record UniqueChannelId(string UniqueId, string ChannelId);
