using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services.WaveCast;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.WaveCast;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal partial class NavigationViewModel : ObservableObject, IDisposable
{
    private readonly INavigationDeviceSource _deviceSource;

    private readonly NavigationItemHeaderViewModel _navigationItemHeaderYourDevices;
    private readonly NavigationItemHeaderViewModel _navigationItemHeaderSoundsAndMixes;

    private readonly NavigationItemMarketplaceViewModel _navigationItemHeaderMarketplace;

    private readonly NavigationItemNoObvotoDeviceConnectedViewModel _navigationItemNoObvotoDeviceConnected;

    private readonly NavigationItemMixingTableViewModel _navigationItemMixingTableViewModel;

    private readonly NavigationItemAudioFlowViewModel _navigationItemAudioFlowViewModel;

    private readonly NavigationItemSoundboardViewModel _navigationItemSoundboardViewModel;

    private readonly NavigationItemWaveCastSectionViewModel? _waveCastSection;

    // Owns the live-connection visibility signal and the dismiss action behind the WaveCast nav
    // subitem's error Info Bar. Null exactly when _waveCastSection is null.
    private readonly WaveCast.WaveCastErrorViewModel? _waveCastErrorViewModel;

    private readonly ILocalizationManager _localizationManager;

    private readonly NavigationItemSeparatorViewModel _separatorBeforeSoundsAndMixes = new();

    private readonly NavigationItemSeparatorViewModel _separatorBeforeWaveCast = new();

    public ObservableCollection<INavigationItemViewModel> FooterNavigationItems { get; } = [];

    [ObservableProperty]
    private ObservableCollection<INavigationItemViewModel> _navigationItems = [];

    [ObservableProperty]
    private INavigationItemViewModel? _selectedNavigationItem;

    /// <summary>
    /// True while a native navigation command is converging (spurious-null echo): suppresses the
    /// PropertyChanged fan-out that would otherwise toggle every item's IsSelected.
    /// </summary>
    private bool IsClearingSelection => Volatile.Read(ref _isClearingSelectionDepth) > 0;

    public NavigationItemClickableViewModel? CommittedNavigationTarget { get; private set; }

    public event EventHandler? NavigationTargetCommitted;

    public INavigationItemViewModel MixingTableNavigationItem => _navigationItemMixingTableViewModel;
    private readonly ISettingsService _settings;

    /// <summary>
    /// Connected-device items only: used to judge whether the user's current selection still
    /// survives a rebuild and to find a target to settle onto.
    /// </summary>
    private IEnumerable<NavigationItemClickableViewModel> ClickableNavigationItems =>
        NavigationItems.OfType<NavigationItemClickableViewModel>() // connected devices and WaveCast connection rows
            // Sub-items are reported by the parent group container and are not direct IsSelected targets.
            .Concat(NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>().SelectMany(xlrProNavItem => xlrProNavItem.SubItems))
            .Concat(FooterNavigationItems.OfType<NavigationItemClickableViewModel>()); // marketplace

    public Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationPaneViewModel Pane { get; }

    /// <summary>True once the sync startup device baseline has been applied to the nav view.</summary>
    public bool IsInitialSelectionSettled { get; private set; }

    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<NavigationViewModel> _logger;
    private bool _isDfuModeActive;
    private int _isClearingSelectionDepth;
    private bool _selectionUpdatePending;
    private bool _isPreparedForDeviceAndMixRemoval;
    private HashSet<INavigationItemViewModel>? _devicesScheduledForRemoval;

    // Every teardown for a concluded reconfiguration raises this so that an in-flight prepare
    // step can check, on its next scheduled tick, whether it has been superseded.
    private int _deviceRemovalGeneration;

    // NavigationItems hosts live WinUI NavigationViewItem instances (NavigationItemClickableViewModel
    // and its subclasses). Any mutation of that collection triggers a platform item-sync pass that
    // reads Visibility from every native item; during a page teardown a removed item's native
    // counterpart may already be mid-unload, so that pass can throw a native WinUI fault that
    // ultimately surfaces as a fatal ExecutionEngineException. _isRebuilding serialises rebuilds.
    private bool _isRebuilding;

    // True while a reset/teardown cycle is waiting out the native NavigationView animation on the
    // WinUI Low dispatcher. False whenever NavigationItems is safe to mutate.
    private bool _isReloadInProgress;

    // The backstop tick enqueued on the Low dispatcher for a teardown round. A queued callback
    // cannot be cancelled, so a later teardown round must be guarded against running this
    // earlier superseded tick.
    private int _reloadGeneration;

    // Bounded retry counter for the native NavigationView fault path inside
    // RemoveObvotoDevicesAndMixes. Reset to zero by ConcludeDeviceAndMixRemoval.
    private int _removeObvotoDevicesAndMixesRetries;
    private readonly NavigationSelectionCoordinator _selectionCoordinator;
    private readonly DeviceNavigationItemsController _deviceNavigationItemsController;

    public NavigationViewModel(
        INavigationDeviceSource deviceSource,
        ILocalizationManager localizationManager,
        ISettingsService settings,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<NavigationViewModel> logger,
        IWaveCastEngine? waveCastEngine = null,
        WaveCast.WaveCastConnectionViewModel? waveCastConnection = null,
        IWaveCastErrorFeed? waveCastErrorFeed = null)
    {
        _deviceSource = deviceSource;
        _localizationManager = localizationManager;
        _settings = settings;
        _dispatcherQueue = dispatcherQueue;
        _logger = logger;

        _navigationItemHeaderYourDevices =
            new NavigationItemHeaderViewModel(_localizationManager.Get("NavigationBar_ObvotoDevices"));

        _navigationItemNoObvotoDeviceConnected = new NavigationItemNoObvotoDeviceConnectedViewModel();

        _navigationItemHeaderSoundsAndMixes = new NavigationItemHeaderViewModel(
            _localizationManager.Get("NavigationBar_MixesAndEffects"));

        _navigationItemMixingTableViewModel = new NavigationItemMixingTableViewModel();

        _navigationItemAudioFlowViewModel = new NavigationItemAudioFlowViewModel();

        _navigationItemSoundboardViewModel = new NavigationItemSoundboardViewModel();

        if (waveCastEngine != null)
        {
            // A composition root that passes the engine is obliged to pass its error feed too.
            ArgumentNullException.ThrowIfNull(waveCastErrorFeed);

            _waveCastErrorViewModel = new WaveCast.WaveCastErrorViewModel(
                waveCastEngine,
                waveCastErrorFeed,
                dispatcherQueue,
                localizationManager);

            _waveCastSection = new NavigationItemWaveCastSectionViewModel(
                waveCastEngine,
                dispatcherQueue,
                SelectWaveCastConnectedItem,
                _waveCastErrorViewModel,
                _localizationManager.Get("NavigationBar_WaveCast"),
                waveCastConnection ?? new WaveCast.WaveCastConnectionViewModel(
                    waveCastEngine,
                    dispatcherQueue,
                    NullLogger<WaveCast.WaveCastConnectionViewModel>.Instance,
                    localizationManager,
                    new NullWaveCastConnectionApprovalDialogService()));

            // Re-settle the visibility-driven nav shape whenever the section's visibility flips,
            // and leave the connected page when the connection drops.
            _waveCastSection.PropertyChanged += OnWaveCastSectionPropertyChanged;
            _waveCastSection.Connection.PropertyChanged += OnWaveCastConnectionPropertyChanged;
        }

        // The empty-device placeholder's initial visibility is derived from the synchronously
        // known startup device count.
        var placeholderExpectedOnStartup = NavigationItemsComposer.HasKnownDeviceAtStartup(
            _deviceSource.Devices.Count,
            _deviceSource.GetXLRProDevice() != null);

        foreach (var navigationItem in NavigationItemsComposer.ComposeCanonicalOrder(
                     _navigationItemHeaderYourDevices,
                     [],
                     !placeholderExpectedOnStartup,
                     _navigationItemNoObvotoDeviceConnected,
                     false,
                     _separatorBeforeSoundsAndMixes,
                     _navigationItemHeaderSoundsAndMixes,
                     _navigationItemMixingTableViewModel,
                     _navigationItemAudioFlowViewModel,
                     _navigationItemSoundboardViewModel,
                     ComposeWaveCastItems()))
        {
            NavigationItems.Add(navigationItem);
        }

        FooterNavigationItems.Add(_navigationItemHeaderMarketplace = new NavigationItemMarketplaceViewModel());

        Pane = new Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationPaneViewModel(
            _settings,
            Obvoto.WaveLink.Configuration.WaveLinkSettings.IsNavigationPaneOpen);
        Pane.PropertyChanged += OnPanePropertyChanged;
        ApplyCompactMode(!Pane.IsOpen);

        NavigationItems.CollectionChanged += OnNavigationItemsCollectionChangedForHeader;

        _selectionCoordinator = new NavigationSelectionCoordinator(
            _dispatcherQueue,
            _logger,
            () => IsTeardownOrRebuildBusy,
            item => NavigationItems.Contains(item),
            () => SelectedNavigationItem,
            item => SelectedNavigationItem = item,
            SelectFirstItem,
            RefreshNavigationItems,
            MarkInitialSelectionSettled,
            ClearReloadInProgress,
            NotifyNavigationGateStateChanged,
            CommitNavigationTarget);

        _deviceNavigationItemsController = new DeviceNavigationItemsController(
            _deviceSource,
            _dispatcherQueue,
            _logger,
            () => NavigationItems,
            _navigationItemHeaderYourDevices,
            _navigationItemNoObvotoDeviceConnected,
            () => _isDfuModeActive,
            () => _isPreparedForDeviceAndMixRemoval,
            () => SelectedNavigationItem,
            item => SelectedNavigationItem = item,
            ClearSelection,
            UpdateNavigationItemSelectionStates,
            (operation, additionalDevice) => TriggerNavigationRebuild(operation, additionalDevice),
            () => ContainsXLRProNavigationItem);
    }

    private void NotifyNavigationGateStateChanged()
    {
        OnPropertyChanged(nameof(IsInitialSelectionSettled));
        OnPropertyChanged(nameof(IsNavigationBusy));
    }

    private void MarkInitialSelectionSettled()
    {
        IsInitialSelectionSettled = true;
    }

    private void ClearReloadInProgress()
    {
        _isReloadInProgress = false;
    }

    /// <summary>
    /// True while a teardown is scheduled or a rebuild is running: any mutation of
    /// NavigationItems in this window is deferred (see <see cref="TriggerNavigationRebuild"/>).
    /// </summary>
    private bool IsTeardownOrRebuildBusy =>
        _isRebuilding || IsClearingSelection || _isPreparedForDeviceAndMixRemoval
        || _devicesScheduledForRemoval != null;

    /// <summary>
    /// True while a teardown/rebuild cycle is still clearing selection, staging exclusions or
    /// rebuilding, or while a reload is in progress. Navigation clicks are ignored in this window.
    /// </summary>
    internal bool IsNavigationBusy => IsTeardownOrRebuildBusy || _isReloadInProgress;

    /// <summary>
    /// Returns when navigation is no longer busy or a navigation target is committed, or when
    /// <paramref name="timeout"/> elapses (logged at Warning), whichever comes first.
    /// </summary>
    public async Task WaitUntilNavigationSettledAsync(TimeSpan timeout)
    {
        if (!IsNavigationBusy)
        {
            return;
        }

        var tcs = new TaskCompletionSource();

        // Completing the same source twice is harmless: TrySetResult ignores every call after the
        // first, so a commit and a busy-to-idle change racing each other cannot throw.
        void OnTargetCommitted(object? sender, EventArgs e) => tcs.TrySetResult();

        void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsNavigationBusy) && !IsNavigationBusy)
            {
                tcs.TrySetResult();
            }
        }

        NavigationTargetCommitted += OnTargetCommitted;
        PropertyChanged += OnPropertyChanged;

        try
        {
            // Rechecked after subscribing: if the gate cleared between the first check and the
            // subscriptions, no change notification would arrive and the wait would run to the
            // full timeout.
            if (!IsNavigationBusy)
            {
                return;
            }

            // The delay task is not cancelled when the signal wins; it just completes later
            // unobserved. A timeout only logs, it never throws, so callers always proceed.
            var settled = await Task.WhenAny(tcs.Task, Task.Delay(timeout));
            if (settled != tcs.Task)
            {
                _logger.LogWarning("WaitUntilNavigationSettledAsync: timed out after {Timeout} still busy — proceeding anyway", timeout);
            }
        }
        finally
        {
            // Both handlers are removed on every exit path, including the early return, so
            // repeated waits do not pile up closures on this view model's events.
            NavigationTargetCommitted -= OnTargetCommitted;
            PropertyChanged -= OnPropertyChanged;
        }
    }

    /// <summary>
    /// Seeds the initial selection.
    /// </summary>
    public void Initialize() => SelectFirstItem();

    /// <summary>
    /// Selects the first selectable navigation item if there is one; leaves the previous
    /// selection untouched otherwise (the "No Obvoto Device Connected" placeholder is skipped
    /// explicitly).
    /// </summary>
    public void SelectFirstItem()
    {
        // Headers, separators and the empty-device placeholder are not pages, so only clickable
        // items other than the placeholder qualify. On an all-header list the current selection is
        // kept rather than set to null.
        var firstSelectable = NavigationItems.FirstOrDefault(navItem => navItem is NavigationItemClickableViewModel clickableNavItem &&
            clickableNavItem is not NavigationItemNoObvotoDeviceConnectedViewModel);

        if (firstSelectable != null)
        {
            SelectedNavigationItem = firstSelectable;
        }
    }

    /// <summary>
    /// Selects the Mixing Table item if present, otherwise falls back to the first selectable
    /// item.
    /// </summary>
    public void SelectMixingTableItem()
    {
        // In DFU mode the Mixing Table is removed from the list, so selecting it directly would
        // point the selection at an item the view no longer hosts.
        if (NavigationItems.Contains(_navigationItemMixingTableViewModel))
        {
            SelectedNavigationItem = _navigationItemMixingTableViewModel;
        }
        else
        {
            SelectFirstItem();
        }
    }

    /// <summary>
    /// Hands the selection coordinator a resolver for the desired page.
    /// </summary>
    public void RequestDesiredSelection(Func<INavigationItemViewModel?> resolver)
        => _selectionCoordinator.RequestDesiredSelection(resolver);

    /// <summary>
    /// Selects the Marketplace footer item.
    /// </summary>
    public void SelectMarketplaceItem() => SelectedNavigationItem = _navigationItemHeaderMarketplace;

    /// <summary>
    /// Selects the persistent Soundboard item if it is still in the settled collection.
    /// Unlike <see cref="SelectMixingTableItem"/>, there is no fallback.
    /// </summary>
    public void SelectSoundboardItem()
    {
        if (NavigationItems.Contains(_navigationItemSoundboardViewModel))
        {
            SelectedNavigationItem = _navigationItemSoundboardViewModel;
        }
    }

    /// <summary>
    /// Commits a selectable entry activated by the user. This is the only promotion path to
    /// the committed page target; programmatic selection remains fallback-only. NavigationView
    /// IsSelected values remain purely a rendering surface.
    /// </summary>
    public void RequestUserSelection(NavigationItemClickableViewModel item)
    {
        // Clicks that arrive before the startup baseline settles or during a teardown/rebuild are
        // dropped, not queued; the selection coordinator settles the target once the gate clears.
        if (!IsInitialSelectionSettled || IsNavigationBusy)
        {
            _logger.LogDebug(
                "RequestUserSelection: navigation not settled (IsInitialSelectionSettled={Settled}, IsNavigationBusy={Busy}) — not committing '{Type}'",
                IsInitialSelectionSettled,
                IsNavigationBusy,
                item.GetType().Name);
            return;
        }

        // The native view can report an item from a collection that has just been swapped out.
        // Only items reachable through ClickableNavigationItems, including XLR Pro sub-items and
        // the footer, may be committed.
        if (!ClickableNavigationItems.Contains(item))
        {
            _logger.LogDebug(
                "RequestUserSelection: reported selection '{Type}' is not a current selectable item — ignoring stale/native echo",
                item.GetType().Name);
            return;
        }

        CommitNavigationTarget(item);
    }

    private void CommitNavigationTarget(INavigationItemViewModel? item)
    {
        // Null, headers and separators never become a committed target, so a fallback selection of
        // a non-page item leaves the previous commit in place.
        if (item is not NavigationItemClickableViewModel selectableItem)
        {
            return;
        }

        // Re-committing the same item raises no event, so listeners see one
        // NavigationTargetCommitted per actual page change.
        if (CommittedNavigationTarget == selectableItem)
        {
            return;
        }

        _logger.LogDebug("CommitNavigationTarget: committing '{Type}'", selectableItem.GetType().Name);
        CommittedNavigationTarget = selectableItem;
        NavigationTargetCommitted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Selects the nav-list entry for the given device.
    /// </summary>
    public void SelectObvotoDeviceNavigationItem(ObvotoDeviceViewModel device)
    {
        var navItem = ResolveObvotoDeviceNavigationItem(device);
        if (navItem != null)
        {
            _logger.LogDebug("SelectObvotoDeviceNavigationItem: found nav item for device '{Name}' — selecting it", device.Name);
            SelectedNavigationItem = navItem;
        }
        else if (device.IsXLRPro)
        {
            // Expected when the parent nav item hasn't been inserted yet
            _logger.LogDebug("SelectObvotoDeviceNavigationItem: XLR Pro parent nav item not yet in NavigationItems for device '{Name}' — selection deferred to insertion callback", device.Name);
        }
        else
        {
            _logger.LogWarning("SelectObvotoDeviceNavigationItem: no nav item found for non-XLR-Pro device '{Name}'", device.Name);
        }
    }

    public INavigationItemViewModel? ResolveObvotoDeviceNavigationItem(ObvotoDeviceViewModel device)
    {
        // First try to find a standard nav item (non-XLR-Pro item, all device types)
        var deviceNavItem = NavigationItems
            .OfType<NavigationItemObvotoDeviceViewModel>()
            .FirstOrDefault(n => n.ObvotoDevice == device);

        if (deviceNavItem != null)
        {
            return deviceNavItem;
        }

        // If the device is an XLR-Pro sub-device, the parent nav item is the XLR-Pro container
        if (device.IsXLRPro)
        {
            // Any XLR Pro sub-device resolves to the single container item; the list holds at most
            // one XLR Pro container, so the first match is taken.
            var xlrProNavItem = NavigationItems
                .OfType<NavigationItemObvotoDeviceXLRProViewModel>()
                .FirstOrDefault();

            if (xlrProNavItem != null)
            {
                return xlrProNavItem;
            }
        }

        return null;
    }

    public INavigationItemViewModel? ResolveBrickedObvotoDeviceNavigationItem()
    {
        return NavigationItems
            .OfType<NavigationItemBrickedObvotoDeviceViewModel>()
            .FirstOrDefault();
    }

    /// <summary>
    /// Clears the current navigation selection.
    /// </summary>
    public void ClearSelection()
    {
        // The depth counter, not a flag, lets nested clears and the rebuild's own increment
        // overlap; IsClearingSelection stays true until every holder has decremented.
        Interlocked.Increment(ref _isClearingSelectionDepth);
        try
        {
            // While the depth is above zero this null is treated as intentional, so
            // OnSelectedNavigationItemChanged does not restore the old value as a spurious native
            // echo.
            SelectedNavigationItem = null;
        }
        finally
        {
            Interlocked.Decrement(ref _isClearingSelectionDepth);
        }
    }

    /// <summary>
    /// Clears the committed navigation target and the selection for a page outside the
    /// navigation list.
    /// </summary>
    public void ReleaseSelectionForOffNavigationPage()
    {
        // The committed target is cleared first so a later commit of the same item is not
        // swallowed by the equality check in CommitNavigationTarget.
        CommittedNavigationTarget = null;
        ClearSelection();
    }

    // Removal is staged on the Low dispatcher: selection is moved away from the device items
    // first, and the collection is rebuilt only once no removed item is selected any more.
    public void RemoveObvotoDevicesAndMixes()
    {
        // Only the first call of a teardown round snapshots and raises the gate; a repeat call
        // while a round is in flight just enqueues another tick for the current generation.
        if (_devicesScheduledForRemoval == null)
        {
            // Snapshot the removal set IMMEDIATELY so concurrently-added unaffected device items do not join mid-cycle.
            _devicesScheduledForRemoval = NavigationItems
                .Where(item =>
                    item is NavigationItemObvotoDeviceViewModel or NavigationItemObvotoDeviceXLRProViewModel or NavigationItemXLRProSubDeviceViewModel)
                .Where(item =>
                    item is not NavigationItemObvotoDeviceViewModel navItem ||
                    !_deviceSource.Devices.Contains<INavigationDevice>(navItem.ObvotoDevice))
                .ToHashSet();

            _logger.LogDebug(
                "RemoveObvotoDevicesAndMixes: immediately snapshotted {Count} device items for removal (teardown generation {Generation}):",
                _devicesScheduledForRemoval.Count,
                _deviceRemovalGeneration);
            foreach (var item in _devicesScheduledForRemoval)
            {
                _logger.LogDebug("  scheduled: {Type} hash={Hash}", item.GetType().Name, item.GetHashCode());
            }

            // Raise the gate now — not on the later Low tick — so anything racing between this
            // teardown's start and that first Low tick already defers.
            _isReloadInProgress = true;
            // Each round gets a new number; the backstop below compares against it because an
            // already queued dispatcher callback cannot be withdrawn.
            var reloadGeneration = ++_reloadGeneration;

            // Backstop in case the teardown never clears the gate.
            EnqueueAfterLowPriorityTicks(() =>
            {
                // Only the backstop of the latest round may clear the gate; an older round's tick
                // finding the gate raised by a newer round does nothing.
                if (_isReloadInProgress && reloadGeneration == _reloadGeneration)
                {
                    _logger.LogWarning("RemoveObvotoDevicesAndMixes: _isReloadInProgress still set after {Ticks} ticks — forcing it clear (safety backstop)", 280);
                    _isReloadInProgress = false;
                    NotifyNavigationGateStateChanged();
                    // After a forced clear the current selection is committed, so a page target
                    // exists even though the normal restore path did not complete.
                    CommitNavigationTarget(SelectedNavigationItem);
                }
            }, 280);
        }

        // Runs on every call, first or repeated, stamped with the current generation;
        // ConcludeDeviceAndMixRemoval bumps the generation so ticks from a finished round are
        // discarded on arrival.
        EnqueueDeviceAndMixRemovalTick(_deviceRemovalGeneration);
    }

    private void ConcludeDeviceAndMixRemoval()
    {
        _isPreparedForDeviceAndMixRemoval = false;
        _devicesScheduledForRemoval = null;
        // Conclude is the single reset point: clearing the prepared flag, the snapshot and the
        // retry budget together keeps IsTeardownOrRebuildBusy and Contains consistent with one
        // another.
        _removeObvotoDevicesAndMixesRetries = 0;
        // Any tick still queued for the finished round carries the old generation and returns
        // immediately when it runs.
        _deviceRemovalGeneration++;
    }

    private void EnqueueDeviceAndMixRemovalTick(int generation)
    {
        _logger.LogDebug("RemoveObvotoDevicesAndMixes: called (enqueuing at Low priority). _isPreparedForDeviceAndMixRemoval={Prepared}, _devicesScheduledForRemoval={ScheduledCount}", _isPreparedForDeviceAndMixRemoval, _devicesScheduledForRemoval?.Count);

        // The whole remove flow is deferred to the Low priority queue so the NavigationView
        // processes the selection change before the collection swap.
        //
        // Stale-guard: a tick from a concluded teardown round must not run.
        _dispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () =>
        {
            // A concluded round can still have ticks queued from its prepare or retry steps;
            // without this check they would move the selection or rebuild again after the
            // collection was already replaced.
            if (generation != _deviceRemovalGeneration)
            {
                _logger.LogDebug("RemoveObvotoDevicesAndMixes: dropping tick for concluded teardown (tick generation {TickGeneration}, current {CurrentGeneration})", generation, _deviceRemovalGeneration);
                return;
            }

            var hasItemsToRemove = NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>().Any() ||
                                   NavigationItems.OfType<NavigationItemObvotoDeviceViewModel>().Any();

            _logger.LogDebug("RemoveObvotoDevicesAndMixes: executing Low tick — hasItemsToRemove={HasItems}, _isPrepared={Prepared}", hasItemsToRemove, _isPreparedForDeviceAndMixRemoval);

            // With no device items left there is nothing to tear down. The round concludes and, a
            // few ticks later, the placeholder is re-added if no device remains and the selection
            // states are refreshed.
            if (!hasItemsToRemove)
            {
                ConcludeDeviceAndMixRemoval();
                EnqueueAfterLowPriorityTicks(() =>
                {
                    _deviceNavigationItemsController.IncludeNoObvotoDeviceConnectedItemIfRequired();
                    RefreshNavigationItems();
                }, 6);
                return;
            }

            // Phase one: set the prepared flag, move the selection off device items, then wait 6
            // Low ticks before checking again. Phase two, on a later tick, rebuilds.
            if (!_isPreparedForDeviceAndMixRemoval)
            {
                _isPreparedForDeviceAndMixRemoval = true;
                try
                {
                    // A native fault here is swallowed because the next tick rechecks whether a
                    // removed item is still selected and tries again.
                    MoveSelectionAwayFromDeviceNavigationItems();
                }
                catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                {
                    _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(RemoveObvotoDevicesAndMixes));
                }

                EnqueueAfterLowPriorityTicks(() => EnqueueDeviceAndMixRemovalTick(generation), 6);
                return;
            }

            // Three checks because the view model selection and the native IsSelected flags can
            // disagree for a few ticks: the SelectedNavigationItem, any selected standard device
            // item, and any selected XLR Pro container or sub-item. A null snapshot counts as
            // "will be removed".
            var selectedWillBeRemoved = SelectedNavigationItem is
                                            (NavigationItemObvotoDeviceViewModel
                                            or NavigationItemObvotoDeviceXLRProViewModel
                                            or NavigationItemXLRProSubDeviceViewModel) &&
                                        (_devicesScheduledForRemoval?.Contains(SelectedNavigationItem) ?? true) ||
                                        NavigationItems.OfType<NavigationItemObvotoDeviceViewModel>().Any(x =>
                                            x.IsSelected &&
                                            (_devicesScheduledForRemoval?.Contains(x) ?? true)) ||
                                        NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>().Any(x =>
                                            (_devicesScheduledForRemoval?.Contains(x) ?? true) &&
                                            (x.IsSelected || x.SubItems.Any(subItem => subItem.IsSelected)));

            _logger.LogDebug("RemoveObvotoDevicesAndMixes: selectedWillBeRemoved={SelectedWillBeRemoved}", selectedWillBeRemoved);

            // Rebuilding while a removed item is still selected is avoided, so the round loops:
            // move the selection again and recheck after 6 more ticks, with no upper bound on this
            // path.
            if (selectedWillBeRemoved)
            {
                try
                {
                    MoveSelectionAwayFromDeviceNavigationItems();
                }
                catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                {
                    _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(RemoveObvotoDevicesAndMixes));
                }

                // Wait for any remaining WinUI 3 unload/clear callbacks triggered by the selection change to drain
                _logger.LogDebug("RemoveObvotoDevicesAndMixes: re-enqueuing after settle ticks due to selectedWillBeRemoved");
                EnqueueAfterLowPriorityTicks(() => EnqueueDeviceAndMixRemovalTick(generation), 6);
                return;
            }

            HashSet<INavigationItemViewModel>? devicesScheduledBeforeRebuild = null;
            var retriesBeforeRebuild = _removeObvotoDevicesAndMixesRetries;
            try
            {
                _logger.LogDebug("RemoveObvotoDevicesAndMixes: entering final rebuild phase — NavigationItems has {Count} items:", NavigationItems.Count);
                foreach (var item in NavigationItems)
                {
                    _logger.LogDebug("  current: {Type} hash={Hash}", item.GetType().Name, item.GetHashCode());
                }

                // Only XLR Pro containers in the removal set are disposed; with no snapshot every
                // container is disposed.
                foreach (var xlrProItem in NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>().ToList())
                {
                    if (_devicesScheduledForRemoval == null || _devicesScheduledForRemoval.Contains(xlrProItem))
                    {
                        _deviceNavigationItemsController.DisposeXLRProNavigationItem(xlrProItem);
                    }
                }

                // The snapshot is saved before Conclude nulls it, so the rebuild still drops
                // exactly those items.
                devicesScheduledBeforeRebuild = _devicesScheduledForRemoval;
                ConcludeDeviceAndMixRemoval();
                TriggerNavigationRebuild("RemoveObvotoDevicesAndMixes", excludeDevices: devicesScheduledBeforeRebuild);
            }
            catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex)
                                       && retriesBeforeRebuild < 10)
            {
                // A conclude that ran before the fault is undone so the round, its snapshot and
                // its retry budget carry over to the retry tick.
                _removeObvotoDevicesAndMixesRetries = retriesBeforeRebuild;
                _devicesScheduledForRemoval ??= devicesScheduledBeforeRebuild;
                _isPreparedForDeviceAndMixRemoval = true;

                // Wait out the layout pass and retry on a later tick.
                _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation} (retry {Retry}/{Max})", nameof(RemoveObvotoDevicesAndMixes), _removeObvotoDevicesAndMixesRetries + 1, 10);
                _removeObvotoDevicesAndMixesRetries++;

                // Re-prepare selection state for the retry.
                try
                {
                    MoveSelectionAwayFromDeviceNavigationItems();
                }
                catch (Exception selfEx) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(selfEx))
                {
                    _logger.LogDebug(selfEx, "Suppressed native NavigationView fault in {Operation}", nameof(RemoveObvotoDevicesAndMixes));
                }

                var retryGeneration = _deviceRemovalGeneration;
                EnqueueAfterLowPriorityTicks(() => EnqueueDeviceAndMixRemovalTick(retryGeneration), 6);
            }
            catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
            {
                _logger.LogWarning(ex, "Native NavigationView fault in {Operation} exceeded retry budget ({Max}); triggering rebuild", nameof(RemoveObvotoDevicesAndMixes), 10);
                ConcludeDeviceAndMixRemoval();
                // This rebuild runs after Conclude, so it no longer folds in the old snapshot and
                // only drops XLR Pro sub-items whose parent does not survive.
                TriggerNavigationRebuild("RemoveObvotoDevicesAndMixes");
            }
            catch (Exception ex) when (ex.GetType().FullName == "System.ExecutionEngineException")
            {
                // Last-resort guard for a fatal native fault surfacing as ExecutionEngineException:
                // conclude the teardown and attempt a fresh rebuild.
                _logger.LogCritical(ex, "##########################################################################\n" +
                                        "# FATAL: ExecutionEngineException caught in {Operation}                 #\n" +
                                        "# The WinRT/CLR interop layer hit a fatal native fault.                 #\n" +
                                        "# CLR state may be corrupted. Attempting emergency rebuild as last       #\n" +
                                        "# resort — if the app behaves incorrectly, a restart is recommended.    #\n" +
                                        "##########################################################################", nameof(RemoveObvotoDevicesAndMixes));
                ConcludeDeviceAndMixRemoval();
                TriggerNavigationRebuild("RemoveObvotoDevicesAndMixes");
            }
        });
    }

    private void MoveSelectionAwayFromDeviceNavigationItems()
    {
        // Prefer MixingTableNavigationItem as the post-remove selection; fall back to any other
        // clickable item that is neither a device nor the no-device placeholder.
        INavigationItemViewModel? selectionTarget = NavigationItems.Contains(_navigationItemMixingTableViewModel)
            ? _navigationItemMixingTableViewModel
            : NavigationItems.FirstOrDefault(navItem =>
                navItem is NavigationItemClickableViewModel
                    and not NavigationItemObvotoDeviceViewModel
                    and not NavigationItemObvotoDeviceXLRProViewModel
                    and not NavigationItemXLRProSubDeviceViewModel
                    and not NavigationItemNoObvotoDeviceConnectedViewModel);

        if (selectionTarget != null)
        {
            SelectedNavigationItem = selectionTarget;
        }
        else
        {
            ClearSelection();
        }

        // The native IsSelected flags are reset directly as well, because the dispatcher-deferred
        // UpdateNavigationItemSelectionStates would not run before the next removal check.
        foreach (var navItem in NavigationItems.OfType<NavigationItemObvotoDeviceViewModel>())
        {
            navItem.IsSelected = false;
        }

        foreach (var xlrProNavItem in NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>())
        {
            xlrProNavItem.IsSelected = false;

            foreach (var subDevice in xlrProNavItem.SubItems)
            {
                subDevice.IsSelected = false;
            }
        }
    }

    private void EnqueueAfterLowPriorityTicks(Action action, int tickCount)
    {
        NativeNavigationViewGuard.EnqueueAfterLowPriorityTicks(_dispatcherQueue, action, tickCount);
    }

    private void UpdateNavigationItemSelectionStates()
    {
        var selected = SelectedNavigationItem;
        // Each item is set on its own so a native fault on one item being unloaded does not leave
        // the remaining items with stale IsSelected values.
        foreach (var clickableNavItem in ClickableNavigationItems)
        {
            try
            {
                clickableNavItem.IsSelected = ReferenceEquals(clickableNavItem, selected);
            }
            catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
            {
                _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(UpdateNavigationItemSelectionStates));
            }
        }

        // The connected WaveCast item lives inside the section rather than in NavigationItems, so
        // ClickableNavigationItems does not reach it and it is handled separately.
        if (_waveCastSection != null)
        {
            _waveCastSection.ConnectedItem.IsSelected = ReferenceEquals(_waveCastSection.ConnectedItem, selected);
        }
    }

    public void AddObvotoDeviceNavigationItem(NavigationItemObvotoDeviceViewModel obvotoDevice, Func<bool>? skipGuard = null)
    {
        _deviceNavigationItemsController.AddObvotoDeviceNavigationItem(obvotoDevice, skipGuard);
    }

    public void AddBrickedObvotoDeviceNavigationItem(NavigationItemBrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        _deviceNavigationItemsController.AddBrickedObvotoDeviceNavigationItem(brickedObvotoDevice);
    }

    public void MaintainObvotoDeviceXLRProNavigationItem()
    {
        _deviceNavigationItemsController.MaintainObvotoDeviceXLRProNavigationItem();
    }

    public void RemoveObvotoDeviceNavigationItem(ObvotoDeviceViewModel obvotoDevice)
    {
        _deviceNavigationItemsController.RemoveObvotoDeviceNavigationItem(obvotoDevice);
    }

    public void RemoveBrickedObvotoDeviceNavigationItem(BrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        _deviceNavigationItemsController.RemoveBrickedObvotoDeviceNavigationItem(brickedObvotoDevice);
    }

    // Keeps the header's name in sync with the collection.
    private void OnNavigationItemsCollectionChangedForHeader(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        => UpdateDevicesHeaderName(NavigationItems);

    private void UpdateDevicesHeaderName(ObservableCollection<INavigationItemViewModel> items)
    {
        // Any HUD-class device present renames the devices header.
        bool overrideHud = items
            .OfType<NavigationItemObvotoDeviceViewModel>()
            .Any(n => n.ObvotoDevice.WaveDeviceType == WaveLink.AppLogic.Models.WaveDeviceType.ElmetecVoxara);
        _navigationItemHeaderYourDevices.Name = overrideHud
            ? _localizationManager.Get("NavigationBar_ElmetecDevices")
            : _localizationManager.Get("NavigationBar_ObvotoDevices");
    }

    public bool Contains(ObvotoDeviceViewModel obvotoDevice)
    {
        var existingItem = NavigationItems
            .OfType<IObvotoDeviceNavigationItem>()
            .FirstOrDefault(n => n.ObvotoDevice == obvotoDevice);

        if (existingItem == null)
        {
            _logger.LogDebug("Contains('{Device}'): no matching nav item in NavigationItems (count={Count})", obvotoDevice.Name, NavigationItems.Count);
            return false;
        }

        // An item that is still in the collection but already snapshotted for removal reports as
        // absent, so a device that reconnects mid-teardown is added again instead of being treated
        // as present.
        var scheduledForRemoval = _devicesScheduledForRemoval?.Contains(existingItem) ?? false;
        _logger.LogDebug("Contains('{Device}'): found nav item {NavItemHash} — scheduledForRemoval={Scheduled}, returning {Result}",
            obvotoDevice.Name, existingItem.GetHashCode(), scheduledForRemoval, !scheduledForRemoval);

        // While a teardown is mid-flight the item may still be physically parented in the
        // collection, but it is already scheduled for removal, so it is not reported as present.
        return !scheduledForRemoval;
    }

    public bool Contains(BrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        return NavigationItems
            .OfType<NavigationItemBrickedObvotoDeviceViewModel>()
            .Any(navItem => navItem.BrickedObvotoDevice == brickedObvotoDevice);
    }

    /// <summary>
    /// Returns true when an XLR Pro nav item is currently part of NavigationItems and not already staged for removal
    /// by an in-flight reconfiguration. Same disposal-race guard as
    /// <see cref="Contains(ObvotoDeviceViewModel)"/>.
    /// </summary>
    public bool ContainsXLRProNavigationItem
    {
        get
        {
            var existingItem = NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>().FirstOrDefault();
            if (existingItem == null)
            {
                return false;
            }

            var scheduledForRemoval = _devicesScheduledForRemoval?.Contains(existingItem) ?? false;
            _logger.LogDebug("ContainsXLRProNavigationItem: found XLR Pro nav item {Hash} — scheduledForRemoval={Scheduled}, returning {Result}",
                existingItem.GetHashCode(), scheduledForRemoval, !scheduledForRemoval);

            return !scheduledForRemoval;
        }
    }

    /// <summary>
    /// Returns true when a nav item exists for the given device — either a standard Obvoto device (direct match),
    /// or an XLR Pro sub-device whose container nav item is currently in the list.
    /// Used instead of <see cref="Contains(ObvotoDeviceViewModel)"/> by callers that need to check presence regardless of
    /// whether the device is physically nested in an XLR Pro wrapper.
    /// </summary>
    public bool ContainsNavItemFor(ObvotoDeviceViewModel device)
        => Contains(device) || (device.IsXLRPro && ContainsXLRProNavigationItem);

    /// <summary>
    /// Swaps the NavigationItems collection to force a full NavigationView rebuild.
    /// Must be called after all navigation mutations (add/remove) are complete.
    /// </summary>
    /// <param name="triggerOperation">Name of the operation that triggered this rebuild, for diagnostics.</param>
    /// <param name="additionalDeviceToInclude">
    /// Newly-added item NOT yet in NavigationItems that should be carried over the swap atomically
    /// (a newly-welcomed device).
    /// </param>
    /// <param name="excludeAllDevices">
    /// When true, the rebuild keeps headers/separator/placeholder/mixing-table/soundboard
    /// and drops every device item.
    /// </param>
    /// <param name="excludeDevices">
    /// Specific existing device nav items that must be dropped by this swap even though they are still physically parented in
    /// NavigationItems at snapshot time.
    /// </param>
    private void TriggerNavigationRebuild(
        string triggerOperation,
        INavigationItemViewModel? additionalDeviceToInclude = null,
        bool excludeAllDevices = false,
        HashSet<INavigationItemViewModel>? excludeDevices = null)
    {
        // Serialise rebuilds so an identical second trigger can never overlap the first.
        if (_isRebuilding) return;

        _isRebuilding = true;
        var rebuildQueued = false;
        var reAddXLRProParent = false;

        // Deferred: realize XLR Pro sub-items against the post-swap selection.
        NavigationItemObvotoDeviceXLRProViewModel? xlrProParentNeedingSubItemRealization = null;

        try
        {
            // Only device, XLR Pro container and bricked items can be carried; any other
            // additionalDeviceToInclude value is ignored.
            var rebuildHasAdditionalDevice = additionalDeviceToInclude is
                NavigationItemObvotoDeviceViewModel
                or NavigationItemObvotoDeviceXLRProViewModel
                or NavigationItemBrickedObvotoDeviceViewModel;

            _logger.LogInformation("Triggering NavigationItems rebuild via MenuItemsSource swap (trigger: {Operation}, excludeAllDevices={ExcludeAllDevices}, excludeDevices={ExcludeCount})", triggerOperation, excludeAllDevices, excludeDevices?.Count);
            // An explicit rebuild that runs during a teardown still drops that teardown's
            // snapshot, so its items are never re-hosted after Conclude below forgets the
            // snapshot.
            if (_devicesScheduledForRemoval is { Count: > 0 })
            {
                _logger.LogDebug(
                    "TriggerNavigationRebuild: folding {Count} item(s) from the in-flight teardown (generation {Generation}) into excludeDevices",
                    _devicesScheduledForRemoval.Count,
                    _deviceRemovalGeneration);
                // A new set is always built, so the caller's set is never modified.
                excludeDevices = excludeDevices == null
                    ? new HashSet<INavigationItemViewModel>(_devicesScheduledForRemoval)
                    : new HashSet<INavigationItemViewModel>(excludeDevices.Concat(_devicesScheduledForRemoval));
            }

            if (excludeDevices != null)
            {
                _logger.LogDebug("TriggerNavigationRebuild: excludeDevices set ({Count}):", excludeDevices.Count);
                foreach (var item in excludeDevices)
                {
                    _logger.LogDebug("  exclude: {Type} hash={Hash}", item.GetType().Name, item.GetHashCode());
                }
            }

            _logger.LogDebug("TriggerNavigationRebuild: current NavigationItems ({Count}):", NavigationItems.Count);
            foreach (var item in NavigationItems)
            {
                _logger.LogDebug("  item: {Type} hash={Hash}", item.GetType().Name, item.GetHashCode());
            }

            // Existing device items survive unless this teardown folded their removal into the exclusion set
            var deviceItemsSnapshot = excludeAllDevices
                ? []
                : NavigationItems
                    .Where(item =>
                        item is NavigationItemObvotoDeviceViewModel or NavigationItemObvotoDeviceXLRProViewModel or NavigationItemXLRProSubDeviceViewModel or NavigationItemBrickedObvotoDeviceViewModel)
                    .Where(item => excludeDevices == null || !excludeDevices.Contains(item))
                    .ToList();

            // A newly-added device may NOT yet be in NavigationItems when this rebuild fires;
            // carry it over the swap.
            if (rebuildHasAdditionalDevice && !deviceItemsSnapshot.Contains(additionalDeviceToInclude))
            {
                deviceItemsSnapshot.Add(additionalDeviceToInclude!);
            }

            // Sub-items whose XLR Pro parent does not survive are dropped from the snapshot.
            var orphanedSubDevices = Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup.FlatSiblingGroupPresenter
                .ExtractOrphanedChildren<INavigationItemViewModel, NavigationItemObvotoDeviceXLRProViewModel, NavigationItemXLRProSubDeviceViewModel>(deviceItemsSnapshot);

            if (orphanedSubDevices.Count > 0)
            {
                foreach (var subDevice in orphanedSubDevices)
                {
                    _logger.LogDebug("TriggerNavigationRebuild: dropping orphaned XLR Pro sub-item {Type} hash={Hash} (no surviving parent)", subDevice.GetType().Name, subDevice.GetHashCode());
                    deviceItemsSnapshot.Remove(subDevice);
                    // The event is unsubscribed before disposal so the controller does not receive
                    // callbacks from a disposed sub-item.
                    _deviceNavigationItemsController.UnsubscribeOrphanedSubDeviceEvent(subDevice);
                    // The dropped sub-item is not reused, so dispose it explicitly.
                    subDevice.Dispose();
                }

                // Re-run the XLR Pro maintenance after the swap so the parent re-adopts the
                // surviving sub-item.
                reAddXLRProParent = true;
            }

            xlrProParentNeedingSubItemRealization = additionalDeviceToInclude as NavigationItemObvotoDeviceXLRProViewModel;

            _logger.LogDebug("TriggerNavigationRebuild: deviceItemsSnapshot that will SURVIVE ({Count}):", deviceItemsSnapshot.Count);
            foreach (var item in deviceItemsSnapshot)
            {
                _logger.LogDebug("  surviving: {Type} hash={Hash}", item.GetType().Name, item.GetHashCode());
            }

            // Captured before the swap, because assigning a new MenuItemsSource can make the
            // native view report a null selection.
            var savedSelection = SelectedNavigationItem;

            // Concluded now, not in the dispatcher callback.
            ConcludeDeviceAndMixRemoval();

            var newCollection = new ObservableCollection<INavigationItemViewModel>();

            foreach (var navigationItem in NavigationItemsComposer.ComposeCanonicalOrder(
                         _navigationItemHeaderYourDevices,
                         deviceItemsSnapshot,
                         deviceItemsSnapshot.Count == 0 && !_isDfuModeActive,
                         _navigationItemNoObvotoDeviceConnected,
                         _isDfuModeActive,
                         _separatorBeforeSoundsAndMixes,
                         _navigationItemHeaderSoundsAndMixes,
                         _navigationItemMixingTableViewModel,
                         _navigationItemAudioFlowViewModel,
                         _navigationItemSoundboardViewModel,
                         ComposeWaveCastItems()))
            {
                // A failed add skips only that item; the rest of the list is still composed and
                // swapped in.
                try
                {
                    newCollection.Add(navigationItem);
                }
                catch (Exception ex)
                {
                    _logger.LogDebug(ex, "Suppressed exception during rebuild Add in {Operation}", nameof(TriggerNavigationRebuild));
                }
            }

            _logger.LogDebug("TriggerNavigationRebuild: new collection built ({Count} items):", newCollection.Count);
            foreach (var item in newCollection)
            {
                _logger.LogDebug("  new: {Type} hash={Hash}", item.GetType().Name, item.GetHashCode());
            }

            var hasNoDevicePlaceholder = newCollection.Contains(_navigationItemNoObvotoDeviceConnected);

            _logger.LogDebug("TriggerNavigationRebuild: hasNoDevicePlaceholder={HasPlaceholder}, savedSelection={Selection}", hasNoDevicePlaceholder, savedSelection?.GetType().Name);

            // Raised before the swap so the null selection the native view reports during the
            // MenuItemsSource change counts as intentional and is not restored. Released only in
            // the restore callback, or here if the swap or enqueueing fails.
            Interlocked.Increment(ref _isClearingSelectionDepth);
            try
            {
                NavigationItems = newCollection;
            }
            catch
            {
                Interlocked.Decrement(ref _isClearingSelectionDepth);
                throw;
            }

            // The selection restore runs on the dispatcher after the swap.
            rebuildQueued = _dispatcherQueue.TryEnqueue(() =>
            {
                try
                {
                    // Re-evaluate against the live collection: another mutation may have
                    // merged during the window.
                    if (savedSelection != null && NavigationItems.Contains(savedSelection))
                    {
                        SelectedNavigationItem = savedSelection;
                    }
                    else
                    {
                        SelectFirstItem();
                    }

                    RefreshNavigationItems();
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Suppressed exception while restoring selection after rebuild in {Operation}", nameof(TriggerNavigationRebuild));
                }
                finally
                {
                    Interlocked.Decrement(ref _isClearingSelectionDepth);
                    _isRebuilding = false;
                }

                // ReAdd MUST run after _isRebuilding clears.
                if (reAddXLRProParent)
                {
                    _logger.LogDebug("TriggerNavigationRebuild: re-running MaintainObvotoDeviceXLRProNavigationItem after dropping orphaned sub-items");
                    MaintainObvotoDeviceXLRProNavigationItem();
                }

                // Realize sub-items after the selection restore above.
                if (xlrProParentNeedingSubItemRealization != null)
                {
                    _logger.LogDebug("TriggerNavigationRebuild: re-realizing XLR Pro sub-items for staged parent hash={Hash} against the post-swap collection", xlrProParentNeedingSubItemRealization.GetHashCode());
                    _deviceNavigationItemsController.RealizeXlrProSubItems(xlrProParentNeedingSubItemRealization);
                }
            });

            // With no callback queued the increment above would never be undone and every later
            // null selection would count as intentional, so it is released here.
            if (!rebuildQueued)
            {
                Interlocked.Decrement(ref _isClearingSelectionDepth);
            }
        }
        finally
        {
            // The finally also runs when building or swapping throws before the enqueue, so
            // _isRebuilding cannot stay set and block every later rebuild.
            if (!rebuildQueued)
            {
                // The restore callback never ran, so release the gate here.
                _isRebuilding = false;

                // ReAdd was only DEFERRED until that callback (which now will not run), so run
                // it inline.
                if (reAddXLRProParent)
                {
                    _logger.LogDebug("TriggerNavigationRebuild: TryEnqueue failed; running MaintainObvotoDeviceXLRProNavigationItem inline as fallback.");
                    MaintainObvotoDeviceXLRProNavigationItem();
                }

                // The realize callback also never ran — do it inline, same as above.
                if (xlrProParentNeedingSubItemRealization != null)
                {
                    _logger.LogDebug("TriggerNavigationRebuild: TryEnqueue failed; realizing XLR Pro sub-items for staged parent hash={Hash} inline as fallback.", xlrProParentNeedingSubItemRealization.GetHashCode());
                    _deviceNavigationItemsController.RealizeXlrProSubItems(xlrProParentNeedingSubItemRealization);
                }
            }
        }
    }

    /// <summary>
    /// The WaveCast separator and section when the section exists and is visible; null means
    /// "no WaveCast items".
    /// </summary>
    private IReadOnlyList<INavigationItemViewModel>? ComposeWaveCastItems()
        => _waveCastSection is { IsVisible: true }
            ? [_separatorBeforeWaveCast, _waveCastSection]
            : null;

    private void RefreshNavigationItems()
    {
        UpdateNavigationItemSelectionStates();
    }

    /// <summary>
    /// Applies the DFU shape to the navigation items on the dispatcher. Any exception falls back
    /// to a full rebuild.
    /// </summary>
    public void SetDfuMode(bool isDfuActive)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // The check runs on the dispatcher, not at call time, so repeated calls with the same
            // value queued back to back apply the DFU shape only once.
            if (_isDfuModeActive == isDfuActive)
            {
                return;
            }

            // The flag is set before applying, so a rebuild triggered from the catch composes the
            // DFU shape.
            _isDfuModeActive = isDfuActive;
            try
            {
                ApplyDfuModeToNavigationItems(isDfuActive);
            }
            catch (Exception ex)
            {
                // A native WinUI fault is expected here now and then; any other exception is
                // logged as an error. Both fall back to a rebuild.
                if (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                {
                    _logger.LogDebug(ex, "Native NavigationView fault in {Operation}; triggering rebuild", nameof(SetDfuMode));
                }
                else
                {
                    _logger.LogError(ex, "Unexpected exception in {Operation}; triggering rebuild", nameof(SetDfuMode));
                }
                TriggerNavigationRebuild(nameof(SetDfuMode));
            }
        });
    }

    /// <summary>
    /// Removes the feature sections while in DFU mode and restores them when leaving it.
    /// </summary>
    private void ApplyDfuModeToNavigationItems(bool isDfuActive)
    {
        if (isDfuActive)
        {
            // These selections are captured before the removals, because removing the selected
            // item may let the native view change or null the selection.
            var mixingTableSelected = ReferenceEquals(SelectedNavigationItem, _navigationItemMixingTableViewModel);
            var audioFlowSelected = ReferenceEquals(SelectedNavigationItem, _navigationItemAudioFlowViewModel);
            var soundboardSelected = ReferenceEquals(SelectedNavigationItem, _navigationItemSoundboardViewModel);
            var noDevicePlaceholderSelected = ReferenceEquals(SelectedNavigationItem, _navigationItemNoObvotoDeviceConnected);

            NavigationItems.Remove(_navigationItemMixingTableViewModel);
            NavigationItems.Remove(_navigationItemAudioFlowViewModel);
            NavigationItems.Remove(_navigationItemSoundboardViewModel);
            NavigationItems.Remove(_navigationItemNoObvotoDeviceConnected);
            NavigationItems.Remove(_navigationItemHeaderSoundsAndMixes);
            NavigationItems.Remove(_separatorBeforeSoundsAndMixes);

            // WaveCast is unavailable in DFU mode like the other feature sections.
            if (_waveCastSection != null)
            {
                NavigationItems.Remove(_waveCastSection);
                NavigationItems.Remove(_separatorBeforeWaveCast);
            }

            if (mixingTableSelected || audioFlowSelected || soundboardSelected || noDevicePlaceholderSelected)
            {
                // Falls to the first remaining clickable item, which in DFU mode is a device or
                // bricked entry; null if none is left.
                SelectedNavigationItem = NavigationItems.FirstOrDefault(navItem => navItem is NavigationItemClickableViewModel);
            }

            RefreshNavigationItems();
            return;
        }

        // Leaving DFU: restore the WaveCast block first.
        if (_waveCastSection != null && _waveCastSection.IsVisible)
        {
            if (!NavigationItems.Contains(_separatorBeforeWaveCast))
            {
                NavigationItems.Add(_separatorBeforeWaveCast);
            }

            if (!NavigationItems.Contains(_waveCastSection))
            {
                NavigationItems.Add(_waveCastSection);
            }
        }

        // Re-append the sounds & mixes section and the placeholder if required.
        int insertIndex = NavigationItems.Count;
        if (!NavigationItems.Contains(_separatorBeforeSoundsAndMixes))
        {
            NavigationItems.Insert(insertIndex, _separatorBeforeSoundsAndMixes);
            insertIndex++;
        }

        if (!NavigationItems.Contains(_navigationItemHeaderSoundsAndMixes))
        {
            NavigationItems.Insert(insertIndex, _navigationItemHeaderSoundsAndMixes);
            insertIndex++;
        }

        if (!NavigationItems.Contains(_navigationItemMixingTableViewModel))
        {
            NavigationItems.Insert(insertIndex, _navigationItemMixingTableViewModel);
            insertIndex++;
        }

        if (!NavigationItems.Contains(_navigationItemAudioFlowViewModel))
        {
            NavigationItems.Insert(insertIndex, _navigationItemAudioFlowViewModel);
            insertIndex++;
        }

        if (!NavigationItems.Contains(_navigationItemSoundboardViewModel))
        {
            NavigationItems.Insert(insertIndex, _navigationItemSoundboardViewModel);
        }

        _deviceNavigationItemsController.IncludeNoObvotoDeviceConnectedItemIfRequired();

        RefreshNavigationItems();
    }

    /// <summary>
    /// Inserts the WaveCast block before the SOUNDS &amp; EFFECTS separator when the section becomes visible,
    /// and removes it (leaving its connected page if selected) when it is hidden.
    /// </summary>
    private void OnWaveCastSectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(NavigationItemWaveCastSectionViewModel.IsVisible) || _waveCastSection == null)
        {
            return;
        }

        _dispatcherQueue.TryEnqueue(() =>
        {
            // The section goes right before the SOUNDS & EFFECTS separator. If that separator is
            // absent, as in DFU mode, nothing is inserted here; leaving DFU re-adds the section.
            if (_waveCastSection.IsVisible && !NavigationItems.Contains(_waveCastSection))
            {
                var insertIndex = NavigationItems.IndexOf(_separatorBeforeSoundsAndMixes);
                if (insertIndex >= 0)
                {
                    if (!NavigationItems.Contains(_separatorBeforeWaveCast))
                    {
                        NavigationItems.Insert(insertIndex, _separatorBeforeWaveCast);
                        insertIndex++;
                    }

                    NavigationItems.Insert(insertIndex, _waveCastSection);
                }
            }
            else if (!_waveCastSection.IsVisible)
            {
                // The selection moves to the Mixing Table before the section is removed, so the
                // selected item is never one that is about to leave the collection.
                if (ReferenceEquals(SelectedNavigationItem, _waveCastSection.ConnectedItem))
                {
                    LeaveWaveCastConnectedItem();
                }

                NavigationItems.Remove(_waveCastSection);
                NavigationItems.Remove(_separatorBeforeWaveCast);
            }
        });
    }

    /// <summary>
    /// Leaves the connected WaveCast page when the connection drops while it is selected.
    /// </summary>
    private void OnWaveCastConnectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(WaveCast.WaveCastConnectionViewModel.IsConnected) || _waveCastSection == null)
        {
            return;
        }

        // Navigation state is only touched on the dispatcher.
        _dispatcherQueue.TryEnqueue(() =>
        {
            if (!_waveCastSection.Connection.IsConnected &&
                ReferenceEquals(SelectedNavigationItem, _waveCastSection.ConnectedItem))
            {
                LeaveWaveCastConnectedItem();
            }
        });
    }

    private void SelectWaveCastConnectedItem(INavigationItemViewModel item)
    {
        // Same gate as RequestUserSelection: during a teardown or before the startup baseline a
        // WaveCast connection does not navigate.
        if (!IsInitialSelectionSettled || IsNavigationBusy)
        {
            return;
        }

        SelectedNavigationItem = item;
        CommitNavigationTarget(item);
        Pane.CloseOverlay();
    }

    // Lands on the Mixing Table when present, else the first clickable page.
    private void LeaveWaveCastConnectedItem()
    {
        SelectMixingTableItem();
        CommitNavigationTarget(SelectedNavigationItem);
    }

    private void OnPanePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationPaneViewModel.IsOpen))
        {
            ApplyCompactMode(!Pane.IsOpen);
        }
    }

    private void ApplyCompactMode(bool isCompact)
    {
        _navigationItemHeaderYourDevices.IsCompactMode = isCompact;
        _navigationItemHeaderSoundsAndMixes.IsCompactMode = isCompact;
        if (_waveCastSection != null)
        {
            _waveCastSection.IsCompactMode = isCompact;
        }
    }

    public void Dispose()
    {
        Pane.PropertyChanged -= OnPanePropertyChanged;
        if (_waveCastSection != null)
        {
            _waveCastSection.PropertyChanged -= OnWaveCastSectionPropertyChanged;
            _waveCastSection.Connection.PropertyChanged -= OnWaveCastConnectionPropertyChanged;
            _waveCastSection.Dispose();
        }

        _waveCastErrorViewModel?.Dispose();
    }

    partial void OnNavigationItemsChanged(ObservableCollection<INavigationItemViewModel>? oldValue, ObservableCollection<INavigationItemViewModel> newValue)
    {
        if (oldValue != null)
        {
            oldValue.CollectionChanged -= OnNavigationItemsCollectionChangedForHeader;
        }

        newValue.CollectionChanged += OnNavigationItemsCollectionChangedForHeader;
        UpdateDevicesHeaderName(newValue);
    }

    partial void OnSelectedNavigationItemChanged(INavigationItemViewModel? oldValue, INavigationItemViewModel? newValue)
    {
        // A null reported by the native view outside ClearSelection or a rebuild is undone by
        // restoring the old value; the reassignment re-enters this handler with a non-null value
        // and takes the normal path.
        if (Obvoto.BaseClasses.WinUI.Ui.Navigation.NativeNavigationViewSelectionGuard.IsSpuriousNullSelection(oldValue, newValue, IsClearingSelection))
        {
            SelectedNavigationItem = oldValue;
            return;
        }

        // Several selection changes in one dispatcher turn collapse into one queued IsSelected
        // pass, which reads the latest selection when it runs.
        if (_selectionUpdatePending)
        {
            return;
        }

        _selectionUpdatePending = true;
        _dispatcherQueue.TryEnqueue(() =>
        {
            _selectionUpdatePending = false;
            UpdateNavigationItemSelectionStates();
        });
    }

    /// <summary>
    /// Approval dialog stand-in used when no connection view model is supplied.
    /// </summary>
    private sealed class NullWaveCastConnectionApprovalDialogService : IWaveCastConnectionApprovalDialogService
    {
        public Task<WaveCastFirstConnectionChoice> ShowAsync(string remoteName, string peerDisplayName)
            => Task.FromResult(WaveCastFirstConnectionChoice.None);

        public void DismissIfOpen()
        {
        }
    }
}
