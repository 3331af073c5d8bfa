/*
 * Keeps one entry per error code while the engine reports it, each tagged with whether it arrived
 * during startup, and fans reports and clears out to subscribers. A new subscriber first gets the
 * active errors it qualifies for, then live events; startup-only subscribers see only
 * startup-tagged errors and their clears. State changes only move the startup flag, which the next
 * report reads. Every callback runs after the lock is released, over a list copied while it was
 * held.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Keeps the engine's active errors by code and hands reports and clears to the subscribers. An
/// error counts as a startup error when the engine reports it before reaching ReadyForConnect
/// since it last started.
/// </summary>
internal sealed class WaveCastErrorFeed : IWaveCastErrorFeed, IDisposable
{
    private readonly IWaveCastEngine _engine;
    private readonly Lock _lock = new();
    /// <summary>
    /// Keyed by code: reporting a code again replaces its entry, and the startup tag then follows
    /// the latest report.
    /// </summary>
    private readonly Dictionary<WaveCastErrorCode, (WaveCastAppError Error, bool IsStartup)> _active = [];
    private readonly List<Subscription> _subscriptions = [];
    /// <summary>
    /// Starts true, so errors raised before the first state event count as startup errors.
    /// </summary>
    private bool _starting = true;

    public WaveCastErrorFeed(IWaveCastEngine engine)
    {
        _engine = engine;
        _engine.StateChanged += OnStateChanged;
        _engine.ErrorReported += OnErrorReported;
        _engine.ErrorCleared += OnErrorCleared;
    }

    public IDisposable Subscribe(Action<WaveCastAppError> reporter, Action<WaveCastErrorCode> clearer)
        => AddSubscription(new Subscription(this, reporter, clearer, startupOnly: false));

    public IDisposable SubscribeStartupErrors(Action<WaveCastAppError> reporter, Action<WaveCastErrorCode> clearer)
        => AddSubscription(new Subscription(this, reporter, clearer, startupOnly: true));

    private Subscription AddSubscription(Subscription subscription)
    {
        List<WaveCastAppError> replay;
        using (_lock.EnterScope())
        {
            _subscriptions.Add(subscription);
            // For example, with E1 reported during Init and E2 after Connected, a startup-only
            // subscriber is replayed E1 alone and a full subscriber is replayed both.
            replay = [.. _active.Values.Where(a => a.IsStartup || !subscription.StartupOnly).Select(a => a.Error)];
        }

        foreach (var error in replay)
        {
            subscription.Reporter(error);
        }

        return subscription;
    }

    private void OnStateChanged(object? sender, WaveCastApplicationState state)
    {
        using (_lock.EnterScope())
        {
            // Only these five states move the flag; any other state leaves it as it was.
            if (state is WaveCastApplicationState.Init or WaveCastApplicationState.Exit)
            {
                _starting = true;
            }
            else if (state is WaveCastApplicationState.ReadyForConnect or WaveCastApplicationState.Connecting or WaveCastApplicationState.Connected)
            {
                _starting = false;
            }
        }
    }

    private void OnErrorReported(object? sender, WaveCastAppError error)
    {
        bool isStartup;
        List<Subscription> targets;
        using (_lock.EnterScope())
        {
            isStartup = _starting;
            _active[error.Code] = (error, isStartup);
            targets = [.. _subscriptions.Where(s => isStartup || !s.StartupOnly)];
        }

        foreach (var subscription in targets)
        {
            subscription.Reporter(error);
        }
    }

    private void OnErrorCleared(object? sender, WaveCastErrorCode code)
    {
        List<Subscription> targets;
        using (_lock.EnterScope())
        {
            // A code that is not active, including one already cleared, raises no clear at all.
            if (!_active.Remove(code, out var cleared))
            {
                return;
            }

            // The filter uses the tag stored with the error, not the current state, so a startup
            // error that is cleared after connecting still reaches startup-only subscribers.
            targets = [.. _subscriptions.Where(s => cleared.IsStartup || !s.StartupOnly)];
        }

        foreach (var subscription in targets)
        {
            subscription.Clearer(code);
        }
    }

    private void Remove(Subscription subscription)
    {
        using (_lock.EnterScope())
        {
            _subscriptions.Remove(subscription);
        }
    }

    public void Dispose()
    {
        _engine.StateChanged -= OnStateChanged;
        _engine.ErrorReported -= OnErrorReported;
        _engine.ErrorCleared -= OnErrorCleared;
    }

    private sealed class Subscription(WaveCastErrorFeed feed, Action<WaveCastAppError> reporter, Action<WaveCastErrorCode> clearer, bool startupOnly) : IDisposable
    {
        public Action<WaveCastAppError> Reporter { get; } = reporter;

        public Action<WaveCastErrorCode> Clearer { get; } = clearer;

        public bool StartupOnly { get; } = startupOnly;

        /// <summary>
        /// Disposing the handle removes the subscription; a second dispose finds nothing to remove
        /// and does nothing.
        /// </summary>
        public void Dispose() => feed.Remove(this);
    }
}
