/*
 * Keeps the sidebar's top-level and footer items, the selected item, and a separate committed
 * navigation target that is raised as an event only when navigation is settled. Derived classes
 * supply ComposeDesiredItems. Layout changes and explicit requests go to a composition scheduler,
 * which works through CompositionHost to edit items in place or to call a full rebuild that swaps
 * the collection and restores the selection on a later dispatcher tick. A desired selection is
 * given as a resolver that is retried on Low-priority ticks until it yields a selectable item or a
 * retry or tick limit is reached. The clearing depth and the rebuild and awaiting flags form the
 * gate behind IsNavigationBusy, and generation counters make stale queued callbacks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;

using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Wrappers;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

public abstract partial class SidebarNavigationViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger _logger;
    private readonly SidebarNavigationOptions _options;
    private readonly SidebarCompositionScheduler<SidebarItem> _composition;
    /// <summary>
    /// Hosts whose EmbeddedSelectables count as selectable even though SelectableItems does not
    /// list them.
    /// </summary>
    private readonly List<ISidebarEmbeddedSelectionHost> _embeddedSelectionHosts = new();
    private readonly List<ISidebarCompactModeItem> _compactModeItems = new();

    /// <summary>
    /// A counter rather than a bool, so overlapping clears and swaps each keep the clearing state
    /// raised until the last one ends; it is changed with Interlocked and read with Volatile.
    /// </summary>
    private int _clearingSelectionDepth;
    /// <summary>
    /// Set while a selection-sync callback is queued, so a burst of selection changes queues only
    /// one callback.
    /// </summary>
    private bool _isSelectionSyncPending;
    private bool _isRebuilding;
    private bool _isAwaitingDesiredSelection;
    /// <summary>
    /// Incremented by each BeginAwaitingDesiredSelection; a queued backstop acts only if its
    /// captured value still matches.
    /// </summary>
    private int _awaitingDesiredSelectionGeneration;
    /// <summary>
    /// Non-null while a desired selection is pending; it is cleared only by ResetDesiredSelection
    /// for the current generation.
    /// </summary>
    private Func<SidebarItem?>? _desiredSelectionResolver;
    private int _desiredSelectionRetries;
    private int _desiredSelectionTotalTicks;
    /// <summary>
    /// Incremented by each RequestDesiredSelection, so retries queued for an older request stop at
    /// their generation check.
    /// </summary>
    private int _desiredSelectionGeneration;
    /// <summary>
    /// A composition target that could not be selected yet because it was not listed;
    /// OnCompositionPassEditsApplied tries it again after the edits.
    /// </summary>
    private SidebarSelectableItem? _uninsertedCompositionTarget;
    private ISidebarLayoutService? _layoutService;
    private ObservableCollection<SidebarItem> _navigationItems = new();

    protected SidebarNavigationViewModel(
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger logger,
        NavigationPaneViewModel pane,
        SidebarNavigationOptions options)
    {
        _dispatcherQueue = dispatcherQueue;
        _logger = logger;
        _options = options;
        Pane = pane;
        // The scheduler reaches back into this view model only through the private CompositionHost
        // adapter.
        _composition = new SidebarCompositionScheduler<SidebarItem>(new CompositionHost(this), dispatcherQueue, options.Composition, logger);
        // Dispose removes this subscription.
        Pane.PropertyChanged += OnPanePropertyChanged;
    }

    public event EventHandler? NavigationTargetCommitted;

    public ObservableCollection<SidebarItem> FooterNavigationItems { get; } = new();

    public ObservableCollection<SidebarItem> NavigationItems
    {
        get => _navigationItems;
        private set
        {
            // The replacement hook runs before the change notification, so subclasses can rewire
            // the old and new collections before bindings see the new one.
            var oldItems = _navigationItems;
            if (ReferenceEquals(oldItems, value))
            {
                return;
            }

            _navigationItems = value;
            OnNavigationItemsReplaced(oldItems, value);
            OnPropertyChanged(nameof(NavigationItems));
        }
    }

    [ObservableProperty]
    public partial SidebarItem? SelectedNavigationItem { get; set; }

    [ObservableProperty]
    public partial SidebarItem? EmbeddedSelectionHost { get; private set; }

    /// <summary>
    /// Can differ from SelectedNavigationItem: it changes only through CommitNavigationTarget or
    /// ReleaseSelectionForOffNavigationPage.
    /// </summary>
    public SidebarSelectableItem? CommittedNavigationTarget { get; private set; }

    public bool IsInitialSelectionSettled { get; private set; }

    /// <summary>
    /// Computed, so it raises no notification of its own; EndRebuild, the swap callback and
    /// NotifyNavigationGateStateChanged raise it by name.
    /// </summary>
    public bool IsNavigationBusy => IsTeardownOrRebuildBusy || _isAwaitingDesiredSelection;

    public bool IsDesiredSelectionPending => _desiredSelectionResolver != null;

    public NavigationPaneViewModel Pane { get; }

    /// <summary>
    /// Throws until FollowLayout has supplied a layout service.
    /// </summary>
    protected SidebarLayout AppliedLayout =>
        _layoutService?.Current ?? throw new InvalidOperationException("Call FollowLayout before reading AppliedLayout.");

    protected virtual bool IsTeardownOrRebuildBusy => _isRebuilding || IsClearingSelection;

    /// <summary>
    /// Covers top-level selectables, one level of group children and footer selectables; embedded
    /// selectables are not included.
    /// </summary>
    protected IEnumerable<SidebarSelectableItem> SelectableItems =>
        NavigationItems.OfType<SidebarSelectableItem>()
            .Concat(NavigationItems.OfType<ISidebarSelectableGroup>().SelectMany(group => group.SelectableChildren))
            .Concat(FooterNavigationItems.OfType<SidebarSelectableItem>());

    private bool IsClearingSelection => Volatile.Read(ref _clearingSelectionDepth) > 0;

    private bool IsNavigationSettled => !IsNavigationBusy && !IsDesiredSelectionPending;

    public virtual SidebarItemKey? GetLayoutKey(SidebarItem item) => null;

    public bool IsListed(SidebarItemKey key) => NavigationItems.Any(item => GetLayoutKey(item) == key);

    public virtual IEnumerable<IMenuItemBase> GetContextMenuItems(SidebarItem item) => Array.Empty<IMenuItemBase>();

    /// <summary>
    /// Returns at once if settled; otherwise it completes when a commit or a gate property change
    /// finds navigation settled, or when the timeout elapses.
    /// </summary>
    public async Task WaitUntilNavigationSettledAsync(TimeSpan timeout)
    {
        if (IsNavigationSettled)
        {
            return;
        }

        // Continuations run asynchronously, so the awaiting code does not resume inside the event
        // handler that completes the task.
        var tcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

        void OnTargetCommitted(object? sender, EventArgs e)
        {
            if (IsNavigationSettled)
            {
                tcs.TrySetResult();
            }
        }

        void OnGatePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The pattern binds before &&: the property name must match one of the two names, and
            // navigation must also be settled.
            if (e.PropertyName is nameof(IsNavigationBusy) or nameof(IsDesiredSelectionPending) && IsNavigationSettled)
            {
                tcs.TrySetResult();
            }
        }

        NavigationTargetCommitted += OnTargetCommitted;
        PropertyChanged += OnGatePropertyChanged;
        try
        {
            // Checked again after subscribing, because the state may have settled between the
            // first check and the subscriptions, and no event would follow.
            if (IsNavigationSettled)
            {
                return;
            }

            var completed = await Task.WhenAny(tcs.Task, Task.Delay(timeout));
            // A timeout does not throw; it logs the gate state and returns, so callers go on as if
            // navigation had settled.
            if (completed != tcs.Task)
            {
                _logger.LogWarning(
                    "WaitUntilNavigationSettledAsync: timed out after {Timeout} (busy={Busy}, desired selection pending={Pending}) — proceeding anyway",
                    timeout,
                    IsNavigationBusy,
                    IsDesiredSelectionPending);
            }
        }
        finally
        {
            NavigationTargetCommitted -= OnTargetCommitted;
            PropertyChanged -= OnGatePropertyChanged;
        }
    }

    /// <summary>
    /// Uses ResolveFallback, which only looks at top-level selectables; if none exists, the current
    /// selection stays as it is.
    /// </summary>
    public void SelectFirstItem()
    {
        var first = ResolveFallback(NavigationItems);
        if (first != null)
        {
            SelectedNavigationItem = first;
        }
    }

    public void ClearSelection()
    {
        // While the depth is raised, OnSelectedNavigationItemChanged passes a clearing state to
        // the spurious-null check, so this null is not treated as a control echo.
        Interlocked.Increment(ref _clearingSelectionDepth);
        try
        {
            SelectedNavigationItem = null;
        }
        finally
        {
            Interlocked.Decrement(ref _clearingSelectionDepth);
        }
    }

    public void ReleaseSelectionForOffNavigationPage()
    {
        // Clearing the committed target means a later commit of the same item passes
        // CommitNavigationTarget's same-target check and raises the event again.
        CommittedNavigationTarget = null;
        ClearSelection();
    }

    /// <summary>
    /// Commits only; it does not assign SelectedNavigationItem. Reports before the first settled
    /// selection, during busy states, or for items no longer listed are dropped.
    /// </summary>
    public void RequestUserSelection(SidebarSelectableItem item)
    {
        if (!IsInitialSelectionSettled || IsNavigationBusy)
        {
            _logger.LogDebug(
                "RequestUserSelection: navigation not settled (IsInitialSelectionSettled={Settled}, IsNavigationBusy={Busy}) — not committing '{Type}'",
                IsInitialSelectionSettled,
                IsNavigationBusy,
                item.GetType().Name);
            return;
        }

        if (!SelectableItems.Contains(item))
        {
            _logger.LogDebug(
                "RequestUserSelection: reported selection '{Type}' is not a current selectable item — ignoring stale/native echo",
                item.GetType().Name);
            return;
        }

        CommitNavigationTarget(item);
    }

    public void RequestDesiredSelection(Func<SidebarItem?> resolver)
    {
        // The counters reset and the generation advances, so any retry still queued for an earlier
        // request exits at its generation check; the first attempt runs synchronously.
        _desiredSelectionResolver = resolver ?? throw new ArgumentNullException(nameof(resolver));
        _desiredSelectionRetries = 0;
        _desiredSelectionTotalTicks = 0;
        var generation = ++_desiredSelectionGeneration;
        OnPropertyChanged(nameof(IsDesiredSelectionPending));
        ApplyDesiredSelection(generation);
    }

    public virtual void Dispose()
    {
        _composition.Dispose();
        Pane.PropertyChanged -= OnPanePropertyChanged;
        if (_layoutService != null)
        {
            _layoutService.Changed -= OnLayoutChanged;
        }
    }

    protected abstract IReadOnlyList<SidebarItem> ComposeDesiredItems();

    /// <summary>
    /// Must be called before AppliedLayout or ShowAndSelect is used.
    /// </summary>
    protected void FollowLayout(ISidebarLayoutService layoutService)
    {
        _layoutService = layoutService;
        layoutService.Changed += OnLayoutChanged;
    }

    protected void ShowAndSelect(SidebarItemKey key, Func<SidebarItem?> resolver)
    {
        // Shows a hidden key through the layout service first; the resolver is then retried until
        // the shown item becomes selectable.
        if (!AppliedLayout.IsShown(key))
        {
            _layoutService!.Update(AppliedLayout.WithShown(key));
        }

        RequestDesiredSelection(resolver);
    }

    /// <summary>
    /// Only top-level SidebarSelectableItem entries are considered; group children and footer items
    /// are never picked.
    /// </summary>
    protected virtual SidebarSelectableItem? ResolveFallback(IEnumerable<SidebarItem> items) =>
        items.OfType<SidebarSelectableItem>().FirstOrDefault();

    protected void RequestComposition(string trigger)
    {
        _composition.Request(trigger);
    }

    protected virtual SidebarSelectableItem? ResolveCompositionTarget(IReadOnlyList<SidebarItem> desired) =>
        ResolveFallback(desired);

    protected virtual void OnCompositionEditsApplied(string trigger)
    {
        RefreshSelectionStates();
    }

    protected virtual void RebuildNavigationItems(string trigger)
    {
        // Returns if a rebuild is already in progress, so nested or repeated rebuilds do nothing.
        if (!TryBeginRebuild())
        {
            return;
        }

        var swapped = false;
        try
        {
            _logger.LogInformation("Rebuilding the sidebar items (trigger: {Trigger})", trigger);
            // The current selection is handed to the swap, so the queued restore can select it
            // again if it is still listed.
            swapped = SwapNavigationItems(new ObservableCollection<SidebarItem>(ComposeDesiredItems()), SelectedNavigationItem, null);
        }
        finally
        {
            // When the swap was queued, its callback clears the rebuild flag; otherwise, after an
            // exception or a failed enqueue, EndRebuild must clear it here.
            if (!swapped)
            {
                EndRebuild();
            }
        }
    }

    /// <summary>
    /// Compact mode means the pane is closed; the value is set now, and OnPanePropertyChanged keeps
    /// it in sync afterwards.
    /// </summary>
    protected void RegisterCompactModeItem(ISidebarCompactModeItem item)
    {
        _compactModeItems.Add(item);
        item.IsCompactMode = !Pane.IsOpen;
    }

    protected void CommitNavigationTarget(SidebarItem? item)
    {
        // Null and non-selectable items, such as group headers, are ignored, and the event fires
        // only when the target actually changes.
        if (item is not SidebarSelectableItem target)
        {
            return;
        }

        if (CommittedNavigationTarget == target)
        {
            return;
        }

        _logger.LogDebug("CommitNavigationTarget: committing '{Type}'", target.GetType().Name);
        CommittedNavigationTarget = target;
        NavigationTargetCommitted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Does nothing until the first selection has settled and the gate is open; otherwise it
    /// selects, commits and closes the pane overlay.
    /// </summary>
    protected void SelectEmbeddedItem(SidebarSelectableItem item)
    {
        if (!IsInitialSelectionSettled || IsNavigationBusy)
        {
            return;
        }

        SelectedNavigationItem = item;
        CommitNavigationTarget(item);
        Pane.CloseOverlay();
    }

    protected void RegisterEmbeddedSelectionHost<THost>(THost host)
        where THost : SidebarItem, ISidebarEmbeddedSelectionHost
    {
        _embeddedSelectionHosts.Add(host);
    }

    protected void RefreshSelectionStates()
    {
        var selected = SelectedNavigationItem;
        // Updates every top-level, group child, footer and embedded selectable item, so exactly
        // the current selection ends up with IsSelected true.
        foreach (var item in SelectableItems.Concat(_embeddedSelectionHosts.SelectMany(host => host.EmbeddedSelectables)))
        {
            try
            {
                item.IsSelected = item == selected;
            }
            catch (Exception ex) when (NativeNavigationViewFaultGuard.IsNativeNavigationViewFault(ex))
            {
                _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(RefreshSelectionStates));
            }
        }
    }

    protected void BeginAwaitingDesiredSelection()
    {
        // Sets the awaiting flag, which makes IsNavigationBusy true but raises no notification. A
        // successful or abandoned desired selection clears it, and then the backstop does nothing.
        _isAwaitingDesiredSelection = true;
        var generation = ++_awaitingDesiredSelectionGeneration;
        NativeNavigationViewFaultGuard.EnqueueAfterLowPriorityTicks(
            _dispatcherQueue,
            () =>
            {
                // Acts only if nothing cleared the flag and no later call replaced this backstop;
                // it then opens the gate and commits whatever is selected.
                if (_isAwaitingDesiredSelection && generation == _awaitingDesiredSelectionGeneration)
                {
                    _logger.LogWarning(
                        "BeginAwaitingDesiredSelection: no desired selection resolved after {Ticks} ticks — opening the navigation gate (safety backstop)",
                        _options.AwaitingDesiredSelectionSafetyTicks);
                    _isAwaitingDesiredSelection = false;
                    CommitNavigationTarget(SelectedNavigationItem);
                    NotifyNavigationGateStateChanged();
                }
            },
            _options.AwaitingDesiredSelectionSafetyTicks);
    }

    protected bool TryBeginRebuild()
    {
        if (_isRebuilding)
        {
            return false;
        }

        _isRebuilding = true;
        return true;
    }

    protected void EndRebuild()
    {
        _isRebuilding = false;
        OnPropertyChanged(nameof(IsNavigationBusy));
    }

    protected bool SwapNavigationItems(
        ObservableCollection<SidebarItem> items,
        SidebarItem? savedSelection,
        Action? afterSelectionRestored)
    {
        // Listed children are reset before the collection is assigned, so groups start the new
        // collection without stale listed state.
        foreach (var group in items.OfType<ISidebarComposedGroup>())
        {
            group.ResetListedChildren();
        }

        // The depth stays raised from this assignment until the queued restore runs, so null
        // selections that the control reports while items change count as clearing.
        Interlocked.Increment(ref _clearingSelectionDepth);
        try
        {
            NavigationItems = items;
        }
        catch
        {
            // If the assignment throws, no callback will be queued, so the increment is undone
            // here.
            Interlocked.Decrement(ref _clearingSelectionDepth);
            throw;
        }

        var enqueued = _dispatcherQueue.TryEnqueue(() =>
        {
            try
            {
                // The saved selection is used only if it is still listed or embedded; otherwise
                // the first top-level selectable takes its place.
                if (savedSelection != null && IsSelectable(savedSelection))
                {
                    SelectedNavigationItem = savedSelection;
                }
                else
                {
                    SelectFirstItem();
                }

                RefreshSelectionStates();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Suppressed exception while restoring selection after rebuild in {Operation}", nameof(SwapNavigationItems));
            }
            finally
            {
                // Runs even if the restore throws, so the clearing depth and the rebuild flag
                // always return to idle.
                Interlocked.Decrement(ref _clearingSelectionDepth);
                _isRebuilding = false;
            }

            // Checked after the depth and rebuild flag are cleared, so only an awaited desired
            // selection or an unsettled first selection can block this commit.
            if (IsInitialSelectionSettled && !IsNavigationBusy)
            {
                CommitNavigationTarget(SelectedNavigationItem);
            }

            afterSelectionRestored?.Invoke();
            OnPropertyChanged(nameof(IsNavigationBusy));
        });

        if (!enqueued)
        {
            // The callback will never run, so the depth is released here; the caller sees false
            // and ends the rebuild.
            Interlocked.Decrement(ref _clearingSelectionDepth);
        }

        return enqueued;
    }

    protected virtual void OnNavigationItemsReplaced(ObservableCollection<SidebarItem> oldItems, ObservableCollection<SidebarItem> newItems)
    {
    }

    private void OnLayoutChanged(object? sender, EventArgs e)
    {
        RequestComposition("SidebarLayout");
    }

    /// <summary>
    /// Like SelectableItems, but it also accepts items held by registered embedded hosts.
    /// </summary>
    private bool IsSelectable(SidebarItem item) =>
        SelectableItems.Contains<SidebarItem>(item)
        || _embeddedSelectionHosts.Any(host => host.EmbeddedSelectables.Contains<SidebarItem>(item));

    private void ApplyDesiredSelection(int generation)
    {
        // A newer RequestDesiredSelection has replaced this one, so this queued attempt exits.
        if (generation != _desiredSelectionGeneration)
        {
            return;
        }

        var resolver = _desiredSelectionResolver;
        if (resolver == null)
        {
            return;
        }

        var busy = IsTeardownOrRebuildBusy;
        // The resolver is not called during teardown or rebuild, because the items it would look
        // for may be about to be replaced.
        var target = busy ? null : resolver();
        if (target != null && IsSelectable(target))
        {
            _logger.LogDebug(
                "ApplyDesiredSelection: target '{Type}' present — selecting it (attempt {Attempt}/{Max})",
                target.GetType().Name,
                _desiredSelectionRetries + 1,
                _options.DesiredSelectionMaxRetries);
            // Success settles the first selection, opens the awaiting gate, selects, refreshes the
            // flags and commits, then notifies the gate properties.
            IsInitialSelectionSettled = true;
            _isAwaitingDesiredSelection = false;
            SelectedNavigationItem = target;
            RefreshSelectionStates();
            CommitNavigationTarget(SelectedNavigationItem);
            NotifyNavigationGateStateChanged();
            // Passes the generation, so a newer request made during this call is not wiped.
            ResetDesiredSelection(generation);
            return;
        }

        // Gives up when either limit is reached. For example, with three retries allowed, non-busy
        // misses raise the count 0→1→2→3, and the fourth call makes its last resolver attempt
        // before it falls back.
        if (_desiredSelectionRetries >= _options.DesiredSelectionMaxRetries
            || _desiredSelectionTotalTicks >= _options.DesiredSelectionMaxTotalTicks)
        {
            _logger.LogWarning(
                "ApplyDesiredSelection: desired selection still not satisfiable after {Attempts} resolution attempts / {Ticks} ticks — giving up",
                _desiredSelectionRetries,
                _desiredSelectionTotalTicks);
            IsInitialSelectionSettled = true;
            _isAwaitingDesiredSelection = false;
            var current = SelectedNavigationItem;
            // On giving up, an existing valid selection is kept; only a missing or unlisted one is
            // replaced by the first top-level item.
            if (current == null || !IsSelectable(current))
            {
                SelectFirstItem();
            }

            CommitNavigationTarget(SelectedNavigationItem);
            NotifyNavigationGateStateChanged();
            ResetDesiredSelection(generation);
            return;
        }

        // Busy ticks do not count as retries, but they do count toward the total tick limit, so a
        // long rebuild still ends the wait.
        if (!busy)
        {
            _desiredSelectionRetries++;
        }

        _desiredSelectionTotalTicks++;
        _logger.LogDebug(
            "ApplyDesiredSelection: target not ready (busy={Busy}) — re-asserting on next Low tick (attempt {Attempt}/{Max}, tick {Tick}/{MaxTicks})",
            busy,
            _desiredSelectionRetries,
            _options.DesiredSelectionMaxRetries,
            _desiredSelectionTotalTicks,
            _options.DesiredSelectionMaxTotalTicks);
        // Low priority lets pending layout and composition work run before the next attempt.
        _dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => ApplyDesiredSelection(generation));
    }

    private void ResetDesiredSelection(int generation)
    {
        if (generation != _desiredSelectionGeneration)
        {
            return;
        }

        _desiredSelectionResolver = null;
        _desiredSelectionRetries = 0;
        _desiredSelectionTotalTicks = 0;
        OnPropertyChanged(nameof(IsDesiredSelectionPending));
    }

    private void NotifyNavigationGateStateChanged()
    {
        OnPropertyChanged(nameof(IsInitialSelectionSettled));
        OnPropertyChanged(nameof(IsNavigationBusy));
    }

    private bool IsSelectionLeaving(IReadOnlyList<SidebarItem> desired)
    {
        // Reference equality is used, so an equal but distinct instance in the desired list still
        // counts as a different item.
        var desiredItems = new HashSet<SidebarItem>(desired, ReferenceEqualityComparer.Instance);
        var selected = SelectedNavigationItem;

        bool IsLeaving(SidebarItem item) => NavigationItems.Contains(item) && !desiredItems.Contains(item);

        // Checks both the IsSelected flag and the selection, because they can disagree until the
        // queued sync runs RefreshSelectionStates.
        bool IsSelectedChild(SidebarSelectableItem child) => child.IsSelected || child == SelectedNavigationItem;

        if (selected != null)
        {
            // The selection is leaving if its own item, or the embedded host holding it, is listed
            // now but not desired.
            if (IsLeaving(selected)
                || _embeddedSelectionHosts.Any(host => host.EmbeddedSelectables.Contains<SidebarItem>(selected) && IsLeaving((SidebarItem)host)))
            {
                return true;
            }
        }

        // Also true when any undesired listed item is flagged selected or has a selected child, or
        // when a composed group keeps a selected child that it no longer wants.
        return NavigationItems.Any(item =>
                   !desiredItems.Contains(item)
                   && (item is SidebarSelectableItem { IsSelected: true }
                       || (item is ISidebarSelectableGroup group && group.SelectableChildren.Any(IsSelectedChild))))
               || NavigationItems.OfType<ISidebarComposedGroup>().Any(group =>
                   group.SelectableChildren.Any(child => IsSelectedChild(child) && !group.DesiredChildren.Contains(child)));
    }

    private void MoveSelectionInto(IReadOnlyList<SidebarItem> desired)
    {
        var target = ResolveCompositionTarget(desired);
        // A null target clears the selection. A target that is not listed yet is stored for later
        // and the selection is cleared for now.
        var canSelectNow = target == null || IsSelectable(target);
        _uninsertedCompositionTarget = canSelectNow ? null : target;
        SelectCompositionTarget(canSelectNow ? target : null);
    }

    private void OnCompositionPassEditsApplied(string trigger)
    {
        var pending = _uninsertedCompositionTarget;
        if (pending != null)
        {
            _uninsertedCompositionTarget = null;
            // The stored target is used only if nothing was selected in the meantime and the edits
            // have now made it selectable.
            if (SelectedNavigationItem == null && IsSelectable(pending))
            {
                SelectCompositionTarget(pending);
            }
        }

        OnCompositionEditsApplied(trigger);
    }

    /// <summary>
    /// A null target clears through ClearSelection, so the clearing depth covers the null that
    /// results.
    /// </summary>
    private void SelectCompositionTarget(SidebarSelectableItem? target)
    {
        try
        {
            if (target != null)
            {
                SelectedNavigationItem = target;
            }
            else
            {
                ClearSelection();
            }

            RefreshSelectionStates();
        }
        catch (Exception ex) when (NativeNavigationViewFaultGuard.IsNativeNavigationViewFault(ex))
        {
            _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(MoveSelectionInto));
        }

        if (IsInitialSelectionSettled && !IsNavigationBusy)
        {
            CommitNavigationTarget(SelectedNavigationItem);
        }
    }

    private void OnPanePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the pane's open state changes compact mode; other pane properties are ignored.
        if (e.PropertyName != "IsOpen")
        {
            return;
        }

        foreach (var item in _compactModeItems)
        {
            item.IsCompactMode = !Pane.IsOpen;
        }
    }

    partial void OnSelectedNavigationItemChanged(SidebarItem? oldValue, SidebarItem? newValue)
    {
        // A reported null that the guard judges spurious is reverted; that assignment re-enters
        // this method with the roles swapped.
        if (NativeNavigationViewSelectionGuard.IsSpuriousNullSelection(oldValue, newValue, IsClearingSelection))
        {
            SelectedNavigationItem = oldValue;
            return;
        }

        if (_isSelectionSyncPending)
        {
            return;
        }

        _isSelectionSyncPending = true;
        // The queued sync reads the selection when it runs, not the value at enqueue time, so only
        // the latest selection of a burst is reflected.
        _dispatcherQueue.TryEnqueue(() =>
        {
            _isSelectionSyncPending = false;
            RefreshSelectionStates();
            var selected = SelectedNavigationItem;
            // The host is the first registered host whose embedded items contain the selection, or
            // null for top-level, footer or group selections.
            EmbeddedSelectionHost = selected != null
                ? _embeddedSelectionHosts.FirstOrDefault(host => host.EmbeddedSelectables.Contains<SidebarItem>(selected)) as SidebarItem
                : null;
        });
    }

    /// <summary>
    /// Busy here means only teardown or rebuild; an awaited desired selection does not hold back
    /// composition.
    /// </summary>
    private sealed class CompositionHost : ISidebarCompositionHost<SidebarItem>
    {
        private readonly SidebarNavigationViewModel _owner;

        public CompositionHost(SidebarNavigationViewModel owner)
        {
            _owner = owner;
        }

        public bool IsBusy => _owner.IsTeardownOrRebuildBusy;

        public ObservableCollection<SidebarItem> Items => _owner.NavigationItems;

        public IReadOnlyList<SidebarItem> ComposeDesired() => _owner.ComposeDesiredItems();

        /// <summary>
        /// Gives the scheduler one listed-versus-desired pair for each composed group currently in
        /// the collection.
        /// </summary>
        public IReadOnlyList<SidebarChildList<SidebarItem>> ComposeDesiredChildren() =>
        [
            .. _owner.NavigationItems
                .OfType<ISidebarComposedGroup>()
                .Select(group => new SidebarChildList<SidebarItem>(group.ListedChildren, group.DesiredChildren)),
        ];

        public bool IsSelectionLeaving(IReadOnlyList<SidebarItem> desired) => _owner.IsSelectionLeaving(desired);

        public void MoveSelectionInto(IReadOnlyList<SidebarItem> desired)
        {
            _owner.MoveSelectionInto(desired);
        }

        public void OnBeforeInsert(SidebarItem item)
        {
            // Clears selection flags on incoming items and on the desired children of groups, so
            // reused instances do not show stale selection once inserted.
            if (item is SidebarSelectableItem selectable)
            {
                selectable.IsSelected = false;
            }

            if (item is ISidebarComposedGroup group)
            {
                foreach (var child in group.DesiredChildren)
                {
                    child.IsSelected = false;
                }

                group.ResetListedChildren();
            }
        }

        public void Rebuild(string trigger)
        {
            // A full rebuild replaces every item and restores the selection itself, so a stored
            // composition target is discarded.
            _owner._uninsertedCompositionTarget = null;
            _owner.RebuildNavigationItems(trigger);
        }

        public void OnEditsApplied(string trigger)
        {
            _owner.OnCompositionPassEditsApplied(trigger);
        }
    }
}
