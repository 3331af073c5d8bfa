using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>
/// Keeps the cached entitlements fresh over a long-running process: a periodic re-check picks
/// up purchases and refunds made while the plugin runs, and a short burst of follow-up checks
/// fires when the online upgrade page is opened so a fresh purchase unlocks the feature straight away.
/// </summary>
public sealed class EntitlementRefreshScheduler : IDisposable
{
    internal static readonly TimeSpan _periodicInterval = TimeSpan.FromHours(24);
    internal static readonly TimeSpan _purchasePollDelay = TimeSpan.FromSeconds(30);
    internal static readonly TimeSpan _purchasePollInterval = TimeSpan.FromMinutes(1);
    internal static readonly TimeSpan _purchasePollDuration = TimeSpan.FromMinutes(15);

    private readonly IFeatureEntitlementService _entitlements;
    private readonly IEntitlementUpgradeLauncher _launcher;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<EntitlementRefreshScheduler> _log;
    private readonly Lock _lock = new();

    private ITimer _periodicTimer;
    private ITimer _pollTimer;
    private string _pollFeatureId;
    private DateTimeOffset _pollDeadline;
    private int _refreshing;

    [ExcludeFromCodeCoverage(Justification = "Constructed by the DI container; its behaviour is exercised through the public API")]
    public EntitlementRefreshScheduler(
        IFeatureEntitlementService entitlements,
        IEntitlementUpgradeLauncher launcher,
        TimeProvider timeProvider,
        ILogger<EntitlementRefreshScheduler> log)
    {
        _entitlements = entitlements;
        _launcher = launcher;
        _timeProvider = timeProvider;
        _log = log;
    }

    /// <summary>
    /// Starts the periodic re-check. A no-op when no entitlement source is registered, so plugins
    /// without premium features run no timer.
    /// </summary>
    public void Start()
    {
        // Checked before taking the lock and before subscribing, so a plugin with no sources never
        // hears about upgrade launches either.
        if (!_entitlements.HasSources)
        {
            _log.LogDebug("No entitlement sources registered; nothing to schedule");
            return;
        }

        using (_lock.EnterScope())
        {
            // A second Start would add another timer and a second UpgradeLaunched handler, so
            // repeat calls return here.
            if (_periodicTimer is not null)
            {
                return;
            }

            // The first periodic run comes one full interval after Start, not at once.
            _periodicTimer = _timeProvider.CreateTimer(
                _ => Refresh("periodic re-check"), state: null, _periodicInterval, _periodicInterval);
            _launcher.UpgradeLaunched += OnUpgradeLaunched;
        }
    }

    /// <summary>Runs an on-demand refresh in addition to the schedule.</summary>
    public Task CheckNowAsync(CancellationToken cancellationToken)
    {
        _log.LogDebug("Refreshing entitlements: on demand");
        return _entitlements.RefreshAsync(cancellationToken);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        using (_lock.EnterScope())
        {
            _launcher.UpgradeLaunched -= OnUpgradeLaunched;
            _periodicTimer?.Dispose();
            _periodicTimer = null;
            StopPollCore();
        }
    }

    private void OnUpgradeLaunched(IEntitlementUpgradeLauncher sender, string featureId)
    {
        using (_lock.EnterScope())
        {
            // Opening the upgrade page again restarts the follow-up: the old timer is dropped, the
            // feature is replaced and the 15-minute window counts from now.
            _pollTimer?.Dispose();
            _pollFeatureId = featureId;
            _pollDeadline = _timeProvider.GetUtcNow() + _purchasePollDuration;
            // First tick 30 seconds after launch, then every minute; with a 15-minute window that
            // is about 15 refreshes at most before the deadline stops it.
            _pollTimer = _timeProvider.CreateTimer(
                OnPollTick, state: null, _purchasePollDelay, _purchasePollInterval);
        }

        _log.LogInformation(
            "Upgrade page opened for {FeatureId}; re-checking entitlements every {Interval} for {Duration}",
            featureId, _purchasePollInterval, _purchasePollDuration);
    }

    private void OnPollTick(object state)
    {
        string featureId;
        lock (_lock)
        {
            // A tick can still arrive after StopPollCore or Dispose cleared the feature; it does
            // nothing then.
            if (_pollFeatureId is not { } polled)
            {
                return;
            }

            featureId = polled;
        }

        // Reading the state outside the lock keeps the service's entitlement lock out of ours.
        bool licensedNow = _entitlements.GetState(featureId) == EntitlementState.Licensed;

        using (_lock.EnterScope())
        {
            if (!string.Equals(_pollFeatureId, featureId, StringComparison.Ordinal))
            {
                return; // superseded by another track while we were outside the lock
            }

            if (licensedNow)
            {
                _log.LogInformation("{FeatureId} is licensed now; purchase follow-up done", featureId);
                StopPollCore();
                return;
            }

            // Checked only after the licence test, so a purchase seen on the last tick still ends
            // as licensed.
            if (_timeProvider.GetUtcNow() >= _pollDeadline)
            {
                _log.LogInformation(
                    "No purchase seen for {FeatureId} within {Duration}; purchase follow-up stopped",
                    featureId, _purchasePollDuration);
                StopPollCore();
                return;
            }
        }

        // Called outside the lock; Refresh only starts the work and does not wait for it.
        Refresh("purchase follow-up");
    }

    private void StopPollCore()
    {
        _pollTimer?.Dispose();
        _pollTimer = null;
        _pollFeatureId = null;
    }

    private void Refresh(string reason)
    {
        // Periodic and follow-up refreshes share this flag, so a tick that lands during a running
        // refresh is dropped, not queued.
        if (Interlocked.Exchange(ref _refreshing, 1) == 1)
        {
            return; // a refresh is already running
        }

        _ = RefreshCoreAsync(reason);
    }

    private async Task RefreshCoreAsync(string reason)
    {
        try
        {
            _log.LogDebug("Refreshing entitlements: {Reason}", reason);
            await _entitlements.RefreshAsync(CancellationToken.None);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Entitlement refresh ({Reason}) failed", reason);
        }
        finally
        {
            // Cleared whether the refresh succeeded or failed, so one failure does not block later
            // refreshes.
            Volatile.Write(ref _refreshing, 0);
        }
    }
}
