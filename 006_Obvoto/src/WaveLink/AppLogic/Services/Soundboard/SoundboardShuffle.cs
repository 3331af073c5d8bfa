namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
///     Picks the next sound to keep a shuffle scope from repeating itself too soon.
/// </summary>
/// <remarks>
///     A shuffle plays every sound once before any repeats, so no sound is played twice within
///     one play-through of its scope. Each scope — all sounds, uncategorised, or one category
///     — shuffles independently with memory of its own.
/// </remarks>
internal sealed class SoundboardShuffle
{
    /// <summary>
    /// Shared by every scope; calls to Next are serialised by the lock, so a Random instance that
    /// is not thread-safe is only used by one thread at a time.
    /// </summary>
    private readonly Random _random;
    private readonly Lock _lock = new();
    /// <summary>
    /// One round per scope, created on first use and kept for the life of the shuffle; rounds are
    /// never removed.
    /// </summary>
    private readonly Dictionary<SoundboardShuffleScope, Round> _rounds = [];

    public SoundboardShuffle() : this(Random.Shared)
    {
    }

    public SoundboardShuffle(Random random)
    {
        this._random = random;
    }

    /// <summary>Returns the id of the next sound to play across <paramref name="candidates" />.</summary>
    /// <remarks>
    ///     Sounds are drawn from <paramref name="candidates" /> in random order until the round
    ///     runs out, when the scope shuffles and plays through again. A set that changed since the
    ///     last call is handled transparently: taken sounds still in the set stay taken, and the
    ///     round continues with whatever has not been played.
    /// </remarks>
    /// <returns><see langword="null" /> when <paramref name="candidates" /> is empty.</returns>
    public Guid? Next(SoundboardShuffleScope scope, IReadOnlyList<Guid> candidates)
    {
        // Checked before the lock and before a round exists, so an empty set neither creates a
        // scope entry nor touches its memory.
        if (candidates.Count == 0)
        {
            return null;
        }

        using Lock.Scope _ = this._lock.EnterScope();
        if (!this._rounds.TryGetValue(scope, out Round? round))
        {
            round = new Round();
            this._rounds[scope] = round;
        }

        // Played may still hold ids no longer in candidates; they are ignored here, so a shrunken
        // set ends its round once every remaining id is taken.
        List<Guid> pool = candidates.Where(id => !round.Played.Contains(id)).ToList();
        if (pool.Count == 0)
        {
            // Round over — start afresh, but skip the last sound unless it is the only one, so
            // the same sound is not played twice in a row across the round boundary.
            round.Played.Clear();
            // With two or more candidates, filtering out Last always leaves at least one, so pool
            // is never empty before the draw.
            pool = candidates.Count == 1
                ? candidates.ToList()
                : candidates.Where(id => id != round.Last).ToList();
        }

        // Random.Next(n) returns 0..n-1, so pool must hold at least one id here.
        Guid chosen = pool[this._random.Next(pool.Count)];
        round.Played.Add(chosen);
        // Last survives Clear so the next round can avoid it; it may name a sound since removed,
        // in which case the filter excludes nothing.
        round.Last = chosen;
        return chosen;
    }

    private sealed class Round
    {
        public HashSet<Guid> Played { get; } = [];
        public Guid? Last { get; set; }
    }
}
