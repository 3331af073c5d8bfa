using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Datatypes.Records;

/// <summary>
/// A channel the user watches without owning it, as stored in settings.
/// </summary>
internal sealed record WatchedChatChannelRecord(Guid Id, ChatPlatform Platform, string ChannelId, string DisplayName, string AvatarUrl);
