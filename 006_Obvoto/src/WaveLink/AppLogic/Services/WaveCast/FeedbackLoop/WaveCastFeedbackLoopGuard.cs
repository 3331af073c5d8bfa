/*
 * Keeps a routing graph of channel and mix flows, built from the local mixer and the latest peer
 * snapshot, and answers whether a cell or an inbound binding would close an audio feedback loop.
 * Engine state changes, peer snapshots and local mix changes all schedule one coalesced
 * re-evaluation on the dispatcher queue. Each pass rebuilds the graph and raises Reevaluated, then
 * raises Changed only when the edge set differs from the last one published. Queries made on the
 * pass thread during those events reuse the pass graph; all other queries build a fresh graph.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

internal sealed class WaveCastFeedbackLoopGuard : IWaveCastFeedbackLoopGuard, IFeedbackLoopGuard, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly IRemoteMixerStateStore _remoteStore;
    private readonly IAudioMixer _audioMixer;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<WaveCastFeedbackLoopGuard> _logger;

    /// <summary>
    /// Starts empty, so a pass that also yields no edges does not count as a change.
    /// </summary>
    private WaveCastRoutingGraph _published = WaveCastRoutingGraph.Empty;

    /// <summary>
    /// The graph built once per publication pass, read by queries made on the same thread while the pass
    /// raises <see cref="Reevaluated"/>.
    /// </summary>
    private WaveCastRoutingGraph? _passGraph;

    /// <summary>The thread inside the publication pass; only it may use <see cref="_passGraph"/>.</summary>
    private int _passThreadId;

    /// <summary>
    /// It is 1 from a successful enqueue until the queued pass starts. Interlocked swaps keep
    /// concurrent schedulers from queuing two passes.
    /// </summary>
    private int _reevaluationScheduled;
    private bool _disposed;

    public event EventHandler? Changed;

    /// <summary>
    /// Raised on every pass, before Changed.
    /// </summary>
    public event EventHandler? Reevaluated;

    public WaveCastFeedbackLoopGuard(
        IWaveCastEngine engine,
        IRemoteMixerStateStore remoteStore,
        IAudioMixer audioMixer,
        IDispatcherQueueWrapper dispatcher,
        ILogger<WaveCastFeedbackLoopGuard> logger)
    {
        _engine = engine;
        _remoteStore = remoteStore;
        _audioMixer = audioMixer;
        _dispatcher = dispatcher;
        _logger = logger;

        // Each of these subscriptions is removed in Dispose; every one only schedules a
        // re-evaluation.
        _engine.StateChanged += OnEngineStateChanged;
        _remoteStore.RemoteMixerSnapshotReceived += OnRemoteSnapshotReceived;
        _audioMixer.AudioMixChanged += OnAudioMixChanged;
    }

    public void Dispose()
    {
        // Repeated Dispose calls do nothing. A pass that is already queued sees the _disposed flag
        // and returns without raising events.
        if (_disposed)
        {
            return;
        }

        _disposed = true;
        _engine.StateChanged -= OnEngineStateChanged;
        _remoteStore.RemoteMixerSnapshotReceived -= OnRemoteSnapshotReceived;
        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
    }

    public bool ClosesFeedbackLoop(string inputId, string mixId)
    {
        WaveCastRoutingGraph graph = CurrentGraph();
        // An empty edge set skips the search. The local computer name is used for both the mix end
        // and the channel end of the path.
        return graph.Edges.Count > 0
            && graph.FindCellLoop(_engine.GetLocalComputerName(), inputId, mixId) != null;
    }

    public WaveCastLoopPath? FindCellLoopPath(string computerName, string channelId, string mixId)
    {
        return CurrentGraph().FindCellLoop(computerName, channelId, mixId);
    }

    public WaveCastLoopPath? FindBindingLoopPath(WaveCastStreamKey source, string targetComputerName, string targetChannelId)
    {
        return CurrentGraph().FindBindingLoop(source, targetComputerName, targetChannelId);
    }

    public IReadOnlyList<WaveCastLoopingStream> GetLoopingInboundStreams()
    {
        WaveCastRoutingGraph graph = CurrentGraph();
        if (graph.Edges.Count == 0)
        {
            return [];
        }

        string localComputerName = _engine.GetLocalComputerName();
        List<WaveCastLoopingStream> found = [];
        foreach (WaveCastRoutingEdge edge in graph.Edges)
        {
            // Only mix-to-local-channel edges are streams arriving here. For example, take an edge
            // from A/Mix/m1 to the local Channel/c1. If local c1 already reaches A/m1, this
            // binding completes a cycle.
            if (edge.From.Kind != WaveCastRoutingNodeKind.Mix || edge.To.ComputerName != localComputerName)
            {
                continue;
            }

            WaveCastStreamKey source = new(edge.From.ComputerName, edge.From.Id);
            WaveCastLoopPath? loopPath = graph.FindBindingLoop(source, localComputerName, edge.To.Id);
            if (loopPath != null)
            {
                found.Add(new WaveCastLoopingStream(source, edge.To.Id, loopPath));
            }
        }

        // Ordered by channel, then by the string form of the source; the two parts are compared apart.
        return
        [
            .. found
                .OrderBy(stream => stream.ChannelId, StringComparer.Ordinal)
                .ThenBy(stream => stream.Source.ToString(), StringComparer.Ordinal)
        ];
    }

    private WaveCastRoutingGraph CurrentGraph()
    {
        WaveCastRoutingGraph? passGraph = _passGraph;
        // The field is read once into a local, so a clear in the pass's finally block cannot null
        // it between the check and the use. A matching thread id alone is not enough, because the
        // id stays set after the pass ends.
        return passGraph != null && _passThreadId == Environment.CurrentManagedThreadId
            ? passGraph
            : BuildGraph();
    }

    private WaveCastRoutingGraph BuildGraph()
    {
        // Without a peer snapshot or an engine connection the graph is empty.
        RemoteMixerSnapshot? snapshot = _remoteStore.LatestRemoteSnapshot;
        if (snapshot == null || !_engine.IsConnected())
        {
            return WaveCastRoutingGraph.Empty;
        }

        string localComputerName = _engine.GetLocalComputerName();
        return WaveCastRoutingGraph.FromViews(
        [
            WaveCastRoutingViewBuilder.FromLocalMixer(_audioMixer, localComputerName),
            WaveCastRoutingViewBuilder.FromPeerSnapshot(snapshot)
        ]);
    }

    private void OnEngineStateChanged(object? sender, WaveCastApplicationState state)
    {
        ScheduleReevaluation();
    }

    private void OnRemoteSnapshotReceived(object? sender, RemoteMixerSnapshot snapshot)
    {
        ScheduleReevaluation();
    }

    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        ScheduleReevaluation();
    }

    private void ScheduleReevaluation()
    {
        // At most one queued pass at a time; changes that race the pass are seen by it or schedule the next one.
        if (_disposed || Interlocked.Exchange(ref _reevaluationScheduled, 1) == 1)
        {
            return;
        }

        bool enqueued;
        try
        {
            enqueued = _dispatcher.TryEnqueue(Reevaluate);
        }
        catch (Exception exception)
        {
            // The wrapper may throw rather than return false when the queue has shut down.
            _logger.LogWarning(exception, "Could not schedule a Wave Cast feedback-loop re-evaluation");
            enqueued = false;
        }

        if (!enqueued)
        {
            // Without this reset the flag would stay at 1 and no later event could ever schedule a
            // pass.
            Interlocked.Exchange(ref _reevaluationScheduled, 0);
        }
    }

    private void Reevaluate()
    {
        // The flag is cleared before the graph is built. An event arriving mid-build therefore
        // queues another pass instead of being lost.
        Interlocked.Exchange(ref _reevaluationScheduled, 0);
        if (_disposed)
        {
            return;
        }

        // Recompute from scratch; Changed fires only when the edge set differs from the last published one.
        WaveCastRoutingGraph graph = BuildGraph();
        // Set equality ignores edge order. When the edge set is unchanged, _published keeps the
        // older instance.
        bool changed = !graph.HasSameEdges(_published);
        if (changed)
        {
            _published = graph;
            _logger.LogDebug("Wave Cast routing topology changed: {EdgeCount} edges", graph.Edges.Count);
        }

        // This field is set even when nothing changed, so Reevaluated handlers still query the
        // graph this pass just built.
        _passGraph = graph;
        _passThreadId = Environment.CurrentManagedThreadId;
        try
        {
            // Handlers that query the guard during the events read this pass's graph.
            Reevaluated?.Invoke(this, EventArgs.Empty);
            EventHandler? handler = Changed;
            // This return leaves through the finally block, so _passGraph is still cleared.
            if (!changed || handler == null)
            {
                return;
            }

            handler(this, EventArgs.Empty);
        }
        finally
        {
            // This clear runs even if a handler throws, so later queries never keep reading this
            // pass's graph.
            _passGraph = null;
        }
    }
}
