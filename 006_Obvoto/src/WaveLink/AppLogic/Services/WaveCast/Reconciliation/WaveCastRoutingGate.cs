/*
 * Allows only one routing suspension at a time. Suspend swaps in a new token under the lock,
 * retires any previous token without raising Resumed, and arms a one-shot timer that aborts the
 * new token if nothing completes or aborts it first. Whichever of Complete, Abort or the timer
 * reaches a token first releases the gate and raises Resumed once with the outcome. Later calls on
 * that token do nothing.
 */
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

internal sealed class WaveCastRoutingGate : IWaveCastRoutingGate
{
    private readonly Lock _lock = new();
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<WaveCastRoutingGate> _logger;
    /// <summary>
    /// Null means not suspended. Only the token stored here can clear it, and Release checks this
    /// by reference.
    /// </summary>
    private Token? _current;

    public WaveCastRoutingGate(TimeProvider timeProvider, ILogger<WaveCastRoutingGate> logger)
    {
        _timeProvider = timeProvider;
        _logger = logger;
    }

    public event EventHandler<WaveCastRoutingGateOutcome>? Resumed;

    public bool IsSuspended
    {
        get
        {
            lock (_lock)
            {
                return _current is not null;
            }
        }
    }

    public IWaveCastRoutingGateToken Suspend(string reason, TimeSpan watchdog)
    {
        Token token;
        Token? superseded;
        lock (_lock)
        {
            superseded = _current;
            token = new Token(this, reason);
            _current = token;
        }

        // This runs outside the lock. The retired token is flagged as released, so a later
        // Complete, Abort or timer tick on it does nothing and never raises Resumed.
        superseded?.Supersede();
        token.ArmWatchdog(_timeProvider, watchdog);
        _logger.LogInformation("Wave Cast routing gate suspended: {Reason} (watchdog {Watchdog})", reason, watchdog);

        return token;
    }

    private void Release(Token token, WaveCastRoutingGateOutcome outcome, bool byWatchdog)
    {
        lock (_lock)
        {
            // A token that was superseded no longer matches, so releasing it leaves the newer
            // suspension in place.
            if (!ReferenceEquals(_current, token))
            {
                return;
            }

            _current = null;
        }

        if (byWatchdog)
        {
            _logger.LogWarning("Wave Cast routing gate watchdog fired — force-resuming as {Outcome} ({Reason})", outcome, token.Reason);
        }
        else
        {
            _logger.LogInformation("Wave Cast routing gate resumed as {Outcome} ({Reason})", outcome, token.Reason);
        }

        // Raised after the lock has been left, so handlers run without holding it.
        Resumed?.Invoke(this, outcome);
    }

    private sealed class Token : IWaveCastRoutingGateToken
    {
        private readonly WaveCastRoutingGate _owner;
        private ITimer? _watchdog;
        private int _released;

        public Token(WaveCastRoutingGate owner, string reason)
        {
            _owner = owner;
            Reason = reason;
        }

        public string Reason { get; }

        public void ArmWatchdog(TimeProvider timeProvider, TimeSpan watchdog)
        {
            _watchdog = timeProvider.CreateTimer(
                _ => Fire(WaveCastRoutingGateOutcome.Aborted, byWatchdog: true), null, watchdog, Timeout.InfiniteTimeSpan);
        }

        public void Complete()
            => Fire(WaveCastRoutingGateOutcome.Committed, byWatchdog: false);

        public void Abort()
            => Fire(WaveCastRoutingGateOutcome.Aborted, byWatchdog: false);

        public void Supersede()
        {
            Interlocked.Exchange(ref _released, 1);
            DisposeWatchdog();
        }

        private void Fire(WaveCastRoutingGateOutcome outcome, bool byWatchdog)
        {
            // Exchange lets only the first caller through. For example, when Complete races the
            // watchdog, exactly one Resumed is raised.
            if (Interlocked.Exchange(ref _released, 1) != 0)
            {
                return;
            }

            DisposeWatchdog();
            _owner.Release(this, outcome, byWatchdog);
        }

        private void DisposeWatchdog()
        {
            _watchdog?.Dispose();
            _watchdog = null;
        }
    }
}
