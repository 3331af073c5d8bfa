using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;
using Microsoft.Extensions.Logging;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Reconciles Wave Cast state between the LAN and the local audio engine.
/// Owns three things:
/// 
///   1. Host channel provisioning. Each remote mix this PC receives is bound to a channel
///      here — an existing one the user picked, or one provisioned for it — and the binding
///      is recorded in the routing ledger.
///   2. Send streams. A local mix flagged with a Wave Cast output gets its own send stream
///      attached to the engine.
///   3. Disconnect/reconnect lifecycle. On disconnect, dynamic capture is detached and
///      RECEIVE BINDINGS ARE PRESERVED — only the audio streams are removed. On
///      reconnect, persisted bindings are rediscovered and re-activated.
/// </summary>
internal sealed class WaveCastAudioRouter : IWaveCastAudioRouter
{
    private readonly IWaveCastEngine _engine;
    private readonly IRemoteMixerStateStore _remoteStore;
    private readonly IAudioMixer _audioMixer;
    private readonly IWaveCastChannelProvisioner _provisioner;
    private readonly IRemoteMixerSyncService _syncService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IWaveCastRoutingLedger _ledger;
    private readonly IWaveCastRoutingGate _gate;
    private readonly IWaveCastFeedbackLoopGuard _loopGuard;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<WaveCastAudioRouter> _logger;

    private readonly Lock _routerLock = new();
    private readonly HashSet<string> _activeSendStreams = new();

    private readonly record struct WaveCastReceiveBinding(
        IVirtualAudioInputModel HostChannel,
        AudioAppModel Session);

    private readonly Dictionary<string, WaveCastReceiveBinding> _activeReceiveChannels = new();
    private readonly HashSet<IAudioMixModel> _observedMixes = new();
    private readonly HashSet<string> _parkedKeys = new();
    private readonly HashSet<string> _suppressedReceiveKeys = new();

    // Edges parked until the peer confirms they are routed again.
    private readonly HashSet<string> _awaitingRoutedConfirmation = new();

    // Edges a destination-picker call is still working on.
    private readonly HashSet<string> _pendingPickKeys = new();

    // Receive edges currently on hold to keep a feedback loop from forming.
    private readonly HashSet<string> _feedbackLoopHeldKeys = new();

    // Latest snapshot ingested while the routing gate was closed.
    private RemoteMixerSnapshot? _deferredSnapshot;

    private bool _connected;
    private bool _disposed;

    public WaveCastAudioRouter(
        IWaveCastEngine engine,
        IRemoteMixerStateStore remoteStore,
        IAudioMixer audioMixer,
        IWaveCastChannelProvisioner provisioner,
        IRemoteMixerSyncService syncService,
        IAudioDeviceManager audioDeviceManager,
        IWaveCastRoutingLedger ledger,
        IWaveCastRoutingGate gate,
        IWaveCastFeedbackLoopGuard loopGuard,
        IDispatcherQueueWrapper dispatcher,
        ILogger<WaveCastAudioRouter> logger)
    {
        _engine = engine;
        _remoteStore = remoteStore;
        _audioMixer = audioMixer;
        _provisioner = provisioner;
        _syncService = syncService;
        _audioDeviceManager = audioDeviceManager;
        _ledger = ledger;
        _loopGuard = loopGuard;
        _dispatcher = dispatcher;
        _logger = logger;
        _gate = gate;

        _engine.StateChanged += OnEngineStateChanged;
        _remoteStore.RemoteMixerSnapshotReceived += OnRemoteSnapshot;
        _audioMixer.AudioMixChanged += OnLocalMixerChanged;
        _gate.Resumed += OnRoutingGateResumed;
        _loopGuard.Reevaluated += OnFeedbackLoopReevaluated;

        RebindLocalMixListeners();
        DiscoverPersistedReceiveBindings();
    }

    /// <summary>
    /// Scans all input channels for AudioAppModels with a WaveCastBinding and registers them
    /// in _activeReceiveChannels so reconciliation can treat them as already-bound.
    /// Called at startup, on connect, and after the mixer reloads inputs from disk.
    /// Also drops bindings whose host channel was removed from the mixer without going through
    /// the router, so a dead binding does not block re-creation.
    /// </summary>
    private void DiscoverPersistedReceiveBindings()
    {
        using var scope = _routerLock.EnterScope();

        // Only virtual inputs can host a Wave Cast binding, so the live set is built from those
        // alone; reference equality against HostChannel decides staleness.
        var liveChannels = new HashSet<IVirtualAudioInputModel>(
            _audioMixer.Inputs.OfType<IVirtualAudioInputModel>());

        // ToList materialises the stale keys first, because removing from _activeReceiveChannels
        // while enumerating it would throw.
        foreach (var staleKey in _activeReceiveChannels
            .Where(kv => !liveChannels.Contains(kv.Value.HostChannel))
            .Select(kv => kv.Key)
            .ToList())
        {
            _logger.LogInformation(
                "Dropping stale Wave Cast binding {Key} — host channel no longer in mixer", staleKey);
            _activeReceiveChannels.Remove(staleKey);
            // A hold on a dropped key would otherwise outlive its binding and make a later binding
            // under the same key look held.
            _feedbackLoopHeldKeys.Remove(staleKey);
        }

        foreach (var channel in liveChannels)
        {
            foreach (var session in channel.AudioSessions)
            {
                var binding = session.WaveCastBinding;
                if (binding is null) continue;

                var streamKey = BuildStreamKey(binding.SourceComputerName, binding.SourceRemoteMixId);
                // The indexer overwrites, so rediscovering a binding already tracked replaces it
                // with the live channel and session rather than adding a duplicate.
                _activeReceiveChannels[streamKey] = new WaveCastReceiveBinding(channel, session);
                // Seeding only fills a missing ledger entry, so an existing entry, including a
                // removed one, is not overwritten on every scan.
                _ledger.SeedRoutedIfMissing(binding.SourceComputerName, binding.SourceRemoteMixId,
                    session.AppInfo.DisplayName, _engine.GetLocalComputerName(), channel.InputId.Id, channel.Name);
                _logger.LogInformation(
                    "Discovered persisted Wave Cast binding {Key} on channel {ChannelId}",
                    streamKey, channel.InputId);
            }
        }
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        _engine.StateChanged -= OnEngineStateChanged;
        _remoteStore.RemoteMixerSnapshotReceived -= OnRemoteSnapshot;
        _audioMixer.AudioMixChanged -= OnLocalMixerChanged;
        _gate.Resumed -= OnRoutingGateResumed;
        _loopGuard.Reevaluated -= OnFeedbackLoopReevaluated;
        UnbindLocalMixListeners();
        DetachAll();
    }

    // -- Stream keys & lookups ---------------------------------------------------------------

    private static string BuildStreamKey(string senderComputerName, string mixId) =>
        new WaveCastStreamKey(senderComputerName, mixId).ToString();

    // -- Event handlers ----------------------------------------------------------------------

