/*
 * Stores the watched channels as one list in settings: every change reads the whole list, edits a
 * copy, and writes the full list back.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes.Records;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// The watched chat channels, stored as a list in settings like the mock chat accounts.
/// </summary>
internal sealed class WatchedChatChannelStore(ISettingsService settings) : IWatchedChatChannelStore
{
    /// <summary>
    /// Returns a copied snapshot, so later Add or Remove calls do not show up in a list already
    /// handed out.
    /// </summary>
    public IReadOnlyList<WatchedChatChannelRecord> LoadAll() =>
        [.. settings.Get<IList<WatchedChatChannelRecord>>(Settings.WatchedChatChannels)];

    /// <summary>
    /// Nothing checks for an existing Id, so adding the same record twice stores two entries, and a
    /// later Remove deletes both.
    /// </summary>
    public void Add(WatchedChatChannelRecord record)
    {
        var records = settings.Get<IList<WatchedChatChannelRecord>>(Settings.WatchedChatChannels).ToList();
        records.Add(record);
        settings.Set<IList<WatchedChatChannelRecord>>(Settings.WatchedChatChannels, records);
    }

    public void Remove(Guid id)
    {
        var records = settings.Get<IList<WatchedChatChannelRecord>>(Settings.WatchedChatChannels).ToList();
        // Settings are written only when at least one record matched; an unknown id leaves the
        // stored list untouched.
        if (records.RemoveAll(record => record.Id == id) > 0)
        {
            settings.Set<IList<WatchedChatChannelRecord>>(Settings.WatchedChatChannels, records);
        }
    }
}
