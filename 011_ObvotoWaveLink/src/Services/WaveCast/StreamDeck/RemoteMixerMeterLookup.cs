using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// An indexed view of the remote <see cref="RemoteMixerViewModel" /> tree, so this computer's level
/// meter can resolve a matrix cell (or a remote-channel meter) without walking the tree on every read.
/// <para>
/// Subscriptions are computer-agnostic — <c>(Type, Id, SubId)</c> — and this owner's channel and mix ids
/// can coincide with a remote computer's, so the index keys the remote entities by their computer-namespaced
/// ids (see <see cref="RemoteMixerEntityId" />). <see cref="GetSource" /> only ever serves ids already known to
/// be computer-namespaced, so a local subscription can never resolve here.
/// </para>
/// <para>
/// The index is rebuilt as a whole and published as one immutable snapshot, so a reader always
/// sees a consistent set of maps without taking a lock.
/// </para>
/// </summary>
internal sealed class RemoteMixerMeterLookup {
    /// <summary>
    /// The current index. Swapped wholesale on rebuild.
    /// </summary>
    private volatile Snapshot _snapshot = Snapshot.Empty;

    /// <summary>
    /// Rebuilds the index from the latest tree, publishing it atomically.
    /// </summary>
    /// <param name="remoteMixer">The remote mixer tree to index.</param>
    /// <param name="computerName">The source computer's name, to namespace ids.</param>
    public void Rebuild(RemoteMixerViewModel remoteMixer, string computerName) {
        // A cache with no computer to namespace under can never produce a remote subscriber, so
        // there is nothing worth indexing — and publishing an empty snapshot still releases the
        // retired tree so it can be collected.
        if (computerName == null) {
            // Clearing here also drops the previous tree, so a stale computer's entities are not
            // left reachable.
            Clear();
            return;
        }

        Dictionary<string, RemoteMixerChannelViewModel> remoteChannels
            = new Dictionary<string, RemoteMixerChannelViewModel>(StringComparer.Ordinal);

        Dictionary<string, RemoteMixerMixViewModel> remoteMixes
            = new Dictionary<string, RemoteMixerMixViewModel>(StringComparer.Ordinal);

        Dictionary<(string ComputerName, string MixId), RemoteMixerElementViewModel> cells = new();

        foreach (RemoteMixerChannelViewModel channel in remoteMixer.Channels) {
            // Keys are namespaced so a remote channel id that matches one of this computer's ids
            // gets its own entry. If the tree lists an id twice, the later channel replaces the
            // earlier one.
            remoteChannels[RemoteMixerEntityId.Format(computerName, channel.Id)] = channel;
        }

        foreach (RemoteMixerMixViewModel mix in remoteMixer.Mixes) {
            string mixKey = RemoteMixerEntityId.Format(computerName, mix.Id);
            remoteMixes[mixKey] = mix;

            foreach (RemoteMixerElementViewModel element in mix.Elements) {
                // The cell key is (namespaced channel id, namespaced mix id), the same pair that
                // GetSource builds from Id and SubId. So the channel id is namespaced here too,
                // even though the tuple field is called ComputerName.
                cells[(RemoteMixerEntityId.Format(computerName, element.ChannelId), mixKey)] = element;
            }
        }

        // The three maps are fully built before this one volatile write. A reader sees either the
        // old set or the new set, never a mix of the two. The dictionaries are never written again
        // after this point.
        _snapshot = new Snapshot(remoteChannels, remoteMixes, cells);
    }

    /// <summary>
    /// Drops every indexed entity. Use when this cache is no longer the one for the current source —
    /// for example when the source computer goes away — so retired owner objects can be released.
    /// </summary>
    public void Clear() {
        // Replacing the reference is enough. Readers already holding the old snapshot finish
        // against it.
        _snapshot = Snapshot.Empty;
    }

    /// <summary>
    /// Resolves a computer-namespaced subscription to a meter reader, or <c>null</c> when it isn't one or the
    /// channel type is unsupported.
    /// <para>
    /// The reader looks the entity up by id in the current snapshot on every call rather than capturing it,
    /// so it keeps reporting a live value across index rebuilds.
    /// </para>
    /// </summary>
    /// <param name="config">The meter's subscription configuration.</param>
    /// <returns>A reader of the remote entity's level, or <c>null</c>.</returns>
    public Func<AudioLevel?>? GetSource(LevelMeterSubscriptionConfig config) {
        // Non-namespaced ids belong to this computer, so they return null here and are resolved
        // elsewhere.
        if (!RemoteMixerEntityId.IsRemote(config.Id)) {
            return null;
        }

        // The id and subId are copied into locals so the lambdas capture only the strings, not the
        // config object.
        string id = config.Id;
        string subId = config.SubId;
        // An unknown Type gives null now. A known Type whose entity is missing gives a reader that
        // returns null until a rebuild adds the entity.
        return config.Type switch {
            "mix" => () => _snapshot.Mixes.TryGetValue(id, out RemoteMixerMixViewModel? mix) ? mix.AudioLevel : null,

            "channel" when string.IsNullOrWhiteSpace(subId) => () =>
                _snapshot.Channels.TryGetValue(id, out RemoteMixerChannelViewModel? channel)
                    ? channel.AudioLevel
                    : null,

            // A matrix cell: need both the row (remote channel) and column (remote mix).
            "channel" => () =>
                _snapshot.Cells.TryGetValue((id, subId), out RemoteMixerElementViewModel? element)
                    ? element.AudioLevel
                    : null,

            _ => null
        };
    }

    /// <summary>
    /// Immutable lookup maps for the remote entities currently in the index.
    /// </summary>
    /// <param name="Channels">Remote channel details, keyed by computer-namespaced id.</param>
    /// <param name="Mixes">Remote mix details, keyed by computer-namespaced id.</param>
    /// <param name="Cells">Remote matrix cells, keyed by computer-namespaced channel id and computer-namespaced mix id.</param>
    private sealed record Snapshot(
        IReadOnlyDictionary<string, RemoteMixerChannelViewModel> Channels,
        IReadOnlyDictionary<string, RemoteMixerMixViewModel> Mixes,
        IReadOnlyDictionary<(string ComputerName, string MixId), RemoteMixerElementViewModel> Cells) {
        /// <summary>
        /// The empty index: no remote channels, mixes, or cells.
        /// </summary>
        public static readonly Snapshot Empty = new(
            new Dictionary<string, RemoteMixerChannelViewModel>(),
            new Dictionary<string, RemoteMixerMixViewModel>(),
            new Dictionary<(string ComputerName, string MixId), RemoteMixerElementViewModel>());
    }
}
