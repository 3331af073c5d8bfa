using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Latest-value inbox for remote level-meter values. Receiving threads call <see cref="Post"/>;
/// a single reader takes the swapped snapshot via <see cref="Take"/>, so many frames are
/// batched into one read. The lock only guards the accumulation and the swap.
/// </summary>
internal sealed class RemoteLevelMeterInbox
{
    private readonly System.Threading.Lock _lock = new();
    private Dictionary<string, AudioLevel> _pendingMixes = [];
    private Dictionary<string, AudioLevel> _pendingChannels = [];

    // The previously published collections, reused as the next accumulation target so a steady
    // tick rate allocates nothing.
    private Dictionary<string, AudioLevel> _takenMixes = [];
    private Dictionary<string, AudioLevel> _takenChannels = [];

    public void Post(RemoteLevelMeterSnapshot snapshot)
    {
        // Later posts overwrite earlier values for the same id, so only the latest level per mix
        // or channel reaches the reader.
        using (this._lock.EnterScope())
        {
            foreach (RemoteLevelMeterDto mix in snapshot.Mixes)
            {
                this._pendingMixes[mix.Id] = new AudioLevel(mix.Left, mix.Right);
            }

            foreach (RemoteLevelMeterDto channel in snapshot.Channels)
            {
                this._pendingChannels[channel.Id] = new AudioLevel(channel.Left, channel.Right);
            }
        }
    }

    /// <summary>
    /// Swaps the accumulated snapshot out, leaving empty dictionaries behind to receive the next
    /// frames. The returned dictionaries stay valid only until the next <see cref="Take"/> —
    /// call holders must finish reading them before then.
    /// </summary>
    public (IReadOnlyDictionary<string, AudioLevel> Mixes, IReadOnlyDictionary<string, AudioLevel> Channels) Take()
    {
        // Clearing happens outside the lock because only the single reader touches the taken
        // dictionaries; this is what invalidates the previous Take result.
        this._takenMixes.Clear();
        this._takenChannels.Clear();

        // Swapping rather than copying keeps the lock short and reuses the two dictionary pairs
        // back and forth.
        using (this._lock.EnterScope())
        {
            (this._pendingMixes, this._takenMixes) = (this._takenMixes, this._pendingMixes);
            (this._pendingChannels, this._takenChannels) = (this._takenChannels, this._pendingChannels);
        }

        return (this._takenMixes, this._takenChannels);
    }

    /// <summary>
    /// Drops the accumulated values that have not been taken yet.
    /// </summary>
    public void Clear()
    {
        using (this._lock.EnterScope())
        {
            // Only pending values are dropped; a snapshot already handed out by Take stays
            // readable until the next Take.
            this._pendingMixes.Clear();
            this._pendingChannels.Clear();
        }
    }
}
