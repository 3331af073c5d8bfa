using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// The emoji list of the soundboard pad picker, with the recently used ones first.
/// </summary>
public interface IEmojiCatalog
{
    Task<IReadOnlyList<EmojiEntry>> GetEntriesAsync();
    IReadOnlyList<string> RecentlyUsed { get; }
    event EventHandler? RecentlyUsedChanged;
    void MarkUsed(string emoji);
}