    private void OnEngineStateChanged(object? sender, WaveCastApplicationState state)
    {
        bool nowConnected = state == WaveCastApplicationState.Connected;

        // Compute the park-set before flipping _connected, otherwise a reconcile snapshot
        // landing between the two could act on edges that should be parked.
        string? localComputerName;
        using (var scope = _routerLock.EnterScope())
        {
            // Repeated events for the same state are ignored, so the park set is rebuilt and
            // streams are torn down only on a real transition.
            if (nowConnected == _connected) return;

            // Confirmations from the previous session are cleared in both directions; a connect
            // starts with only the ledger-derived park set.
            _awaitingRoutedConfirmation.Clear();
            if (nowConnected)
            {
                _parkedKeys.Clear();
                // Every edge the ledger knows is parked on connect, so a snapshot arriving before
                // the routing gate settles does not auto-provision channels for them.
                foreach (var entry in _ledger.GetAll())
                    _parkedKeys.Add(BuildStreamKey(entry.SourceComputerName, entry.SourceMixId));
            }

            _connected = nowConnected;
        }

        if (!nowConnected)
        {
            _logger.LogInformation(
                "Wave Cast disconnected — detaching audio streams (channels are kept, marked unavailable)");
            // DetachAll runs outside the first lock block; it takes the router lock itself.
            DetachAll();
            return;
        }

        _logger.LogInformation("Wave Cast connected — restoring send streams for mixes flagged HasWaveCastOutput");

        // The mixer may not have initialised by the time the engine first connects, in
        // which case the constructor's scan finds nothing.
        DiscoverPersistedReceiveBindings();
        localComputerName = _engine.GetLocalComputerName();

        foreach (var mix in _audioMixer.Mixes)
        {
            if (!mix.HasWaveCastOutput) continue;

            using (var scope = _routerLock.EnterScope())
            {
                // The local send edge is parked as well, so it follows the same gate handling as
                // the remote edges.
                _parkedKeys.Add(BuildStreamKey(localComputerName, mix.AudioMixId.Id));
            }

            var ledgerEntry = _ledger.TryGet(localComputerName, mix.AudioMixId.Id);
            // A stream is pushed here only when the ledger has no routed entry with a destination;
            // mixes routed to a named peer wait for ReconcileSendStreams, which checks that peer.
            if (ledgerEntry is null || !ledgerEntry.IsRouted || string.IsNullOrEmpty(ledgerEntry.DestinationComputerName))
            {
                // For a flagged mix with no destination this seeds an empty destination computer
                // name.
                _ledger.SeedRoutedIfMissing(localComputerName, mix.AudioMixId.Id, mix.Name,
                    mix.WaveCastDestination?.ComputerName ?? string.Empty, mix.WaveCastDestination?.ChannelId, null);
                TryAddSendStream(mix);
            }
        }

        // Establish the receive direction independently of our send direction.
        var snapshot = _remoteStore.LatestRemoteSnapshot;
        if (snapshot is not null)
        {
            ReconcileReceiveStreams(snapshot);
        }
    }

    /// <summary>
    /// This handler rebinds listeners on every collection change, so mixes added or removed since
    /// the last change get their WaveCastOutputChanged subscription updated.
    /// </summary>
    private void OnLocalMixerChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        RebindLocalMixListeners();

