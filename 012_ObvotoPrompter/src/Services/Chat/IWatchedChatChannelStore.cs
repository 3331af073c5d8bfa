using Obvoto.Prompter.Datatypes.Records;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// Persistence layer for the watched chat channels.
/// </summary>
internal interface IWatchedChatChannelStore
{
    IReadOnlyList<WatchedChatChannelRecord> LoadAll();

    void Add(WatchedChatChannelRecord record);

    void Remove(Guid id);
}
