/*
 * Watches a remote mixer view model, its connection, its channels, its mixes and the elements of
 * each mix, and turns their property and collection changes into batched notifications raised
 * through Changed. Handlers record per-id part flags or set a whole-mixer flag, then queue one
 * Flush on the dispatcher queue, so changes arriving before that flush merge into one batch.
 * Collection changes mark observations stale, and Flush resubscribes before building the
 * notification. Start must run before anything is observed, and Stop detaches everything and drops
 * pending state. ExposedComputerName is derived from license, connection, mix count and remote
 * name, and any change to it is reported as a whole-mixer change.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.WaveCast;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// What the coalescer reports after a remote mixer change.
/// </summary>
/// <remarks>
/// A whole-mixer change is reported as such rather than enumerated part-by-part;
/// the channel and mix dictionaries are then empty. Otherwise channel and mix entries
/// carry the part flags that changed.
/// </remarks>
internal sealed record RemoteMixerChanges(
    bool IsMixerChanged,
    IReadOnlyDictionary<string, RemoteChannelParts> Channels,
    IReadOnlyDictionary<string, RemoteMixParts> Mixes);

/// <summary>
/// Turns property and collection changes on a connected remote mixer into coalesced <see cref="RemoteMixerChanges"/> notifications.
/// </summary>
internal sealed class RemoteMixerChangeTracker
{
    /// <summary>
    /// Shared empty dictionaries reported with whole-mixer changes, so no new empty instance is
    /// built for each flush.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, RemoteChannelParts> NoChannels =
        new Dictionary<string, RemoteChannelParts>();

    private static readonly IReadOnlyDictionary<string, RemoteMixParts> NoMixes =
        new Dictionary<string, RemoteMixParts>();

    private readonly IWaveCastEngine _engine;
    private readonly IDispatcherQueueWrapper _dispatcher;

    /// <summary>
    /// One observation context per observed view model, keyed by instance; Sync adds contexts for
    /// new members and unsubscribes those for removed ones.
    /// </summary>
    private readonly Dictionary<RemoteMixerChannelViewModel, ObservationContext<RemoteMixerChannelViewModel>> _channelObservations = new();
    private readonly Dictionary<RemoteMixerMixViewModel, ObservationContext<RemoteMixerMixViewModel>> _mixObservations = new();
    /// <summary>
    /// Cells are mix elements, gathered from the Elements collection of every mix.
    /// </summary>
    private readonly Dictionary<RemoteMixerElementViewModel, ObservationContext<RemoteMixerElementViewModel>> _cellObservations = new();

    /// <summary>
    /// Part flags pending since the last flush, keyed by ordinal id; repeated changes OR into one
    /// entry, so Level then Muted for the same channel yields Level | Muted.
    /// </summary>
    private readonly Dictionary<string, RemoteChannelParts> _pendingChannels = new(StringComparer.Ordinal);
    private readonly Dictionary<string, RemoteMixParts> _pendingMixes = new(StringComparer.Ordinal);

    /// <summary>
    /// Non-null only between Start and Stop; queued callbacks check it so they do nothing after
    /// Stop.
    /// </summary>
    private RemoteMixerViewModel? _remoteMixer;
    private bool _isLicensed;
    private bool _isMixerChanged;
    /// <summary>
    /// Set by channel, mix or element collection changes; Flush resyncs observations only when this
    /// is true.
    /// </summary>
    private bool _areObservationsStale;
    /// <summary>
    /// Keeps at most one Flush waiting on the dispatcher; cleared when Flush starts or when
    /// enqueueing fails.
    /// </summary>
    private bool _isFlushQueued;

    public RemoteMixerChangeTracker(IWaveCastEngine engine, IDispatcherQueueWrapper dispatcher)
    {
        _engine = engine;
        _dispatcher = dispatcher;
    }

    /// <summary>
    /// The mixer currently being tracked, or <see langword="null"/> while nothing is.
    /// </summary>
    public RemoteMixerViewModel? RemoteMixer => _remoteMixer;

    /// <summary>
    /// The computer name of the exposed mixer, or <see langword="null"/> while nothing is exposed.
    /// </summary>
    public string? ExposedComputerName { get; private set; }

    public event Action<RemoteMixerChanges>? Changed;

    /// <summary>
    /// A second call while a mixer is tracked returns without doing anything, even for a different
    /// mixer, so Stop must run first.
    /// </summary>
    public void Start(RemoteMixerViewModel remoteMixer)
    {
        if (_remoteMixer is not null)
        {
            return;
        }

        _remoteMixer = remoteMixer;

        _engine.LicenseStateChanged += OnLicenseStateChanged;
        // The state is read after subscribing, so a license change between the two calls still
        // reaches the handler.
        _isLicensed = _engine.GetLicenseState().IsLicensed();

        remoteMixer.PropertyChanged += OnRemoteMixerPropertyChanged;
        remoteMixer.Connection.PropertyChanged += OnConnectionPropertyChanged;
        remoteMixer.Channels.CollectionChanged += OnMixerCollectionChanged;
        remoteMixer.Mixes.CollectionChanged += OnMixerCollectionChanged;

        // Observations are taken before UpdateExposure, which may queue a flush that expects them
        // to be in place.
        SyncObservations();
        UpdateExposure();
    }

    /// <summary>
    /// Undoes every subscription made by Start and by the observation contexts. _isFlushQueued is
    /// left as is; an already queued Flush sees the null mixer and returns.
    /// </summary>
    public void Stop()
    {
        RemoteMixerViewModel? mixer = _remoteMixer;
        if (mixer is null)
        {
            return;
        }

        _engine.LicenseStateChanged -= OnLicenseStateChanged;
        mixer.PropertyChanged -= OnRemoteMixerPropertyChanged;
        mixer.Connection.PropertyChanged -= OnConnectionPropertyChanged;
        mixer.Channels.CollectionChanged -= OnMixerCollectionChanged;
        mixer.Mixes.CollectionChanged -= OnMixerCollectionChanged;

        Unobserve(_channelObservations);
        Unobserve(_mixObservations);
        Unobserve(_cellObservations);

        _remoteMixer = null;
        ExposedComputerName = null;

        _pendingChannels.Clear();
        _pendingMixes.Clear();
        _isMixerChanged = false;
        _areObservationsStale = false;
    }

    private void OnLicenseStateChanged(object? sender, WaveCastLicenseState state)
    {
        // Hop to the UI queue, which every other handler here also runs on.
        _dispatcher.TryEnqueue(() =>
        {
            // The tracker may have been stopped between the event and this queued callback.
            if (_remoteMixer is null)
            {
                return;
            }

            _isLicensed = state.IsLicensed();
            UpdateExposure();
        });
    }

    private void OnRemoteMixerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // A new remote name only affects exposure, which queues a whole-mixer change if the
            // exposed name differs.
            case nameof(RemoteMixerViewModel.RemoteName):
                UpdateExposure();
                break;
            case nameof(RemoteMixerViewModel.ResolvedRemoteName):
                QueueMixerChanged();
                break;
        }
    }

    private void OnConnectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // nameof on the member access yields just "IsConnected".
        if (e.PropertyName == nameof(RemoteMixerViewModel.Connection.IsConnected))
        {
            UpdateExposure();
        }
    }

    /// <summary>
    /// Observations are not resynced here but in the next Flush, so several collection changes in
    /// one batch cost one resync. Exposure is recomputed because it depends on the mix count.
    /// </summary>
    private void OnMixerCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        _areObservationsStale = true;
        UpdateExposure();
        QueueMixerChanged();
    }

    private void UpdateExposure()
    {
        RemoteMixerViewModel? mixer = _remoteMixer;
        if (mixer is null)
        {
            return;
        }

        // For example, a licensed, connected mixer whose last mix is removed changes the exposed
        // name from RemoteName to null and queues a whole-mixer change; an unchanged result queues
        // nothing.
        string? name = _isLicensed
            && mixer.Connection.IsConnected
            && mixer.Mixes.Count > 0
            && !string.IsNullOrEmpty(mixer.RemoteName)
            ? mixer.RemoteName
            : null;

        if (name == ExposedComputerName)
        {
            return;
        }

        ExposedComputerName = name;
        QueueMixerChanged();
    }

    private void SyncObservations()
    {
        RemoteMixerViewModel? mixer = _remoteMixer;
        if (mixer is null)
        {
            return;
        }

        Sync(_channelObservations, mixer.Channels, ObserveChannel);
        Sync(_mixObservations, mixer.Mixes, ObserveMix);

        // Cells are tracked from the elements of every mix.
        Sync(_cellObservations, mixer.Mixes.SelectMany(mix => mix.Elements), ObserveCell);
    }

    /// <summary>
    /// Reconciles an observation dictionary with the current members: first unsubscribes and drops
    /// contexts for members that are gone, then creates and subscribes contexts for new ones.
    /// Members already observed keep their context, so nobody is subscribed twice.
    /// </summary>
    private static void Sync<T>(
        Dictionary<T, ObservationContext<T>> observations,
        IEnumerable<T> current,
        Func<T, ObservationContext<T>> observe)
        where T : notnull
    {
        // Members are matched by T's default equality; duplicates in the source collapse to one
        // observation.
        HashSet<T> currentSet = current.ToHashSet();

        // ToArray takes a snapshot so entries can be removed while iterating.
        foreach ((T member, ObservationContext<T> context) in observations.ToArray())
        {
            if (currentSet.Contains(member))
            {
                continue;
            }

            context.UnsubscribeAll();
            observations.Remove(member);
        }

        foreach (T member in currentSet)
        {
            if (!observations.ContainsKey(member))
            {
                ObservationContext<T> context = observe(member);
                context.SubscribeAll();
                observations[member] = context;
            }
        }
    }

    private static void Unobserve<T>(Dictionary<T, ObservationContext<T>> observations)
        where T : notnull
    {
        foreach (ObservationContext<T> context in observations.Values)
        {
            context.UnsubscribeAll();
        }

        observations.Clear();
    }

    /// <summary>
    /// Observes one channel: its own properties, its effects, and its input channel collection.
    /// </summary>
    private ObservationContext<RemoteMixerChannelViewModel> ObserveChannel(RemoteMixerChannelViewModel channel)
    {
        // Effects and InputChannels are captured once, so each remove delegate detaches from the
        // same instance its add delegate used.
        RemoteChannelEffectsViewModel effects = channel.Effects;
        ObservableCollection<IAsyncInputDescription> inputChannels = channel.InputChannels;

        return new ObservationContext<RemoteMixerChannelViewModel>(channel)
            .Add(
                (_, e) =>
                {
                    switch (e.PropertyName)
                    {
                        // Level and mute changes become per-channel part flags, while name, icon
                        // and app-channel changes are reported as a whole-mixer change.
                        case nameof(RemoteMixerChannelViewModel.InputChannelVolume):
                            QueueChannel(channel.Id, RemoteChannelParts.Level);
                            break;
                        case nameof(RemoteMixerChannelViewModel.IsMuted):
                            QueueChannel(channel.Id, RemoteChannelParts.Muted);
                            break;
                        case nameof(RemoteMixerChannelViewModel.Name):
                        case nameof(RemoteMixerChannelViewModel.SelectedIcon):
                        case nameof(RemoteMixerChannelViewModel.IsAppChannel):
                            QueueMixerChanged();
                            break;
                    }
                },
                handler => channel.PropertyChanged += handler,
                handler => channel.PropertyChanged -= handler)
            .Add(
                (_, _) => QueueChannel(channel.Id, RemoteChannelParts.Effects),
                handler => effects.PropertyChanged += handler,
                handler => effects.PropertyChanged -= handler)
            .Add(
                (_, _) => QueueMixerChanged(),
                handler => inputChannels.CollectionChanged += handler,
                handler => inputChannels.CollectionChanged -= handler);
    }

    private ObservationContext<RemoteMixerMixViewModel> ObserveMix(RemoteMixerMixViewModel mix)
    {
        ObservableCollection<RemoteMixerElementViewModel> elements = mix.Elements;

        return new ObservationContext<RemoteMixerMixViewModel>(mix)
            .Add(
                (_, e) =>
                {
                    switch (e.PropertyName)
                    {
                        case nameof(RemoteMixerMixViewModel.Volume):
                            QueueMix(mix.Id, RemoteMixParts.Level);
                            break;
                        case nameof(RemoteMixerMixViewModel.IsMuted):
                            QueueMix(mix.Id, RemoteMixParts.Muted);
                            break;
                        case nameof(RemoteMixerMixViewModel.Name):
                        case nameof(RemoteMixerMixViewModel.SelectedIcon):
                            QueueMixerChanged();
                            break;
                    }
                },
                handler => mix.PropertyChanged += handler,
                handler => mix.PropertyChanged -= handler)
            .Add(
                (_, _) =>
                {
                    // Added or removed elements change the set of cells, so observations are
                    // marked stale for the next Flush to resync.
                    _areObservationsStale = true;
                    QueueMixerChanged();
                },
                handler => elements.CollectionChanged += handler,
                handler => elements.CollectionChanged -= handler);
    }

    /// <summary>
    /// Cell changes are reported against the channel the cell belongs to, as its Mixes part, not
    /// against the mix that holds the cell.
    /// </summary>
    private ObservationContext<RemoteMixerElementViewModel> ObserveCell(RemoteMixerElementViewModel cell)
    {
        return new ObservationContext<RemoteMixerElementViewModel>(cell)
            .Add(
                (_, e) =>
                {
                    if (e.PropertyName is nameof(RemoteMixerElementViewModel.VolumeLevel)
                        or nameof(RemoteMixerElementViewModel.IsMuted)
                        or nameof(RemoteMixerElementViewModel.IsInMix))
                    {
                        QueueChannel(cell.ChannelId, RemoteChannelParts.Mixes);
                    }
                },
                handler => cell.PropertyChanged += handler,
                handler => cell.PropertyChanged -= handler);
    }

    private void QueueChannel(string? channelId, RemoteChannelParts parts)
    {
        // Null or empty ids are dropped without queuing a flush.
        if (string.IsNullOrEmpty(channelId))
        {
            return;
        }

        // GetValueOrDefault gives the enum's zero value for a new id, so the first flag is stored
        // as it is.
        _pendingChannels[channelId] = _pendingChannels.GetValueOrDefault(channelId) | parts;
        QueueFlush();
    }

    private void QueueMix(string? mixId, RemoteMixParts parts)
    {
        if (string.IsNullOrEmpty(mixId))
        {
            return;
        }

        _pendingMixes[mixId] = _pendingMixes.GetValueOrDefault(mixId) | parts;
        QueueFlush();
    }

    private void QueueMixerChanged()
    {
        _isMixerChanged = true;
        QueueFlush();
    }

    private void QueueFlush()
    {
        if (_isFlushQueued)
        {
            return;
        }

        _isFlushQueued = true;
        // When TryEnqueue returns false the flag is reset so a later change can try again; pending
        // entries stay until that flush runs.
        if (!_dispatcher.TryEnqueue(Flush))
        {
            _isFlushQueued = false;
        }
    }

    private void Flush()
    {
        _isFlushQueued = false;

        if (_remoteMixer is null)
        {
            return;
        }

        // Stale observations are brought current before the notification is built.
        if (_areObservationsStale)
        {
            _areObservationsStale = false;
            SyncObservations();
        }

        // A whole-mixer change takes precedence: pending channel and mix flags are discarded and
        // empty dictionaries reported. Otherwise the pending maps are copied, so the clears below
        // do not empty what subscribers receive.
        RemoteMixerChanges changes = _isMixerChanged
            ? new RemoteMixerChanges(true, NoChannels, NoMixes)
            : new RemoteMixerChanges(
                false,
                new Dictionary<string, RemoteChannelParts>(_pendingChannels),
                new Dictionary<string, RemoteMixParts>(_pendingMixes));

        // State is reset before Changed is raised, so changes queued by subscribers during the
        // event start a new batch.
        _isMixerChanged = false;
        _pendingChannels.Clear();
        _pendingMixes.Clear();

        if (!changes.IsMixerChanged && changes.Channels.Count == 0 && changes.Mixes.Count == 0)
        {
            return;
        }

        // Subscribers run on the dispatcher queue, inside Flush.
        Changed?.Invoke(changes);
    }
}