        // After mixer.AddInput(), the mixer reloads from disk. Re-discover persisted bindings
        // BEFORE touching _activeReceiveChannels, otherwise reconcile thinks the freshly
        // provisioned channels are untracked and recreates them.
        if (e is AudioInputCollectionChangedEventArgs { Action: CollectionAction.Reload })
        {
            _logger.LogInformation(
                "Audio input collection reloaded — re-discovering persisted Wave Cast receive bindings");
            DiscoverPersistedReceiveBindings();

            List<(string key, WaveCastReceiveBinding binding)> keysToReconnect;
            using (var scope = _routerLock.EnterScope())
            {
                // Bindings are rediscovered even while disconnected, but streams are re-attached
                // only while connected.
                if (!_connected) return;

                // Collect under the lock, re-attach after it is released.
                keysToReconnect = _activeReceiveChannels
                    .Select(kv => (key: kv.Key, binding: kv.Value))
                    .ToList();
            }

            foreach (var (key, binding) in keysToReconnect)
            {
                // ReattachReceiveStream takes the router lock itself and, if a feedback loop is
                // found, holds the stream instead of opening it.
                ReattachReceiveStream(key, binding);
            }
        }
    }

    private void RebindLocalMixListeners()
    {
        // Unbinding first keeps a mix that stays in the collection from being subscribed twice and
        // firing the handler twice.
        UnbindLocalMixListeners();
        foreach (var mix in _audioMixer.Mixes)
        {
            mix.WaveCastOutputChanged += OnLocalMixWaveCastOutputChanged;
            using (var scope = _routerLock.EnterScope())
            {
                _observedMixes.Add(mix);
            }
        }
    }

    private void UnbindLocalMixListeners()
    {
        List<IAudioMixModel> observed;
        using (var scope = _routerLock.EnterScope())
        {
            // The set is copied and cleared under the lock, and the handlers are detached outside
            // it.
            observed = [.. _observedMixes];
            _observedMixes.Clear();
        }
        foreach (var mix in observed)
        {
            mix.WaveCastOutputChanged -= OnLocalMixWaveCastOutputChanged;
        }
    }

    private void OnLocalMixWaveCastOutputChanged(object? sender, EventArgs e)
    {
        // Events from senders that are not IAudioMixModel are ignored.
        if (sender is not IAudioMixModel mix) return;

        var localComputerName = _engine.GetLocalComputerName();
        var destinationComputerName = mix.WaveCastDestination?.ComputerName ?? string.Empty;

        if (mix.HasWaveCastOutput)
        {
            // Stamp intent before the send stream exists.
            _ledger.MarkRouted(localComputerName, mix.AudioMixId.Id, mix.Name,
                destinationComputerName, mix.WaveCastDestination?.ChannelId);
            TryAddSendStream(mix);
        }
        else
        {
            // The removal is recorded before the stream is torn down, and it is recorded even when
            // no send stream was active.
            _ledger.MarkRemoved(localComputerName, mix.AudioMixId.Id, destinationComputerName);
            TryRemoveSendStream(mix);
        }
    }

    private void TryAddSendStream(IAudioMixModel mix)
    {
        var localComputerName = _engine.GetLocalComputerName();
        var streamKey = BuildStreamKey(localComputerName, mix.AudioMixId.Id);

        using var scope = _routerLock.EnterScope();
        // The connected check and the add happen under one lock, so two concurrent callers cannot
        // both open a stream for the same key.
        if (!_connected || _activeSendStreams.Contains(streamKey)) return;

        // The send stream needs the mix's endpoint id, resolved through the device manager.
        var inputId = mix.AudioDeviceInfo.Id;
        if (string.IsNullOrEmpty(inputId))
        {
            _logger.LogWarning(
                "Mix {MixId} has no WASAPI endpoint id — cannot send to Wave Cast",
                mix.AudioMixId.Id);
            return;
        }

        var deviceModel = _audioDeviceManager.GetAudioDeviceFromInputId(inputId);
        if (deviceModel is null)
        {
            _logger.LogWarning(
                "Mix {MixId} capture endpoint {EndpointId} not found in device set — cannot send to Wave Cast",
                mix.AudioMixId.Id, inputId);
            return;
        }

        var endpointId = deviceModel.EndpointId;
        // The key is recorded only when the engine accepts the stream; a rejected add can be
        // retried on the next trigger.
        if (_engine.AddWaveCastSendStream(streamKey, endpointId))
        {
            _activeSendStreams.Add(streamKey);
            _logger.LogInformation(
                "Added Wave Cast send stream {Key} (endpoint {Endpoint})", streamKey, endpointId);
        }
    }

    private void TryRemoveSendStream(IAudioMixModel mix)
    {
        var localComputerName = _engine.GetLocalComputerName();
        var streamKey = BuildStreamKey(localComputerName, mix.AudioMixId.Id);

        using var scope = _routerLock.EnterScope();
        // Remove doubles as the test, so removing a stream that was never added does nothing and
        // never calls the engine.
        if (!_activeSendStreams.Remove(streamKey)) return;

        _engine.RemoveWaveCastSendStream(streamKey);
        _logger.LogInformation("Removed Wave Cast send stream {Key}", streamKey);
    }

    // -- Edges parked for the routing gate ----------------------------------------------------

    /// <inheritdoc />
    public void ExpectRouted(string sourceComputerName, string sourceMixId)
    {
        var edgeKey = BuildStreamKey(sourceComputerName, sourceMixId);
        using (var scope = _routerLock.EnterScope())
        {
            // The edge is parked and also marked as awaiting confirmation; the next snapshot that
            // advertises this mix unparks it.
            _parkedKeys.Add(edgeKey);
            _awaitingRoutedConfirmation.Add(edgeKey);
            // An explicit expectation overrides an earlier manual removal of the same edge.
            _suppressedReceiveKeys.Remove(edgeKey);
        }

        _logger.LogInformation(
            "Wave Cast edge {Key} kept parked until the peer confirms it is routed again", edgeKey);
    }

    // -- Receive: ingesting peer-advertised Wave Cast mixes ----------------------------------

    private void OnRemoteSnapshot(object? sender, RemoteMixerSnapshot snapshot)
    {
        ReconcileReceiveStreams(snapshot);
    }

    private void ReconcileReceiveStreams(RemoteMixerSnapshot snapshot)
    {
        // The whole reconcile runs on the UI thread: provisioning calls require it.
        RunOnUiThread(() => ReconcileReceiveStreamsCore(snapshot));
    }

    private void ReconcileReceiveStreamsCore(RemoteMixerSnapshot snapshot)
    {
        // While the gate is suspended only the newest snapshot is kept; older deferred snapshots
        // are overwritten and never reconciled.
        if (_gate.IsSuspended)
        {
            using (var gateScope = _routerLock.EnterScope())
            {
                _deferredSnapshot = snapshot;
            }
            _logger.LogDebug(
                "Wave Cast routing gate suspended! Deferring receive-stream reconcile for {Peer}",
                snapshot.ComputerName);
            return;
        }

        using (var scope = _routerLock.EnterScope())
        {
            // Receive reconcile does nothing while disconnected, and the snapshot is not deferred
            // in that case.
            if (!_connected) return;

            // Re-check inside the lock: the gate can close between the check above and this point.
            if (_gate.IsSuspended)
            {
                _deferredSnapshot = snapshot;
                _logger.LogDebug(
                    "Wave Cast routing gate suspended (post-lock) — deferring receive-stream reconcile for {Peer}",
                    snapshot.ComputerName);
                return;
            }

            var localComputerName = _engine.GetLocalComputerName();

            // Compute the snapshot's advertised mix keys once; the sweeps below both need them.
            var advertised = new HashSet<string>();
            foreach (var remoteMix in snapshot.Mixes)
            {
                if (remoteMix.HasWaveCastOutput)
                {
                    advertised.Add(BuildStreamKey(snapshot.ComputerName, remoteMix.Id));
                }
            }

            // Clear stale suppression entries: if the peer removed a mix from its advertised list
            // (e.g. stopped its Wave Cast output), the suppression should be lifted so that
            // if it's re-added later, we can bind again without needing a manual pick.
            var peerKeyPrefix = snapshot.ComputerName + ":";
            foreach (var key in _suppressedReceiveKeys.ToList())
            {
                if (key.StartsWith(peerKeyPrefix, StringComparison.Ordinal) && !advertised.Contains(key))
                {
                    _suppressedReceiveKeys.Remove(key);
                }
            }

            foreach (var remoteMix in snapshot.Mixes)
            {
                if (!remoteMix.HasWaveCastOutput) continue;

                var streamKey = BuildStreamKey(snapshot.ComputerName, remoteMix.Id);

                // Remove is both test and clear; a confirmed edge is unparked at once and can be
                // bound further down in this same pass.
                if (_awaitingRoutedConfirmation.Remove(streamKey))
                {
                    _parkedKeys.Remove(streamKey);
                    _logger.LogInformation(
                        "Peer confirmed Wave Cast edge {Key} is routed, releasing it back to ordinary reconciliation",
                        streamKey);
                }

                // A manually removed edge stays unbound until the peer stops advertising it, or
                // ExpectRouted or a manual pick lifts the suppression.
                if (_suppressedReceiveKeys.Contains(streamKey)) continue;

                // Parked keys are skipped unless there is already a binding to recover.
                if (_parkedKeys.Contains(streamKey) && !_activeReceiveChannels.ContainsKey(streamKey)) continue;

                // Honour the destination hint only when it is addressed to this PC.
                var preferredDestination = remoteMix.WaveCastDestinationComputerName == localComputerName
                    ? remoteMix.WaveCastDestinationChannelId
                    : null;

                TryAddReceiveChannel(
                    snapshot.ComputerName,
                    remoteMix.Id,
                    remoteMix.Name,
                    remoteMix.IconId,
                    preferredDestinationChannelId: preferredDestination);
            }

            // Drop bindings sourced by this peer whose mix the peer no longer advertises.
            var staleKeys = new List<string>();
            // Keys are collected first, because RemoveReceiveBinding mutates
            // _activeReceiveChannels.
            foreach (var key in _activeReceiveChannels.Keys)
            {
                // Parked edges and edges with a pick in flight are never swept, even if the peer
                // has stopped advertising them.
                if (key.StartsWith(peerKeyPrefix, StringComparison.Ordinal)
                    && !_parkedKeys.Contains(key)
                    && !_pendingPickKeys.Contains(key)
                    && !advertised.Contains(key))
                {
                    staleKeys.Add(key);
                }
            }

            foreach (var staleKey in staleKeys)
            {
                if (!_activeReceiveChannels.TryGetValue(staleKey, out var staleBinding)) continue;

                var waveCastBinding = staleBinding.Session.WaveCastBinding;
                if (waveCastBinding is not null)
                {
                    // A tombstone is written only when the session still carries its binding data;
                    // without it the binding is still removed.
                    _ledger.MarkRemoved(
                        waveCastBinding.SourceComputerName, waveCastBinding.SourceRemoteMixId, localComputerName);
                }
                else
                {
                    _logger.LogWarning(
                        "Wave Cast receive session for {Key} has no WaveCastBinding — skipping ledger tombstone",
                        staleKey);
                }

                RemoveReceiveBinding(staleKey, staleBinding);
                _logger.LogInformation(
                    "Removed Wave Cast receive binding {Key} — source stopped sending", staleKey);
            }
        }

        // Send reconcile runs even if receive reconcile returned early, except when the gate
        // deferred the snapshot or the link was down.
        ReconcileSendStreams(snapshot.ComputerName);
    }

    /// <summary>
    /// Starts send streams for mixes flagged with a Wave Cast output, unless the ledger
    /// records the mix as last routed to a different peer than the connected one.
    /// </summary>
    private void ReconcileSendStreams(string? connectedPeerComputerName)
    {
        // A snapshot without a peer name starts no send streams.
        if (string.IsNullOrEmpty(connectedPeerComputerName)) return;

        var localComputerName = _engine.GetLocalComputerName();

        foreach (var mix in _audioMixer.Mixes)
        {
            if (!mix.HasWaveCastOutput) continue;

            var streamKey = BuildStreamKey(localComputerName, mix.AudioMixId.Id);
            var ledgerEntry = _ledger.TryGet(localComputerName, mix.AudioMixId.Id);
            bool hasRouting = ledgerEntry is { IsRouted: true }
                && !string.IsNullOrEmpty(ledgerEntry.DestinationComputerName);

            // A mix last routed elsewhere keeps any stream that is already open; this check only
            // declines to start a new one.
            if (hasRouting && !string.Equals(
                    ledgerEntry!.DestinationComputerName,
                    connectedPeerComputerName,
                    StringComparison.OrdinalIgnoreCase))
            {
                bool holdingStream;
                using (var scopeCheck = _routerLock.EnterScope())
                {
                    holdingStream = _activeSendStreams.Contains(streamKey);
                }

                if (!holdingStream)
                {
                    _logger.LogInformation(
                        "Not starting Wave Cast send stream for {MixId} ('{Name}') — last routed to {KnownPeer}, not the connected peer {ConnectedPeer}",
                        mix.AudioMixId.Id, mix.Name, ledgerEntry.DestinationComputerName, connectedPeerComputerName);
                }

                continue;
            }

            TryAddSendStream(mix);

            bool streamActive;
            using (var scope = _routerLock.EnterScope())
            {
                streamActive = _activeSendStreams.Contains(streamKey);
            }

            // Record what was actually pushed: only a push that really opened the stream
            // becomes a routing claim on the ledger.
            if (!hasRouting && streamActive)
            {
                _ledger.MarkRouted(
                    localComputerName,
                    mix.AudioMixId.Id,
                    mix.Name,
                    connectedPeerComputerName,
                    mix.WaveCastDestination?.ChannelId);
            }
        }
    }

    // -- Channel provisioning ----------------------------------------------------------------

    public bool TryAddManualReceiveStream(string sourceComputerName, string sourceRemoteMixId, string channelName)
    {
        var streamKey = BuildStreamKey(sourceComputerName, sourceRemoteMixId);
        using (var scope = _routerLock.EnterScope())
        {
            // A manual pick lifts suppression and marks the edge pending before the add, so a
            // reconcile running at the same time will not sweep the edge or auto-provision its own
            // channel.
            _suppressedReceiveKeys.Remove(streamKey);
            _pendingPickKeys.Add(streamKey);
        }
        try
        {
            bool result;
            string? destinationChannelId;
            using (var scope = _routerLock.EnterScope())
            {
                // isLocalPick lets this call provision a channel even though its own pending key
                // is set.
                result = TryAddReceiveChannel(sourceComputerName, sourceRemoteMixId, channelName,
                    isLocalPick: true);

                // The destination is read under the same lock as the add, so it matches the
                // binding that was just created.
                destinationChannelId = _activeReceiveChannels.TryGetValue(streamKey, out var created)
                    ? created.HostChannel.InputId.Id
                    : null;
            }

            // Park only once a channel really exists.
            if (result)
            {
                // ExpectRouted is called after the lock is released; it takes the lock itself.
                ExpectRouted(sourceComputerName, sourceRemoteMixId);
            }

            // Announce even a null destination, so peers always learn the outcome of the pick.
            var destination = destinationChannelId is null ? null : _engine.GetLocalComputerName();
            // A false result still announces to the peer, with a null destination and channel.
            _syncService.PushRemoteMixerCommand(RemoteMixerCommands.SetWaveCastOutput(
                sourceRemoteMixId, true, destination, destinationChannelId));

            return result;
        }
        finally
        {
            using (var scope = _routerLock.EnterScope())
            {
                // The pending mark is cleared in finally, so a throwing pick does not leave the
                // edge shielded from sweeps forever.
                _pendingPickKeys.Remove(streamKey);
            }
        }
    }

    /// <inheritdoc />
    public bool AttachToChannel(
        string sourceComputerName, string sourceRemoteMixId, string channelName, IVirtualAudioInputModel target)
    {
        var streamKey = BuildStreamKey(sourceComputerName, sourceRemoteMixId);
        using (var scope = _routerLock.EnterScope())
        {
            _suppressedReceiveKeys.Remove(streamKey);
            _pendingPickKeys.Add(streamKey);
        }
        try
        {
            bool result;
            using (var scope = _routerLock.EnterScope())
            {
                // The lookup, relocation and ledger write all run under one lock hold.
                result = EnsureAttachedToLocked(
                    streamKey, sourceComputerName, sourceRemoteMixId, channelName, target);
            }

            // Park BEFORE the announce, so a fast peer response does not meet an unparked edge.
            if (result)
            {
                ExpectRouted(sourceComputerName, sourceRemoteMixId);
            }

            // Announce unconditionally, even when the binding already was where the picker asked.
            AnnounceDestination(sourceRemoteMixId, target.InputId.Id);
            return result;
        }
        finally
        {
            using (var scope = _routerLock.EnterScope())
            {
                _pendingPickKeys.Remove(streamKey);
            }
        }
    }

    /// <summary>
    /// The authoritative routing call. Runs under the router lock.
    ///
    /// A source has exactly one receive binding, so bringing it onto <paramref name="target"/> is
    /// a relocation, a no-op, or a fresh attach.
    /// </summary>
    private bool EnsureAttachedToLocked(
        string streamKey,
        string sourceComputerName, string sourceRemoteMixId, string channelName,
        IVirtualAudioInputModel target)
    {
        // The icon is resolved once up front, since each branch below passes it on.
        var sourceMixIconId = ResolveSourceMixIconId(sourceComputerName, sourceRemoteMixId);

        if (_activeReceiveChannels.TryGetValue(streamKey, out var existingBinding))
        {
            // Channels are compared by reference, so an equal but distinct model instance is
            // treated as a different channel.
            if (ReferenceEquals(existingBinding.HostChannel, target))
            {
                // Already where the picker asked. Refresh the AppModel's identity, then
                // repair a ledger entry that wrongly reads as removed.
                existingBinding.Session.UpdateWaveCastMixName(channelName);
                existingBinding.Session.UpdateWaveCastMixIcon(sourceMixIconId);
                var repairEntry = _ledger.TryGet(sourceComputerName, sourceRemoteMixId);
                if (repairEntry is not null && !repairEntry.IsRouted)
                {
                    _logger.LogInformation(
                        "Repairing stale Wave Cast ledger tombstone for {Key} — a live binding exists",
                        streamKey);
                    _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
                        _engine.GetLocalComputerName(), target.InputId.Id, target.Name);
                }

                _logger.LogInformation(
                    "Wave Cast source {Key} is already on the picked channel {ChannelId} — nothing to do",
                    streamKey, target.InputId);
                // In this case the stream is neither restarted nor re-activated if it is down.
                return true;
            }

            _logger.LogInformation(
                "Wave Cast source {Key} is bound to channel {FromChannelId} — relocating to the picked channel {ToChannelId}",
                streamKey, existingBinding.HostChannel.InputId, target.InputId);

            var relocated = RelocateBindingLocked(
                streamKey, existingBinding, sourceComputerName, sourceRemoteMixId,
                channelName, sourceMixIconId, target);
            // When relocation fails, the old binding has already been detached and is not
            // restored.
            if (relocated is not WaveCastReceiveBinding move)
            {
                return false;
            }

            // The ledger is updated before activation, so a rejected activation still leaves the
            // entry routed to the new channel.
            _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
                _engine.GetLocalComputerName(), target.InputId.Id, target.Name);

            // Activate only while the link is up; otherwise the next connect does it.
            if (!_connected)
            {
                _activeReceiveChannels[streamKey] = move;
                return true;
            }
            return ActivateReceiveStream(streamKey, move);
        }

        if (!_provisioner.AttachToChannel(sourceComputerName, sourceRemoteMixId, channelName,
                sourceMixIconId, target))
        {
            _logger.LogWarning(
                "Could not attach Wave Cast binding for {Key} to existing channel", streamKey);
            return false;
        }

        // The provisioner reported success, but the session is looked up by its binding fields; if
        // none matches, the attach fails without a ledger entry.
        var session = FindWaveCastSession(target, sourceComputerName, sourceRemoteMixId);
        if (session is null)
        {
            return false;
        }

        var binding = new WaveCastReceiveBinding(target, session);

        _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
            _engine.GetLocalComputerName(), target.InputId.Id, target.Name);

        if (!_connected)
        {
            // Record the binding so the next Connected transition can re-bind the stream.
            _logger.LogInformation(
                "Wave Cast binding {Key} created while disconnected — deferring activation to the next Connected transition", streamKey);
            // Expired marks the session unavailable until the stream exists, which keeps the mixer
            // state consistent with the engine.
            session.State = AudioSessionState.AudioSessionStateExpired;
            _activeReceiveChannels[streamKey] = binding;
            return true;
        }

        return ActivateReceiveStream(streamKey, binding);
    }

    /// <summary>
    /// The source's Wave Cast icon off the latest snapshot, or Guid.Empty when unknown.
    /// </summary>
    private Guid ResolveSourceMixIconId(string sourceComputerName, string sourceRemoteMixId) =>
        _remoteStore.LatestRemoteSnapshot?.Mixes
            .FirstOrDefault(m => m.Id == sourceRemoteMixId)?.IconId
        ?? Guid.Empty;

    public bool MoveToChannel(
        string sourceComputerName, string sourceRemoteMixId, string channelName, IVirtualAudioInputModel target)
    {
        var streamKey = BuildStreamKey(sourceComputerName, sourceRemoteMixId);
        using (var scope = _routerLock.EnterScope())
        {
            // This falls back to scanning the mixer, so a binding the router has not yet recorded
            // can still be moved.
            var located = FindBindingToMoveLocked(streamKey, sourceComputerName, sourceRemoteMixId);
            if (located is not WaveCastReceiveBinding existingBinding)
            {
                _logger.LogWarning(
                    "Cannot move Wave Cast source {Key} — not currently attached anywhere", streamKey);
                return false;
            }

            if (ReferenceEquals(existingBinding.HostChannel, target))
            {
                return true;
            }

            // Whether the source was feeding before the move, and so must be activated after it.
            bool wasFeeding = existingBinding.Session.State == AudioSessionState.AudioSessionStateActive
                || _feedbackLoopHeldKeys.Contains(streamKey);

            var sourceMixIconId = ResolveSourceMixIconId(sourceComputerName, sourceRemoteMixId);
            var relocated = RelocateBindingLocked(
                streamKey, existingBinding, sourceComputerName, sourceRemoteMixId,
                channelName, sourceMixIconId, target);
            if (relocated is not WaveCastReceiveBinding move)
            {
                return false;
            }

            // A binding that was not feeding stays idle after the move; it is not started as a
            // side effect of relocation.
            if (!_connected || !wasFeeding)
            {
                // Store the move; activation happens on the next connect or reconcile.
                _activeReceiveChannels[streamKey] = move;
            }
            else if (!ActivateReceiveStream(streamKey, move))
            {
                return false;
            }

            // The ledger is updated only after activation succeeds; a failed activation returns
            // false with the source already detached.
            _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
                _engine.GetLocalComputerName(), target.InputId.Id, target.Name);
        }

        // The announcement goes out after the lock is released.
        AnnounceDestination(sourceRemoteMixId, target.InputId.Id);
        return true;
    }

    /// <summary>
    /// Moves an existing source binding from its current host channel to <paramref name="target"/>.
    /// Tears down the old binding first, asks the provisioner to attach the source to the new
    /// channel, then returns the new host channel and session for the caller to record.
    ///
    /// Returns null if the relocation could not complete; the binding is left detached in
    /// that case.
    /// </summary>
    private WaveCastReceiveBinding? RelocateBindingLocked(
        string streamKey,
        WaveCastReceiveBinding existingBinding,
        string sourceComputerName,
        string sourceRemoteMixId,
        string channelName,
        Guid sourceMixIconId,
        IVirtualAudioInputModel target)
    {
        // Detach happens before the attach, so if the attach fails the source ends up with no
        // channel; callers get null and no rollback is done here.
        DetachBindingFromHostLocked(streamKey, existingBinding);

        if (!_provisioner.AttachToChannel(sourceComputerName, sourceRemoteMixId,
                channelName, sourceMixIconId, target))
        {
            _logger.LogWarning(
                "Could not move Wave Cast binding {Key} to the new channel — binding lost", streamKey);
            return null;
        }

        var session = FindWaveCastSession(target, sourceComputerName, sourceRemoteMixId);
        if (session is null)
        {
            _logger.LogWarning(
                "Relocated Wave Cast channel for {Key} has no matching session — binding lost", streamKey);
            return null;
        }

        // The new session starts expired; callers either activate it or store it for a later
        // connect.
        session.State = AudioSessionState.AudioSessionStateExpired;
        return new WaveCastReceiveBinding(target, session);
    }

    /// <summary>
    /// Detach step shared by relocation into an existing channel and into a freshly provisioned
    /// one: take the source's audio stream off the current host and drop its channel binding.
    /// </summary>
    private void DetachBindingFromHostLocked(string streamKey, WaveCastReceiveBinding binding)
    {
        // The engine stream exists only while connected, so removal is skipped otherwise.
        if (_connected)
        {
            _engine.RemoveWaveCastReceiveStream(streamKey);
        }

        // The hold mark is cleared along with the binding, so a moved source's loop status is
        // worked out again for its new channel.
        _provisioner.RemoveBinding(binding.HostChannel, binding.Session);
        _activeReceiveChannels.Remove(streamKey);
        _feedbackLoopHeldKeys.Remove(streamKey);
    }

    public bool MoveToNewChannel(string sourceComputerName, string sourceRemoteMixId, string channelName)
    {
        var streamKey = BuildStreamKey(sourceComputerName, sourceRemoteMixId);
        string? newChannelId;

        using (var scope = _routerLock.EnterScope())
        {
            var located = FindBindingToMoveLocked(streamKey, sourceComputerName, sourceRemoteMixId);
            if (located is not WaveCastReceiveBinding existingBinding)
            {
                _logger.LogWarning(
                    "Cannot move Wave Cast source {Key} to a new channel — not currently attached anywhere", streamKey);
                return false;
            }

            // Provision before detaching: provisioning can refuse, and detaching first would
            // strip the source of its channel with nothing to show for it.
            bool wasFeeding = existingBinding.Session.State == AudioSessionState.AudioSessionStateActive
                || _feedbackLoopHeldKeys.Contains(streamKey);
            var oldChannel = existingBinding.HostChannel;
            var sourceMixIconId = ResolveSourceMixIconId(sourceComputerName, sourceRemoteMixId);

            // On failure the source stays untouched on its old channel.
            var newChannel = _provisioner.CreateChannel(
                sourceComputerName, sourceRemoteMixId, channelName, sourceMixIconId);
            if (newChannel is null)
            {
                _logger.LogWarning(
                    "No free software slot for a new Wave Cast channel for {Key} — leaving it on {ChannelId}",
                    streamKey, oldChannel.InputId);
                return false;
            }

            var newSession = FindWaveCastSession(newChannel, sourceComputerName, sourceRemoteMixId);
            if (newSession is null)
            {
                // Guard before the detach below strips the source of its channel.
                _logger.LogWarning(
                    "Provisioned Wave Cast channel for {Key} has no matching session — undoing", streamKey);
                // The fresh channel is removed again, so a failed move does not leave an empty
                // channel behind.
                _provisioner.RemoveChannel(newChannel);
                return false;
            }

            // Now tear down the old binding and detach it from its channel.
            DetachBindingFromHostLocked(streamKey, existingBinding);

            newSession.State = AudioSessionState.AudioSessionStateExpired;
            var move = new WaveCastReceiveBinding(newChannel, newSession);

            if (!_connected || !wasFeeding)
            {
                // Store the move; activation happens on the next connect or reconcile.
                _activeReceiveChannels[streamKey] = move;
            }
            else if (!ActivateReceiveStream(streamKey, move))
            {
                // Roll back: put the source back on the original channel.
                _provisioner.RemoveChannel(newChannel);
                RestoreBindingLocked(streamKey, oldChannel, sourceComputerName, sourceRemoteMixId,
                    channelName, sourceMixIconId);
                return false;
            }

            // The ledger records the new channel only on success; rollback paths return before
            // this line.
            _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
                _engine.GetLocalComputerName(), newChannel.InputId.Id, newChannel.Name);
            newChannelId = newChannel.InputId.Id;
        }

        // newChannelId is always set when this line is reached.
        AnnounceDestination(sourceRemoteMixId, newChannelId);
        return true;
    }

    /// <summary>
    /// Best-effort recovery path used when a move fails mid-way: re-attaches the source to
    /// <paramref name="originalHost"/> and activates it again.
    /// Caller must hold _routerLock.
    /// </summary>
    private void RestoreBindingLocked(
        string streamKey,
        IVirtualAudioInputModel originalHost,
        string sourceComputerName,
        string sourceRemoteMixId,
        string channelName,
        Guid sourceMixIconId)
    {
        // The restore is best effort; the result of ActivateReceiveStream is ignored, and a loop
        // found here leaves the binding held on the original channel.
        if (_provisioner.AttachToChannel(sourceComputerName, sourceRemoteMixId, channelName, sourceMixIconId, originalHost))
        {
            var session = FindWaveCastSession(originalHost, sourceComputerName, sourceRemoteMixId);
            if (session is not null)
            {
                session.State = AudioSessionState.AudioSessionStateExpired;
                ActivateReceiveStream(streamKey, new WaveCastReceiveBinding(originalHost, session));
                return;
            }
        }

        _logger.LogWarning(
            "Could not restore Wave Cast binding {Key} to {ChannelId} — leaving it to the next reconcile",
            streamKey, originalHost.InputId);
    }

    /// <summary>
    /// Finds a Wave Cast receive binding for a source even when the router has not yet
    /// recorded one in <see cref="_activeReceiveChannels"/>. Caller must hold _routerLock.
    /// </summary>
    private WaveCastReceiveBinding? FindUntrackedBindingLocked(string sourceComputerName, string sourceRemoteMixId)
    {
        // The scan returns the first virtual input holding a matching session, in mixer order.
        foreach (var channel in _audioMixer.Inputs.OfType<IVirtualAudioInputModel>())
        {
            var session = FindWaveCastSession(channel, sourceComputerName, sourceRemoteMixId);
            if (session is not null)
            {
                return new WaveCastReceiveBinding(channel, session);
            }
        }
        return null;
    }

    /// <summary>
    /// Locates the binding a move should act on: the router's own record, falling back to a
    /// model scan. Caller must hold _routerLock.
    /// </summary>
    private WaveCastReceiveBinding? FindBindingToMoveLocked(
        string streamKey, string sourceComputerName, string sourceRemoteMixId) =>
        _activeReceiveChannels.TryGetValue(streamKey, out var binding)
            ? binding
            : FindUntrackedBindingLocked(sourceComputerName, sourceRemoteMixId);

    private void AnnounceDestination(string sourceRemoteMixId, string? destinationChannelId)
    {
        _syncService.PushRemoteMixerCommand(RemoteMixerCommands.SetWaveCastOutput(
            sourceRemoteMixId,
            true,
            _engine.GetLocalComputerName(),
            destinationChannelId));
    }

    private static AudioAppModel? FindWaveCastSession(
        IVirtualAudioInputModel channel, string sourceComputerName, string sourceRemoteMixId) =>
        channel.AudioSessions.FirstOrDefault(session =>
            session.WaveCastBinding is { } binding
            && binding.SourceComputerName == sourceComputerName
            && binding.SourceRemoteMixId == sourceRemoteMixId);

    public void RemoveManualReceiveStream(string sourceComputerName, string sourceRemoteMixId)
    {
        var streamKey = BuildStreamKey(sourceComputerName, sourceRemoteMixId);
        using (var scope = _routerLock.EnterScope())
        {
            // Prevent an immediate rebind on peer refresh snapshots.
            _suppressedReceiveKeys.Add(streamKey);
            _feedbackLoopHeldKeys.Remove(streamKey);

            // With no tracked binding, the method returns here, before the ledger write and the
            // peer command.
            if (!_activeReceiveChannels.Remove(streamKey, out var binding)) return;

            _ledger.MarkRemoved(sourceComputerName, sourceRemoteMixId, _engine.GetLocalComputerName());
            // The binding has already left the dictionary, so the queued removal's own dictionary
            // removal finds nothing.
            RunOnUiThread(() => RemoveReceiveBinding(streamKey, binding));
            _logger.LogInformation("Removed Wave Cast binding {Key}", streamKey);
        }

        _syncService.PushRemoteMixerCommand(RemoteMixerCommands.SetWaveCastOutput(
            sourceRemoteMixId, false, null, null));
    }

    /// <summary>
    /// Stops the audio stream, drops the binding, and hands the session back to the provisioner.
    /// </summary>
    private void RemoveReceiveBinding(string streamKey, WaveCastReceiveBinding binding)
    {
        // _connected is read when this runs, which may be on the dispatcher after the caller's
        // lock is released.
        if (_connected)
        {
            RunOnUiThread(() => _engine.RemoveWaveCastReceiveStream(streamKey));
        }

        _activeReceiveChannels.Remove(streamKey);
        _feedbackLoopHeldKeys.Remove(streamKey);

        // Provisioner calls must run on the UI thread.
        RunOnUiThread(() => _provisioner.RemoveBinding(binding.HostChannel, binding.Session));
    }

    /// <summary>
    /// Runs <paramref name="action"/> inline when already on the UI thread, otherwise
    /// posts it to the UI dispatcher queue.
    /// </summary>
    private void RunOnUiThread(Action action)
    {
        if (_dispatcher.HasThreadAccess)
        {
            action();
            return;
        }

        // If TryEnqueue fails, the action is dropped without notice.
        _dispatcher.TryEnqueue(() => action());
    }

    /// <summary>
    /// Ensures this PC has a receive channel for the source, returning true if the binding
    /// is now present.
    ///
    /// Caller MUST hold <c>_routerLock</c>: looking up and then creating under separate locks
    /// lets two snapshots from the same peer, or a snapshot racing a manual channel selection,
    /// both provision a channel for the same source.
    ///
    /// <paramref name="preferredDestinationChannelId"/> is only honoured when it matches a
    /// channel that already exists on this PC.
    ///
    /// <paramref name="isLocalPick"/> — this PC's own destination pick is attaching the
    /// source; only then may a channel be provisioned while a pick for the source is pending.
    /// </summary>
    private bool TryAddReceiveChannel(
        string sourceComputerName,
        string sourceRemoteMixId,
        string channelName,
        Guid sourceMixIconId = default,
        string? preferredDestinationChannelId = null,
        bool isLocalPick = false)
    {
        // Nothing is provisioned while disconnected; bindings for the edge are picked up on
        // connect.
        if (!_connected) return false;

        // Callers that do not carry the source's icon still need it; resolved once, before
        // every branch below.
        if (sourceMixIconId == Guid.Empty)
        {
            sourceMixIconId = ResolveSourceMixIconId(sourceComputerName, sourceRemoteMixId);
        }

        var streamKey = BuildStreamKey(sourceComputerName, sourceRemoteMixId);

        // 1) Already tracked.
        if (_activeReceiveChannels.TryGetValue(streamKey, out var existing))
        {
            existing.Session.UpdateWaveCastMixName(channelName);
            existing.Session.UpdateWaveCastMixIcon(sourceMixIconId);

            // An open stream is never stopped and started; only a down stream gets re-attached.
            if (existing.Session.State == AudioSessionState.AudioSessionStateActive)
            {
                return true;
            }

            // Repair a ledger entry that wrongly reads as removed while the binding exists.
            var repairEntry = _ledger.TryGet(sourceComputerName, sourceRemoteMixId);
            if (repairEntry is not null && !repairEntry.IsRouted)
            {
                _logger.LogInformation(
                    "Repairing stale Wave Cast ledger tombstone for {Key} — binding is live on channel {ChannelId}",
                    streamKey, existing.HostChannel.InputId);
                _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
                    _engine.GetLocalComputerName(), existing.HostChannel.InputId.Id, existing.HostChannel.Name);
            }

            // ReattachReceiveStream takes the router lock again; the caller already holds it, and
            // that works because Lock is reentrant.
            return ReattachReceiveStream(streamKey, existing);
        }

        // 2) Rediscover an existing Wave Cast channel by scanning — covers the case where
        //    DiscoverPersistedReceiveBindings missed it. Reuses the AudioAppModel instead of
        //    round-tripping through the provisioner, which would create a duplicate channel.
        if (FindUntrackedBindingLocked(sourceComputerName, sourceRemoteMixId) is { } discoveredBinding)
        {
            discoveredBinding.Session.UpdateWaveCastMixName(channelName);
            discoveredBinding.Session.UpdateWaveCastMixIcon(sourceMixIconId);
            _logger.LogInformation(
                "Rediscovered existing Wave Cast channel for {Key} on channel {ChannelId} — reusing instead of provisioning a duplicate",
                streamKey, discoveredBinding.HostChannel.InputId);
            return ActivateReceiveStream(streamKey, discoveredBinding);
        }

        // 3) Honour the peer's hint only when the corresponding channel actually exists here.
        //    The hint is a *host channel InputId id*.
        if (!string.IsNullOrEmpty(preferredDestinationChannelId))
        {
            var hintedChannel = _audioMixer.Inputs
                .OfType<IVirtualAudioInputModel>()
                .FirstOrDefault(c => c.InputId.Id == preferredDestinationChannelId);
            // A hint for a channel that does not exist falls through to the later steps, which may
            // provision a new channel.
            if (hintedChannel is null)
            {
                _logger.LogInformation(
                    "Wave Cast destination channel {ChannelId} advertised for {Key} no longer exists — treating this edge as having no destination",
                    preferredDestinationChannelId, streamKey);
            }
            else if (_provisioner.AttachToChannel(sourceComputerName, sourceRemoteMixId,
                         channelName, sourceMixIconId, hintedChannel))
            {
                var session = FindWaveCastSession(hintedChannel, sourceComputerName, sourceRemoteMixId);
                // If the attach succeeds but no session is found, this falls through to
                // provisioning.
                if (session is not null)
                {
                    _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
                        _engine.GetLocalComputerName(), hintedChannel.InputId.Id, hintedChannel.Name);
                    return ActivateReceiveStream(streamKey, new WaveCastReceiveBinding(hintedChannel, session));
                }
            }
        }

        // 4) Nothing to reuse — provision a brand-new Wave Cast channel for this source,
        //    unless a local destination pick is in flight for it.
        if (!isLocalPick && _pendingPickKeys.Contains(streamKey))
        {
            _logger.LogInformation(
                "Skipping Wave Cast auto-provisioning for {Key} — a local destination pick is in flight and owns this edge",
                streamKey);
            return false;
        }

        _logger.LogInformation(
            "Auto-provisioning a Wave Cast channel for {Key}: not tracked, no existing session found, and advertised destination was {Destination}",
            streamKey, string.IsNullOrEmpty(preferredDestinationChannelId) ? "absent" : preferredDestinationChannelId);
        var newChannel = _provisioner.CreateChannel(
            sourceComputerName, sourceRemoteMixId, channelName, sourceMixIconId);
        if (newChannel is null)
        {
            _logger.LogWarning("Provisioner returned null Wave Cast channel for {Key} — skipping", streamKey);
            return false;
        }

        var provisionedSession = FindWaveCastSession(newChannel, sourceComputerName, sourceRemoteMixId);

        if (provisionedSession is null)
        {
            _logger.LogWarning("Provisioned Wave Cast channel for {Key} has no matching session — skipping", streamKey);
            return false;
        }

        // The ledger is written before activation; a rejected activation removes the binding but
        // leaves the entry routed.
        _ledger.MarkRouted(sourceComputerName, sourceRemoteMixId, channelName,
            _engine.GetLocalComputerName(), newChannel.InputId.Id, newChannel.Name);

        return ActivateReceiveStream(streamKey, new WaveCastReceiveBinding(newChannel, provisionedSession));
    }

    /// <summary>
    /// Asks the engine to open a capture stream for a bound receive channel and flips the
    /// session state to keep the mixer in lock-step.
    /// </summary>
    private bool ActivateReceiveStream(string streamKey, WaveCastReceiveBinding binding)
    {
        // The loop is checked before the engine is asked, so a stream that would close a loop is
        // never opened, not even briefly.
        var loop = FindFeedbackLoop(binding);
        if (loop is not null)
        {
            // A feedback loop keeps the binding recorded but its stream closed.
            HoldForFeedbackLoopLocked(streamKey, binding, loop);
            // A held binding counts as successful, so callers record and announce it as routed.
            _activeReceiveChannels[streamKey] = binding;
            return true;
        }

        // The hold is cleared before the engine call, so a rejected add also drops any earlier
        // hold for this key.
        bool resumed = _feedbackLoopHeldKeys.Remove(streamKey);

        _logger.LogInformation(
            "Activating Wave Cast receive stream {Key} — session state before: {State}", streamKey, binding.Session.State);

        if (!_engine.AddWaveCastReceiveStream(streamKey, binding.HostChannel.DeviceId))
        {
            _logger.LogWarning(
                "Engine rejected Wave Cast receive stream {Key} — removing binding", streamKey);
            // A rejection unbinds the session from its channel but does not remove a channel
            // provisioned for it.
            _provisioner.RemoveBinding(binding.HostChannel, binding.Session);
            return false;
        }

        binding.Session.State = AudioSessionState.AudioSessionStateActive;
        // The binding is recorded only after the engine accepts, so a rejected key is not tracked
        // here.
        _activeReceiveChannels[streamKey] = binding;

        if (resumed)
        {
            _logger.LogInformation(
                "Resumed Wave Cast receive stream {Key} — it no longer closes a feedback loop", streamKey);
        }

        _logger.LogInformation(
            "Added Wave Cast receive stream {Key} (endpoint {Endpoint}) — session state after: {State}",
            streamKey, binding.HostChannel.DeviceId, binding.Session.State);
        return true;
    }

    /// <summary>
    /// Like <see cref="ActivateReceiveStream"/> but leaves <c>_activeReceiveChannels</c> alone since the
    /// binding is already recorded there. Used during reconnect recovery. Takes <c>_routerLock</c> itself.
    /// </summary>
    private bool ReattachReceiveStream(string streamKey, WaveCastReceiveBinding binding)
    {
        using var scope = _routerLock.EnterScope();

        var loop = FindFeedbackLoop(binding);
        if (loop is not null)
        {
            HoldForFeedbackLoopLocked(streamKey, binding, loop);
            return true;
        }

        bool resumed = _feedbackLoopHeldKeys.Remove(streamKey);

        _logger.LogInformation(
            "Re-attaching Wave Cast receive stream {Key} — session state before: {State}", streamKey, binding.Session.State);

        if (!_engine.AddWaveCastReceiveStream(streamKey, binding.HostChannel.DeviceId))
        {
            _logger.LogWarning("Engine rejected re-attach of Wave Cast receive stream {Key}", streamKey);
            // Unlike activation, a rejected re-attach keeps the binding and its session state,
            // leaving it for a later retry.
            return false;
        }

        binding.Session.State = AudioSessionState.AudioSessionStateActive;

        if (resumed)
        {
            _logger.LogInformation(
                "Resumed Wave Cast receive stream {Key} — it no longer closes a feedback loop", streamKey);
        }

        _logger.LogInformation(
            "Re-attached Wave Cast receive stream {Key} (endpoint {Endpoint}) — session state after: {State}",
            streamKey, binding.HostChannel.DeviceId, binding.Session.State);
        return true;
    }

    /// <summary>
    /// Tears down only the audio stream, marks the session as inactive, and keeps the channel
    /// in the mixer with its persisted WaveCastBinding intact. On reconnect, the channel
    /// will be reactivated via <see cref="OnEngineStateChanged"/>.
    /// </summary>
    private void DetachReceiveStream(string streamKey, WaveCastReceiveBinding binding)
    {
        // This runs only from DetachAll, under the router lock, and it does not check whether the
        // stream was actually open.
        _engine.RemoveWaveCastReceiveStream(streamKey);
        binding.Session.State = AudioSessionState.AudioSessionStateExpired;
        _logger.LogInformation("Detached Wave Cast receive stream {Key} (channel kept, marked unavailable)", streamKey);
    }

    /// <summary>
    /// Disconnect path. Tears down dynamic audio streams but keeps the receive bindings
    /// (WaveCastBinding on each AudioApp) intact.
    /// </summary>
    private void DetachAll()
    {
        using var scope = _routerLock.EnterScope();

        // Every tracked send stream is removed before the set is cleared.
        foreach (var streamKey in _activeSendStreams)
        {
            _engine.RemoveWaveCastSendStream(streamKey);
        }
        _activeSendStreams.Clear();

        // Receive bindings are intentionally kept.
        foreach (var (streamKey, binding) in _activeReceiveChannels)
        {
            // Held bindings are also passed to the engine for removal, even though their streams
            // are already closed.
            DetachReceiveStream(streamKey, binding);
        }

        // The hold record is transient — reconnect re-derives which edges still close a loop.
        _feedbackLoopHeldKeys.Clear();
    }

    public bool IsReceiving(string sourceComputerName, string sourceRemoteMixId)
    {
        using var scope = _routerLock.EnterScope();
        // This is true for held and expired bindings as well as active ones.
        return _activeReceiveChannels.ContainsKey(BuildStreamKey(sourceComputerName, sourceRemoteMixId));
    }

    // -- Routing-gate participation ----------------------------------------------------------

    /// <inheritdoc />
    public void ParkRoutingKeys(IReadOnlySet<WaveCastStreamKey> streamKeys)
    {
        using var scope = _routerLock.EnterScope();
        foreach (var key in streamKeys)
        {
            // Parking only stops new provisioning and sweeps; it never closes a stream that is
            // already open.
            _parkedKeys.Add(key.ToString());
        }
    }

    /// <inheritdoc />
    public void ReleaseRoutingKeys(IReadOnlySet<WaveCastStreamKey> streamKeys)
    {
        using var scope = _routerLock.EnterScope();
        foreach (var key in streamKeys)
        {
            _parkedKeys.Remove(key.ToString());
        }
    }

    /// <inheritdoc />
    public void ReleaseAllRoutingKeys()
    {
        using var scope = _routerLock.EnterScope();
        // Also drops any edges still awaiting confirmation, which would otherwise stay parked.
        _parkedKeys.Clear();
        _awaitingRoutedConfirmation.Clear();
    }

    /// <inheritdoc />
    public void ReconcileNow()
    {
        var snapshot = _remoteStore.LatestRemoteSnapshot;
        if (snapshot is null) return;
        ReconcileReceiveStreams(snapshot);
    }

    private void OnRoutingGateResumed(object? sender, WaveCastRoutingGateOutcome outcome)
    {
        RemoteMixerSnapshot? snapshot;
        using (var scope = _routerLock.EnterScope())
        {
            // While disconnected, a deferred snapshot is dropped; the connect path reconciles
            // against the latest one instead.
            if (!_connected)
            {
                _deferredSnapshot = null;
                return;
            }

            // The snapshot deferred while the gate was closed wins; otherwise the store's latest
            // snapshot is used.
            snapshot = _deferredSnapshot ?? _remoteStore.LatestRemoteSnapshot;
            _deferredSnapshot = null;
        }

        if (snapshot is null) return;

        _logger.LogInformation(
            "Wave Cast routing gate resumed ({Outcome}) — reconciling receive streams against the latest snapshot",
            outcome);
        ReconcileReceiveStreams(snapshot);
    }

    private void OnFeedbackLoopReevaluated(object? sender, EventArgs e)
    {
        using var scope = _routerLock.EnterScope();
        if (!_connected) return;

        // ToList lets the loop body change the dictionary while it runs.
        foreach (var (streamKey, binding) in _activeReceiveChannels.ToList())
        {
            bool active = binding.Session.State == AudioSessionState.AudioSessionStateActive;
            // Bindings that are neither active nor held were detached for other reasons and are
            // left to connect or reconcile.
            if (!active && !_feedbackLoopHeldKeys.Contains(streamKey)) continue;

            if (!active)
            {
                // A held binding — try re-attaching; it stays held if the loop persists.
                ReattachReceiveStream(streamKey, binding);
            }
            else if (FindFeedbackLoop(binding) is { } loop)
            {
                HoldForFeedbackLoopLocked(streamKey, binding, loop);
            }
        }
    }

    /// <summary>
    /// Applies a feedback-loop hold to a bound receive channel: ask the engine to remove the
    /// receive stream and drive the session state to unavailable. Callers must hold _routerLock.
    /// </summary>
    private void HoldForFeedbackLoopLocked(
        string streamKey, WaveCastReceiveBinding binding, WaveCastLoopPath loop)
    {
        // Add returns false for a key already held, so the removal and warning happen once per
        // hold unless the stream was reopened in between.
        bool newlyHeld = _feedbackLoopHeldKeys.Add(streamKey);
        // Also remove the stream when the session is still active, so no stream is left open
        // behind an existing hold.
        if (newlyHeld || binding.Session.State == AudioSessionState.AudioSessionStateActive)
        {
            _engine.RemoveWaveCastReceiveStream(streamKey);
        }

        binding.Session.State = AudioSessionState.AudioSessionStateExpired;

        if (newlyHeld)
        {
            _logger.LogWarning(
                "Holding Wave Cast receive stream {Key} on channel {ChannelId}: it closes a feedback loop {Loop}",
                streamKey, binding.HostChannel.InputId, loop);
        }
    }

    /// <summary>
    /// Runs the loop guard over a receive binding's audio path.
    /// </summary>
    private WaveCastLoopPath? FindFeedbackLoop(WaveCastReceiveBinding binding)
    {
        // A session without binding data is never checked for loops.
        var bindings = binding.Session.WaveCastBinding;
        if (bindings is null) return null;

        return _loopGuard.FindBindingLoopPath(
            new WaveCastStreamKey(bindings.SourceComputerName, bindings.SourceRemoteMixId),
            _engine.GetLocalComputerName(),
            binding.HostChannel.InputId.Id);
    }
}
