using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Records;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// Persistence layer for user-configured mock chat accounts.
/// </summary>
internal interface IMockChatAccountStore
{
    /// <summary>
    /// Returns records; avatars resolve separately through ResolveAvatarUri.
    /// </summary>
    IReadOnlyList<MockChatAccountRecord> LoadAll();

    Task<MockChatAccountRecord> AddAsync(ChatPlatform platform, string displayName, string avatarSourcePath);

    /// <summary>
    /// avatarSourcePath defaults to null, so callers can update name, title and live flag alone.
    /// </summary>
    Task<MockChatAccountRecord> UpdateAsync(Guid id, string displayName, string demoBroadcastTitle, bool forceLive, string avatarSourcePath = null);

    Task RemoveAsync(Guid id);

    /// <summary>
    /// Resolves the avatar URI of a mock account record.
    /// </summary>
    Uri ResolveAvatarUri(MockChatAccountRecord record);
}
