using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// An <see cref="IEntitlementSource"/> that asks an <see cref="ILicenseEntitlementClient"/> which of the
/// configured products the user owns. Checks run in the background, and failed lookups are retried.
/// </summary>
public sealed class LicenseEntitlementSource : IEntitlementSource, ILicenseCheckStatus, IDisposable
{
    /// <summary>
    /// Gaps between retries while a lookup is failing, longest last.
    /// </summary>
    internal static readonly TimeSpan[] _retryDelays =
    [
        TimeSpan.FromSeconds(30),
        TimeSpan.FromMinutes(2),
        TimeSpan.FromMinutes(10)
    ];

    /// <summary>
    /// Raises EntitlementsChanged, which starts a fresh refresh of every product; unsubscribed in
    /// Dispose.
    /// </summary>
    private readonly ILicenseEntitlementClient _client;
    private readonly EntitlementConfiguration _configuration;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<LicenseEntitlementSource> _log;

    /// <summary>
    /// Guards _results, _retryTimer, _retriesUsed, _disposed and _backgroundRefresh. Never held
    /// across an await or while StateChanged is raised.
    /// </summary>
    private readonly Lock _lock = new();
    /// <summary>
    /// Only one refresh walks the products at a time; a second caller waits here instead of
    /// interleaving writes to _results.
    /// </summary>
    private readonly SemaphoreSlim _refreshGate = new(1, 1);
    private readonly Dictionary<string, CheckResult> _results = new(StringComparer.Ordinal);
    private ITimer? _retryTimer;
    private int _retriesUsed;
    private bool _disposed;

    public LicenseEntitlementSource(
        ILicenseEntitlementClient client,
        EntitlementConfiguration configuration,
        TimeProvider timeProvider,
        ILogger<LicenseEntitlementSource> log)
    {
        _client = client;
        _configuration = configuration;
        _timeProvider = timeProvider;
        _log = log;
        _client.EntitlementsChanged += OnEntitlementsChanged;
        StartBackgroundRefresh();
    }

    public event EventHandler<IEntitlementSource, EntitlementChangedEventArgs>? StateChanged;

    /// <summary>Last known state per product. Never waits for a lookup.</summary>
    public EntitlementState GetState(string featureId)
    {
        lock (_lock)
        {
            // An unchecked product reads as the default state until its first lookup finishes.
            return _results.TryGetValue(featureId, out CheckResult result) ? result.State : default;
        }
    }

    /// <summary>Result of the last lookup for a product, for diagnostics. GetState folds every non owning outcome into Free.</summary>
    public LicenseCheckOutcome GetLastOutcome(string featureId)
    {
        lock (_lock)
        {
            return _results.TryGetValue(featureId, out CheckResult result) ? result.Outcome : default;
        }
    }

    /// <summary>
    /// The refresh started last, or a completed task. For tests.
    /// </summary>
    internal Task BackgroundRefresh
    {
        get
        {
            using (_lock.EnterScope())
            {
                return _backgroundRefresh;
            }
        }
    }

    private Task _backgroundRefresh = Task.CompletedTask;

    /// <summary>
    /// Re-checks every configured product on the thread pool, never on the caller's thread.
    ///
    /// Serialised. A manual refresh and the startup refresh can arrive at near the same time.
    /// </summary>
    public Task RefreshAsync(CancellationToken cancellationToken)
    {
        // CancellationToken.None so the pool work always starts; the caller's token is honoured
        // inside, at the gate and at each lookup.
        return Task.Run(() => RefreshOnPoolAsync(cancellationToken), CancellationToken.None);
    }

    private async Task RefreshOnPoolAsync(CancellationToken cancellationToken)
    {
        try
        {
            // Cancelled while waiting, or the gate disposed, ends the refresh quietly with no
            // retry scheduled and no reset.
            await _refreshGate.WaitAsync(cancellationToken);
        }
        catch (Exception e) when (e is OperationCanceledException or ObjectDisposedException)
        {
            return;
        }

        bool anyLookupFailed;
        try
        {
            anyLookupFailed = await RefreshCoreAsync(cancellationToken);
        }
        finally
        {
            try
            {
                // Released before scheduling, so a retry that fires at once can take the gate.
                _refreshGate.Release();
            }
            catch (ObjectDisposedException)
            {
                // Disposed while the last lookup returned.
            }
        }

        // Runs after the gate is released and outside the lock. A cancelled run returns whatever
        // failures it saw before stopping.
        if (anyLookupFailed)
        {
            ScheduleRetry();
        }
        else
        {
            ResetRetries();
        }
    }

