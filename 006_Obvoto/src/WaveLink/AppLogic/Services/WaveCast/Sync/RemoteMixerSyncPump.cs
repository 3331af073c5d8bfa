/*
 * Keeps the remote peer's view of local mixer state current by pushing the mixer config, the
 * available input devices and the available processes through the transport. Mark* methods only
 * set volatile flags. A 200 ms timer tick reads those flags, clears the ones it will act on and
 * passes the work to FlushInternal. Config and device pushes share one semaphore, while process
 * list builds run behind another, so a slow process scan does not hold up config. Config pushes
 * are held back while suppression is active. They are forced once 5 seconds pass without one while
 * the engine is attached and a peer is connected.
 */
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Sync;

internal sealed class RemoteMixerSyncPump : IRemoteMixerSyncPump, IDisposable
{
    private static readonly TimeSpan _flushInterval = TimeSpan.FromMilliseconds(200);
    private static readonly TimeSpan _safetyResyncInterval = TimeSpan.FromSeconds(5);

    private readonly ILogger<RemoteMixerSyncPump> _logger;
    private readonly ILocalMixerSnapshotProvider _provider;
    private readonly IRemoteMixerTransport _transport;
    private readonly TimeProvider _timeProvider;
    private readonly ITimer _flushTimer;
    private readonly SemaphoreSlim _flushGate = new(1, 1);
    private readonly SemaphoreSlim _processesGate = new(1, 1);

    private volatile bool _configDirty;
    private volatile bool _processesDirty;
    private volatile bool _inputDevicesDirty;
    private int _applyDepth;
    private volatile bool _routingHandshakeActive;
    private volatile bool _engineAttached;
    private volatile bool _peerConnected;
    /// <summary>
    /// _latestProcesses is the last built list and _pushedProcesses is the last one sent. They are
    /// compared by reference, so an unchanged list is not resent.
    /// </summary>
    private volatile IReadOnlyList<Dto.RemoteProcessDto>? _latestProcesses;
    private volatile IReadOnlyList<Dto.RemoteProcessDto>? _pushedProcesses;
    /// <summary>
    /// Holds 1 while a process build is queued or running. OnFlushTick sets it with
    /// CompareExchange, and the finally block in FlushProcesses resets it.
    /// </summary>
    private int _processesBuildInFlight;
    private bool _isRunning;
    private DateTimeOffset _lastFullPushUtc;
    private bool _disposed;

    public RemoteMixerSyncPump(
        ILogger<RemoteMixerSyncPump> logger,
        ILocalMixerSnapshotProvider provider,
        IRemoteMixerTransport transport,
        TimeProvider timeProvider)
    {
        _logger = logger;
        _provider = provider;
        _transport = transport;
        _timeProvider = timeProvider;

        _flushTimer = _timeProvider.CreateTimer(_ => OnFlushTick(), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
    }

    public void Start()
    {
        if (_isRunning || _disposed)
        {
            return;
        }

        _isRunning = true;
        // Everything is marked dirty so that the first ticks after Start build and send the full
        // state.
        _configDirty = true;
        _processesDirty = true;
        _inputDevicesDirty = true;
        _flushTimer.Change(_flushInterval, _flushInterval);
    }

    public void AttachEngine()
    {
        if (_disposed)
        {
            return;
        }

        _engineAttached = true;

        // On attach the config is pushed at once unless suppressed. If suppressed, it stays dirty
        // so the first tick after suppression ends sends it.
        var pushConfig = !IsConfigPushSuppressed;
        _configDirty = !pushConfig;
        _inputDevicesDirty = false;
        // Clearing the pushed reference forces the cached process list to be sent to the new
        // engine even if it is unchanged.
        _pushedProcesses = null;

        FlushInternal(pushConfig: pushConfig, buildProcesses: false, pushInputDevices: true);
        // Passing rebuild: false only resends the cached list and does not scan processes.
        FlushProcesses(rebuild: false);
    }

    public void DetachEngine()
    {
        _engineAttached = false;
        _peerConnected = false;
    }

    public void SetPeerConnected(bool connected)
    {
        _peerConnected = connected;
        if (connected)
        {
            // Restarts the safety resync clock on connect, so the first forced config push comes 5
            // seconds later unless a dirty flag triggers one sooner.
            _lastFullPushUtc = _timeProvider.GetUtcNow();
        }
    }

    public void MarkMixerConfigDirty()
    {
        // A change made while suppressed is not queued. ForceConfigDirty sets the flag regardless
        // of suppression.
        if (!IsConfigPushSuppressed)
        {
            _configDirty = true;
        }
    }

    public void MarkAvailableProcessesDirty()
    {
        _processesDirty = true;
    }

    public void MarkAvailableInputDevicesDirty()
    {
        _inputDevicesDirty = true;
    }

    private bool IsConfigPushSuppressed
        => Volatile.Read(ref _applyDepth) > 0 || _routingHandshakeActive;

    public void SuppressConfigPush()
        => Interlocked.Increment(ref _applyDepth);

    public void ResumeConfigPush()
    {
        // Extra Resume calls are clamped back to zero rather than leaving a negative count.
        if (Interlocked.Decrement(ref _applyDepth) < 0)
        {
            Interlocked.Exchange(ref _applyDepth, 0);
        }
    }

    public void SuspendConfigPushForRoutingHandshake()
        => _routingHandshakeActive = true;

    public void ResumeConfigPushAfterRoutingHandshake()
        => _routingHandshakeActive = false;

    public void ForceConfigDirty()
        => _configDirty = true;

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;

        _flushTimer.Dispose();
        _flushGate.Dispose();
        _processesGate.Dispose();
    }

