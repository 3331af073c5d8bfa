/*
 * Ties the WaveCast sync parts to the engine's state. The constructor starts the pump and listens
 * for state changes, and each change becomes edge-triggered calls on the pump. The five receive
 * events are not stored here: adding or removing a handler goes straight to the store. Pushes and
 * config-push controls are forwarded to the transport and the pump. Both flags start false and
 * move only when the engine raises StateChanged, so nothing is attached until the first state
 * event arrives, and Dispose disposes only the change tracker of the injected parts.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Sync;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Joins the store of what the peer sent, the transport and the pump that pushes the local mixer,
/// and follows the engine: the pump pushes while the engine can broadcast (ready to connect,
/// connecting or connected), and the peer counts as connected only while the engine is connected.
/// The local change tracker is taken here so that it runs as long as the sync does.
/// </summary>
internal sealed class RemoteMixerSyncService : IRemoteMixerSyncService, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly IRemoteMixerStateStore _store;
    private readonly IRemoteMixerTransport _transport;
    private readonly IRemoteMixerSyncPump _pump;
    private readonly ILocalMixerChangeTracker _changeTracker;
    private readonly Lock _lock = new();
    /// <summary>
    /// These two flags remember the last state seen, so pump calls fire only when a flag flips, not
    /// on every repeated state.
    /// </summary>
    private bool _engineAttached;
    private bool _peerConnected;

    public RemoteMixerSyncService(
        IWaveCastEngine engine,
        IRemoteMixerStateStore store,
        IRemoteMixerTransport transport,
        IRemoteMixerSyncPump pump,
        ILocalMixerChangeTracker changeTracker)
    {
        _engine = engine;
        _store = store;
        _transport = transport;
        _pump = pump;
        _changeTracker = changeTracker;

        // The pump is started before the subscription, so it is already running when the first
        // state change reaches AttachEngine.
        _pump.Start();
        _engine.StateChanged += OnEngineStateChanged;
    }

    public event EventHandler<RemoteMixerSnapshot>? RemoteMixerSnapshotReceived
    {
        add => _store.RemoteMixerSnapshotReceived += value;
        remove => _store.RemoteMixerSnapshotReceived -= value;
    }

    public event EventHandler<RemoteMixerControlView>? RemoteMixerControlReceived
    {
        add => _store.RemoteMixerControlReceived += value;
        remove => _store.RemoteMixerControlReceived -= value;
    }

    public event EventHandler<RemoteMixerCommandDto>? RemoteMixerCommandReceived
    {
        add => _store.RemoteMixerCommandReceived += value;
        remove => _store.RemoteMixerCommandReceived -= value;
    }

    public event EventHandler<IReadOnlyList<RemoteProcessDto>>? RemoteAvailableProcessesReceived
    {
        add => _store.RemoteAvailableProcessesReceived += value;
        remove => _store.RemoteAvailableProcessesReceived -= value;
    }

    public event EventHandler<IReadOnlyList<RemoteAudioDeviceDto>>? RemoteAvailableInputDevicesReceived
    {
        add => _store.RemoteAvailableInputDevicesReceived += value;
        remove => _store.RemoteAvailableInputDevicesReceived -= value;
    }

    /// <summary>
    /// Reads through to the store on each access; no copy is kept here.
    /// </summary>
    public RemoteMixerSnapshot? LatestRemoteSnapshot => _store.LatestRemoteSnapshot;

    public void PushRemoteMixerControl(RemoteMixerSnapshot snapshot) => _transport.PushRemoteMixerControl(snapshot);

    public void PushRemoteMixerCommand(RemoteMixerCommandDto command) => _transport.PushRemoteMixerCommand(command);

    public void SuppressConfigPush() => _pump.SuppressConfigPush();

    public void ResumeConfigPush() => _pump.ResumeConfigPush();

    public void SuspendConfigPushForRoutingHandshake() => _pump.SuspendConfigPushForRoutingHandshake();

    public void ResumeConfigPushAfterRoutingHandshake() => _pump.ResumeConfigPushAfterRoutingHandshake();

    public void ForceConfigDirty() => _pump.ForceConfigDirty();

    private void OnEngineStateChanged(object? sender, WaveCastApplicationState state)
    {
        var attached = state is WaveCastApplicationState.ReadyForConnect
            or WaveCastApplicationState.Connecting
            or WaveCastApplicationState.Connected;
        var connected = state == WaveCastApplicationState.Connected;

        // The lock keeps the compare-and-update of both flags atomic when state events arrive on
        // different threads, so one flip cannot lead to a double attach or detach.
        using (_lock.EnterScope())
        {
            // For example, going from Connecting to Connected keeps attached true, so AttachEngine
            // is not called again; only the connected flag flips and SetPeerConnected(true) runs.
            // Going from Connected to Init flips both flags, which calls DetachEngine,
            // SetPeerConnected(false) and Reset.
            if (attached && !_engineAttached)
            {
                _pump.AttachEngine();
            }
            else if (!attached && _engineAttached)
            {
                _pump.DetachEngine();
            }

            if (connected != _peerConnected)
            {
                _pump.SetPeerConnected(connected);
                if (!connected)
                {
                    // What the previous peer sent no longer describes anyone.
                    _store.Reset();
                }
            }

            _engineAttached = attached;
            _peerConnected = connected;
        }
    }

    public void Dispose()
    {
        _engine.StateChanged -= OnEngineStateChanged;
        _changeTracker.Dispose();
    }
}