    private async Task<bool> RefreshCoreAsync(CancellationToken cancellationToken)
    {
        bool anyLookupFailed = false;

        // Products are looked up one after another, and each result is published as soon as it
        // arrives, so listeners may see a partly refreshed set.
        foreach (string featureId in _configuration.Products.Keys)
        {
            CheckResult result;
            try
            {
                LicenseEntitlement entitlement = await _client.GetEntitlementAsync(featureId, cancellationToken);
                result = new CheckResult(entitlement.IsActive ? EntitlementState.Owned : EntitlementState.Free, entitlement.Outcome);
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                return anyLookupFailed;
            }
            catch (Exception e)
            {
                // A failed lookup records Free, so a paying user loses paid features until a later
                // lookup succeeds.
                _log.LogWarning(e, "License lookup for {FeatureId} failed; treating as free tier", featureId);
                result = new CheckResult(EntitlementState.Free, LicenseCheckOutcome.Failed);
                anyLookupFailed = true;
            }

            bool changed;
            using (_lock.EnterScope())
            {
                // First result for a product always counts as a change. Record equality compares
                // both State and Outcome, so Owned to Failed-as-Free raises the event, and so does
                // NoSession to NotOwned.
                changed = !_results.TryGetValue(featureId, out CheckResult previous) || previous != result;
                _results[featureId] = result;
            }

            if (changed)
            {
                _log.LogInformation("License check for {FeatureId}: {Outcome}, state {State}", featureId, result.Outcome, result.State);
                // Raised outside the lock on the pool thread; handlers may call GetState without
                // deadlocking.
                StateChanged?.Invoke(this, new EntitlementChangedEventArgs(featureId));
            }
        }

        return anyLookupFailed;
    }

    public void Dispose()
    {
        _client.EntitlementsChanged -= OnEntitlementsChanged;
        using (_lock.EnterScope())
        {
            // Set under the lock so a StartBackgroundRefresh or ScheduleRetry racing with this
            // sees it and does nothing.
            _disposed = true;
            _retryTimer?.Dispose();
            _retryTimer = null;
        }

        // A refresh still running may then hit ObjectDisposedException at WaitAsync or Release;
        // both places catch it.
        _refreshGate.Dispose();
    }

    private void OnEntitlementsChanged(ILicenseEntitlementClient sender, EventArgs e) => StartBackgroundRefresh();

    private void StartBackgroundRefresh()
    {
        using (_lock.EnterScope())
        {
            if (_disposed)
            {
                return;
            }

            // Called under the lock; this returns quickly because RefreshAsync only queues work
            // with Task.Run.
            _backgroundRefresh = RefreshAsync(CancellationToken.None);
        }
    }

    /// <summary>
    /// Asks again after the next of <see cref="_retryDelays"/> while a lookup is failing. A refresh
    /// without failures starts the schedule over.
    /// </summary>
    private void ScheduleRetry()
    {
        using (_lock.EnterScope())
        {
            // At most one pending timer. After the third failure in a row no more retries are
            // scheduled until a clean refresh or a sign-in change triggers another run.
            if (_disposed || _retryTimer is not null || _retriesUsed >= _retryDelays.Length)
            {
                return;
            }

            // Attempt 1 waits 30 s, attempt 2 waits 2 min, attempt 3 waits 10 min.
            TimeSpan delay = _retryDelays[_retriesUsed++];
            _log.LogInformation("License lookup failed; retrying in {Delay} ({Attempt} of {Attempts})", delay, _retriesUsed, _retryDelays.Length);
            _retryTimer = _timeProvider.CreateTimer(OnRetryDue, null, delay, Timeout.InfiniteTimeSpan);
        }
    }

    private void ResetRetries()
    {
        using (_lock.EnterScope())
        {
            // A clean run also cancels any pending retry, since it already has fresh results.
            _retriesUsed = 0;
            _retryTimer?.Dispose();
            _retryTimer = null;
        }
    }

    private void OnRetryDue(object? state)
    {
        using (_lock.EnterScope())
        {
            // Cleared before refreshing so that a failure in this run can arm the next delay.
            _retryTimer?.Dispose();
            _retryTimer = null;
        }

        StartBackgroundRefresh();
    }

    /// <summary>State is what the gate acts on; Outcome is kept so a tester's logs say why.</summary>
    private readonly record struct CheckResult(EntitlementState State, LicenseCheckOutcome Outcome);
}
