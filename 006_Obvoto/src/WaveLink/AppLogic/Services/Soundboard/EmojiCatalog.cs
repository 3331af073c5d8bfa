using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
///     Serves the bundled emoji dataset and persists the most-recently-picked emoji list
///     through <see cref="AppLogicSettings.RecentEmoji" />.
/// </summary>
public sealed class EmojiCatalog : IEmojiCatalog
{
    private readonly ISettingsService _settings;
    /// <summary>
    /// The dataset loads once on a worker thread on first request, and every caller shares the same
    /// task, so a failed load stays failed.
    /// </summary>
    private readonly Lazy<Task<IReadOnlyList<EmojiEntry>>> _entries;
    private readonly object _recentLock = new();
    private List<string>? _recent; // lazily loaded from settings on first touch

    public EmojiCatalog(ISettingsService settings)
    {
        _settings = settings;
        _entries = new Lazy<Task<IReadOnlyList<EmojiEntry>>>(() =>
            Task.Run(EmojiDataset.LoadBundled));
    }

    public int RecentLimit => 16;

    public Task<IReadOnlyList<EmojiEntry>> GetEntriesAsync() => _entries.Value;

    public IReadOnlyList<string> RecentlyUsed
    {
        get
        {
            lock (_recentLock)
            {
                // Returns a copy so callers never see later edits made under the lock.
                return Recent().ToList();
            }
        }
    }

    public event EventHandler? RecentlyUsedChanged;

    public void MarkUsed(string emoji)
    {
        if (string.IsNullOrEmpty(emoji))
        {
            return;
        }

        lock (_recentLock)
        {
            var list = Recent();

            // Promote to the front; trim to RecentLimit.
            list.Remove(emoji);
            list.Insert(0, emoji);
            if (list.Count > RecentLimit)
            {
                list.RemoveRange(RecentLimit, list.Count - RecentLimit);
            }

            // Persists a copy so the stored value is not the live list that later calls mutate.
            _settings.Set(AppLogicSettings.RecentEmoji, list.ToList());
        }

        // Raised outside the lock so handlers can read RecentlyUsed without contending for it.
        RecentlyUsedChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Caller must hold _recentLock; the cache is filled once, skipping empty and duplicate
    /// entries.
    /// </summary>
    private List<string> Recent()
    {
        // Clamp to RecentLimit on read in case the persisted list grew above it.
        return _recent ??= [.. (_settings.Get(AppLogicSettings.RecentEmoji) ?? [])
            .Where(e => !string.IsNullOrEmpty(e))
            .Distinct()
            .Take(RecentLimit)];
    }
}
