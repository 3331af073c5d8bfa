/*
 * Drives a requested navigation selection to completion by calling a caller-supplied resolver, and
 * re-trying on Low-priority dispatcher ticks until its target is in the list or the retry limits
 * run out. Navigation state belongs to the owner and is reached only through the injected
 * delegates; this class keeps just the pending resolver, two counters and a generation number.
 * Each new request replaces any pending one, and ticks queued for an older request drop out
 * because their generation no longer matches. Both success and give-up mark the initial selection
 * settled, clear the reload flag, notify the gate and commit a target.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Owns the desired-navigation-selection state machine for
/// <see cref="NavigationViewModel"/>: one coordinator-owned desired-selection resolver and the
/// Low-priority re-assert tick that keeps asserting it while teardown/rebuild holds the
/// navigation gate.
/// </summary>
internal sealed class NavigationSelectionCoordinator
{
    /// <summary>
    /// Attempts where the resolver actually ran are capped separately from all ticks, so a gate
    /// that stays busy still ends the request after 200 ticks.
    /// </summary>
    private const int MaxDesiredSelectionRetries = 40;
    private const int MaxDesiredSelectionTotalTicks = 200;

    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<NavigationViewModel> _logger;
    private readonly Func<bool> _isTeardownOrRebuildBusy;
    private readonly Func<INavigationItemViewModel, bool> _containsItem;
    private readonly Func<INavigationItemViewModel?> _getSelectedNavigationItem;
    private readonly Action<INavigationItemViewModel?> _setSelectedNavigationItem;
    private readonly Action _selectFirstItem;
    private readonly Action _refreshNavigationItems;
    private readonly Action _markInitialSelectionSettled;
    private readonly Action _clearReloadInProgress;
    private readonly Action _notifyNavigationGateStateChanged;
    private readonly Action<INavigationItemViewModel?> _commitNavigationTarget;

    private Func<INavigationItemViewModel>? _desiredSelectionResolver;
    private int _desiredSelectionRetries;
    private int _desiredSelectionTotalTicks;
    /// <summary>
    /// Incremented on every request; each queued tick carries the value it was scheduled with and
    /// returns at once if a newer request has bumped it.
    /// </summary>
    private int _desiredSelectionGeneration;

    public NavigationSelectionCoordinator(
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<NavigationViewModel> logger,
        Func<bool> isTeardownOrRebuildBusy,
        Func<INavigationItemViewModel, bool> containsItem,
        Func<INavigationItemViewModel?> getSelectedNavigationItem,
        Action<INavigationItemViewModel?> setSelectedNavigationItem,
        Action selectFirstItem,
        Action refreshNavigationItems,
        Action markInitialSelectionSettled,
        Action clearReloadInProgress,
        Action notifyNavigationGateStateChanged,
        Action<INavigationItemViewModel?> commitNavigationTarget)
    {
        _dispatcherQueue = dispatcherQueue;
        _logger = logger;
        _isTeardownOrRebuildBusy = isTeardownOrRebuildBusy;
        _containsItem = containsItem;
        _getSelectedNavigationItem = getSelectedNavigationItem;
        _setSelectedNavigationItem = setSelectedNavigationItem;
        _selectFirstItem = selectFirstItem;
        _refreshNavigationItems = refreshNavigationItems;
        _markInitialSelectionSettled = markInitialSelectionSettled;
        _clearReloadInProgress = clearReloadInProgress;
        _notifyNavigationGateStateChanged = notifyNavigationGateStateChanged;
        _commitNavigationTarget = commitNavigationTarget;
    }

    public void RequestDesiredSelection(Func<INavigationItemViewModel> resolver)
    {
        // Resetting both counters here gives every new request full budgets, even if an earlier
        // request was part-way through its retries.
        _desiredSelectionResolver = resolver ?? throw new ArgumentNullException(nameof(resolver));
        _desiredSelectionRetries = 0;
        _desiredSelectionTotalTicks = 0;
        // The first attempt runs synchronously on the caller's thread; only a miss schedules a
        // tick.
        ApplyDesiredSelection(++_desiredSelectionGeneration);
    }

    private void ApplyDesiredSelection(int generation)
    {
        if (generation != _desiredSelectionGeneration)
        {
            return;
        }

        // Null once a request has succeeded or given up, so a call without a pending request does
        // nothing.
        Func<INavigationItemViewModel>? resolver = _desiredSelectionResolver;
        if (resolver == null)
        {
            return;
        }

        bool busy = _isTeardownOrRebuildBusy();
        // While the owner reports teardown or rebuild busy, the resolver is not called at all and
        // the attempt counts as a miss.
        INavigationItemViewModel? target = busy ? null : resolver();
        if (target != null && _containsItem(target))
        {
            _logger.LogDebug("ApplyDesiredSelection: target '{Type}' present — selecting it (attempt {Attempt}/{Max})",
                target.GetType().Name, _desiredSelectionRetries + 1, MaxDesiredSelectionRetries);
            _markInitialSelectionSettled();
            _clearReloadInProgress();
            _setSelectedNavigationItem(target);
            _refreshNavigationItems();
            _notifyNavigationGateStateChanged();
            _commitNavigationTarget(target);
            _desiredSelectionResolver = null;
            _desiredSelectionRetries = 0;
            _desiredSelectionTotalTicks = 0;
            return;
        }

        // Example: if the gate is free but the target stays missing, retries reach 40 on the
        // fortieth miss and the next tick gives up; if the gate stays busy, retries stay 0 and
        // total ticks hit 200 instead.
        if (_desiredSelectionRetries >= MaxDesiredSelectionRetries || _desiredSelectionTotalTicks >= MaxDesiredSelectionTotalTicks)
        {
            _logger.LogWarning(
                "ApplyDesiredSelection: desired selection still not satisfiable after {Attempts} resolution attempts / {Ticks} ticks — giving up",
                _desiredSelectionRetries, _desiredSelectionTotalTicks);
            _markInitialSelectionSettled();
            _clearReloadInProgress();
            INavigationItemViewModel? current = _getSelectedNavigationItem();
            // An existing selection that is still in the list is kept; only a missing or stale one
            // falls back to the first item.
            if (current == null || !_containsItem(current))
            {
                _selectFirstItem();
            }
            _notifyNavigationGateStateChanged();
            // The selection is read again here so the commit reflects any fallback chosen just
            // above.
            _commitNavigationTarget(_getSelectedNavigationItem());
            _desiredSelectionResolver = null;
            _desiredSelectionRetries = 0;
            _desiredSelectionTotalTicks = 0;
            return;
        }

        // Busy ticks count only toward the total-tick limit, not the resolver-attempt limit.
        if (!busy)
        {
            _desiredSelectionRetries++;
        }
        _desiredSelectionTotalTicks++;
        _logger.LogDebug(
            "ApplyDesiredSelection: target not ready (busy={Busy}) — re-asserting on next Low tick (attempt {Attempt}/{Max}, tick {Tick}/{MaxTicks})",
            busy, _desiredSelectionRetries, MaxDesiredSelectionRetries, _desiredSelectionTotalTicks, MaxDesiredSelectionTotalTicks);
        // The lambda captures the local generation, not the field, which is what lets a newer
        // request make this tick a no-op.
        _dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => ApplyDesiredSelection(generation));
    }
}
