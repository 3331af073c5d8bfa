using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// Options for <see cref="SidebarCompositionScheduler{TItem}"/>.
/// </summary>
/// <param name="SettleTicks">Low-priority ticks to wait after moving the selection before the next pass.</param>
/// <param name="MaxBusyTicks">Ticks to wait while a navigation is running before giving up on patching.</param>
/// <param name="MaxSelectionMoves">Selection recoveries before giving up on patching.</param>
public sealed record SidebarCompositionOptions(int SettleTicks, int MaxBusyTicks, int MaxSelectionMoves);

/// <summary>
/// A group's child collection together with its desired order.
/// </summary>
/// <typeparam name="TItem">The sidebar item type.</typeparam>
/// <param name="Items">The child collection, updated in place.</param>
/// <param name="Desired">The child order the collection should end in.</param>
public sealed record SidebarChildList<TItem>(IList Items, IReadOnlyList<TItem> Desired)
    where TItem : class;

/// <summary>
/// Coalesces sidebar composition requests and patches the sidebar item collections in place on the dispatcher queue,
/// rebuilding the sidebar when patching is not possible.
/// </summary>
public sealed class SidebarCompositionScheduler<TItem> : IDisposable
    where TItem : class
{
    private readonly ISidebarCompositionHost<TItem> _host;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly SidebarCompositionOptions _options;
    private readonly ILogger _logger;
    private bool _isPending;
    private bool _isStale;
    private bool _isDisposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="SidebarCompositionScheduler{TItem}"/> class.
    /// </summary>
    /// <param name="host">The owner's composition.</param>
    /// <param name="dispatcherQueue">The dispatcher queue.</param>
    /// <param name="options">The options.</param>
    /// <param name="logger">The logger.</param>
    public SidebarCompositionScheduler(ISidebarCompositionHost<TItem> host, IDispatcherQueueWrapper dispatcherQueue,
        SidebarCompositionOptions options, ILogger logger)
    {
        _host = host;
        _dispatcherQueue = dispatcherQueue;
        _options = options;
        _logger = logger;
    }

    /// <summary>
    /// Requests a composition pass; repeats coalesce into one pending pass.
    /// </summary>
    /// <param name="trigger">The trigger label, for tracing.</param>
    public void Request(string trigger)
    {
        if (_isDisposed)
        {
            return;
        }

        // While a pass is pending, further requests only mark it stale. Complete then issues one
        // trailing request, so any burst collapses into at most two passes.
        if (_isPending)
        {
            _isStale = true;
            return;
        }

        _isPending = true;
        // If the enqueue fails, the pending flag is cleared so a later request can try again. This
        // request is dropped.
        var enqueued = _dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => Apply(trigger, 0, 0));
        if (!enqueued)
        {
            _isPending = false;
        }
    }

    /// <summary>
    /// Stops applying passes; an in-flight deferred pass bails out when it runs.
    /// </summary>
    public void Dispose()
    {
        // Queued callbacks are not cancelled. RunPass checks this flag and returns, and Complete's
        // Request then does nothing.
        _isDisposed = true;
    }

    /// <summary>
    /// Runs whenever a pass ends without deferring itself. A request that arrived meanwhile becomes
    /// exactly one new pass.
    /// </summary>
    private void Complete()
    {
        _isPending = false;
        if (!_isStale)
        {
            return;
        }

        _isStale = false;
        Request("Stale");
    }

    private void Apply(string trigger, int busyTicks, int selectionMoves)
    {
        var rescheduled = false;
        try
        {
            rescheduled = RunPass(trigger, busyTicks, selectionMoves);
        }
        finally
        {
            // This runs in finally so that a throwing pass still clears the pending flag. When the
            // pass was rescheduled, the flag stays set so new requests keep coalescing into the
            // deferred pass.
            if (!rescheduled)
            {
                Complete();
            }
        }
    }

    private bool RunPass(string trigger, int busyTicks, int selectionMoves)
    {
        if (_isDisposed)
        {
            return false;
        }

        if (_host.IsBusy)
        {
            // A navigation is running; patching the collections now fights it. Wait it out, then give up and rebuild.
            if (busyTicks < _options.MaxBusyTicks)
            {
                // With MaxBusyTicks 3, passes with busyTicks 0, 1 and 2 requeue and the pass at 3
                // rebuilds. A failed enqueue returns false, so the pass ends without a rebuild.
                return _dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => Apply(trigger, busyTicks + 1, selectionMoves));
            }

            _logger.LogWarning(
                "Sidebar composition ({Trigger}): navigation still busy after {Ticks} ticks; rebuilding",
                trigger, busyTicks);
            _host.Rebuild(trigger);
            return false;
        }

        var desired = _host.ComposeDesired();

        // Move the selection off an item about to be removed, then retry after the settle ticks.
        if (_host.IsSelectionLeaving(desired))
        {
            // With MaxSelectionMoves 0, the first leaving selection rebuilds without any move
            // being tried.
            if (selectionMoves >= _options.MaxSelectionMoves)
            {
                _logger.LogWarning(
                    "Sidebar composition ({Trigger}): selection still on a leaving item after {Moves} moves; rebuilding",
                    trigger, selectionMoves);
                _host.Rebuild(trigger);
                return false;
            }

            _host.MoveSelectionInto(desired);
            NativeNavigationViewFaultGuard.EnqueueAfterLowPriorityTicks(
                _dispatcherQueue,
                () => Apply(trigger, busyTicks, selectionMoves + 1),
                _options.SettleTicks);
            return true;
        }

        // A null plan means the current order cannot be reached by inserts and removes alone.
        var edits = SidebarListReconciler.PlanEdits(_host.Items, desired);
        if (edits == null)
        {
            _logger.LogInformation("Sidebar composition ({Trigger}): the order changed; rebuilding", trigger);
            _host.Rebuild(trigger);
            return false;
        }

        ApplyEdits(trigger, edits, desired);
        return false;
    }

    private void ApplyEdits(string trigger, IReadOnlyList<SidebarListEdit<TItem>> edits, IReadOnlyList<TItem> desired)
    {
        var items = _host.Items;
        // This is set before the try because it is only assigned inside it and is read by the
        // agreement check below.
        IReadOnlyList<SidebarChildList<TItem>> childLists = Array.Empty<SidebarChildList<TItem>>();
        var changed = edits.Count > 0;
        var childOrderChanged = false;

        try
        {
            Patch(items, edits);

            // Nested children are composed only once the top level has been patched.
            childLists = _host.ComposeDesiredChildren();
            foreach (var children in childLists)
            {
                var current = new List<TItem>();
                // The live child collection is copied into a typed list for the planner, so the
                // plan is made against a snapshot.
                current.AddRange(children.Items.Cast<TItem>());
                var childEdits = SidebarListReconciler.PlanEdits<TItem>(current, children.Desired);
                if (childEdits == null)
                {
                    childOrderChanged = true;
                    // Groups already patched stay patched. The rebuild below replaces them all.
                    break;
                }

                Patch(children.Items, childEdits);
                changed |= childEdits.Count > 0;
            }
        }
        catch (Exception ex)
        {
            // A fault mid-patch leaves the collections in an unknown state; rebuild to restore them.
            if (NativeNavigationViewFaultGuard.IsNativeNavigationViewFault(ex))
            {
                _logger.LogDebug(ex,
                    "Native NavigationView fault in sidebar composition ({Trigger}); rebuilding", trigger);
            }
            else
            {
                _logger.LogError(ex,
                    "Unexpected exception in sidebar composition ({Trigger}); rebuilding", trigger);
            }

            _host.Rebuild(trigger);
            return;
        }

        // Children whose order changed cannot be patched in place.
        if (childOrderChanged)
        {
            _logger.LogInformation("Sidebar composition ({Trigger}): the order of a group's children changed; rebuilding", trigger);
            _host.Rebuild(trigger);
            return;
        }

        // The patch left the collection out of agreement with the composition.
        if (!items.SequenceEqual(desired, ReferenceEqualityComparer.Instance) || childLists.Any(
            children => !children.Items.Cast<TItem>().SequenceEqual(children.Desired, ReferenceEqualityComparer.Instance)))
        {
            _logger.LogWarning("Sidebar composition ({Trigger}): the items differ from the composed list after patching; rebuilding", trigger);
            _host.Rebuild(trigger);
            return;
        }

        // The host is told only when at least one insert or remove actually happened.
        if (changed)
        {
            _host.OnEditsApplied(trigger);
        }
    }

    private void Patch(IList items, IReadOnlyList<SidebarListEdit<TItem>> edits)
    {
        // Edits are applied in list order against the live collection. Each index must be valid
        // after all earlier edits.
        foreach (var edit in edits)
        {
            if (!edit.IsInsert)
            {
                items.RemoveAt(edit.Index);
                continue;
            }

            // The host sees each item before it enters the collection.
            _host.OnBeforeInsert(edit.Item);
            items.Insert(edit.Index, edit.Item);
        }
    }
}