    private void OnFlushTick()
    {
        if (_disposed || !_isRunning)
        {
            return;
        }

        var engineAttached = _engineAttached;
        // Example: with the last push at 10.0 s and now at 15.2 s, 5.2 s is at least 5 s, so
        // config is pushed even if it is not dirty.
        var safetyResyncDue = _peerConnected && _timeProvider.GetUtcNow() - _lastFullPushUtc >= _safetyResyncInterval;
        var pushConfig = (engineAttached && !IsConfigPushSuppressed && (_configDirty || safetyResyncDue));
        var pushInputDevices = engineAttached && _inputDevicesDirty;
        // The CompareExchange claims the build slot only when no build is in flight. Otherwise the
        // dirty flag stays set and a later tick retries.
        var buildProcesses = _processesDirty && Interlocked.CompareExchange(ref _processesBuildInFlight, 1, 0) == 0;

        if (!pushConfig && !buildProcesses && !pushInputDevices)
        {
            return;
        }

        // Flags are cleared before the push starts, so a Mark call made during the push sets them
        // again and the next tick sends once more.
        if (pushConfig)
        {
            _configDirty = false;
        }

        if (pushInputDevices)
        {
            _inputDevicesDirty = false;
        }

        if (buildProcesses)
        {
            _processesDirty = false;
        }

        FlushInternal(pushConfig: pushConfig, buildProcesses: buildProcesses, pushInputDevices: pushInputDevices);
    }

    private Task FlushInternal(bool pushConfig, bool buildProcesses, bool pushInputDevices)
    {
        if (buildProcesses)
        {
            FlushProcesses(rebuild: true);
        }

        if (!pushConfig && !pushInputDevices)
        {
            return Task.CompletedTask;
        }

        return RunGated(_flushGate, () =>
        {
            if (pushInputDevices)
            {
                _transport.PushLocalAvailableInputDevices(_provider.BuildAvailableInputDevices());
            }

            if (pushConfig && !_disposed)
            {
                _transport.PushLocalMixerConfig(_provider.BuildMixerSnapshot());

                if (!_disposed)
                {
                    _lastFullPushUtc = _timeProvider.GetUtcNow();
                }
            }

            return Task.CompletedTask;
        });
    }

    private Task FlushProcesses(bool rebuild)
    {
        return RunGated(_processesGate, async () =>
        {
            if (rebuild)
            {
                try
                {
                    var built = await _provider.BuildAvailableProcesses();
                    _latestProcesses = built;
                }
                finally
                {
                    // Reset in finally so that a failed build does not block every later build.
                    Volatile.Write(ref _processesBuildInFlight, 0);
                }
            }

            // Without an attached engine the built list is only cached, and AttachEngine sends it
            // later.
            if (_engineAttached)
            {
                var latestProcesses = _latestProcesses;
                if (latestProcesses is not null && !ReferenceEquals(latestProcesses, _pushedProcesses))
                {
                    _transport.PushLocalAvailableProcesses(latestProcesses);
                    _pushedProcesses = latestProcesses;
                }
            }
        });
    }

    private async Task RunGated(SemaphoreSlim gate, Func<Task> push)
    {
        if (_disposed)
        {
            return;
        }

        try
        {
            // WaitAsync on a semaphore that Dispose has already disposed throws
            // ObjectDisposedException, which is treated as a quiet exit.
            await gate.WaitAsync();
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        try
        {
            if (_disposed)
            {
                return;
            }

            await push();
        }
        catch (Exception ex)
        {
            // Failures in any push are logged and swallowed so that the timer keeps ticking.
            _logger.LogWarning(ex, "Remote mixer sync flush failed");
        }
        finally
        {
            try
            {
                gate.Release();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
