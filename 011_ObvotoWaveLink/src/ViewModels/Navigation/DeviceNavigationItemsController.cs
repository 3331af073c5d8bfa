using System;
using System.Collections.ObjectModel;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Owns the device-specific part of <see cref="NavigationViewModel.NavigationItems"/>:
/// adding and removing device, bricked-device and XLR Pro nav items, realizing the
/// XLR Pro sub-items, maintaining the "no device connected" placeholder and the
/// event subscriptions of the device nav items.
///
/// State owned by the view model is reached through the callbacks passed to the ctor.
/// </summary>
internal sealed class DeviceNavigationItemsController
{
    private readonly INavigationDeviceSource _deviceSource;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<NavigationViewModel> _logger;
    /// <summary>
    /// Live reference to the VM's NavigationItems collection. Pass
    /// <c>() =&gt; _vm.NavigationItems</c> from the ctor.
    /// </summary>
    private readonly Func<ObservableCollection<INavigationItemViewModel>> _getNavigationItems;
    private readonly NavigationItemHeaderViewModel _navigationItemHeaderYourDevices;
    private readonly NavigationItemNoObvotoDeviceConnectedViewModel _navigationItemNoObvotoDeviceConnected;
    private readonly Func<bool> _isDfuModeActive;
    private readonly Func<bool> _isPreparedForDeviceAndMixRemoval;
    /// <summary>VM's _selectedNavigationItem. Read only.</summary>
    private readonly Func<INavigationItemViewModel> _getSelectedNavigationItem;
    /// <summary>VM's _selectedNavigationItem setter.</summary>
    private readonly Action<INavigationItemViewModel> _setSelectedNavigationItem;
    /// <summary>VM's selection reset.
    /// MUST run BEFORE NavigationItems.Remove() (native NavigationView fault).</summary>
    private readonly Action _clearSelection;
    /// <summary>VM callback that refreshes the navigation items. Called through
    /// <see cref="RefreshNavigationItems"/>, which honours the suppress gate.</summary>
    private readonly Action _refreshSelectionState;
    /// <summary>VM callback. Recovery dispatcher —
    /// called from catch blocks on native NavigationView faults.</summary>
    private readonly Action<string, INavigationItemViewModel?> _triggerNavigationRebuild;
    /// <summary>VM's ContainsXLRProNavigationItem.</summary>
    private readonly Func<bool> _containsXLRProNavigationItem;
    /// <summary>Suppresses <see cref="RefreshNavigationItems"/> while set.</summary>
    private bool _suppressRefreshNavigationItems;

    public DeviceNavigationItemsController(
        INavigationDeviceSource deviceSource,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<NavigationViewModel> logger,
        Func<ObservableCollection<INavigationItemViewModel>> getNavigationItems,
        NavigationItemHeaderViewModel navigationItemHeaderYourDevices,
        NavigationItemNoObvotoDeviceConnectedViewModel navigationItemNoObvotoDeviceConnected,
        Func<bool> isDfuModeActive,
        Func<bool> isPreparedForDeviceAndMixRemoval,
        Func<INavigationItemViewModel> getSelectedNavigationItem,
        Action<INavigationItemViewModel> setSelectedNavigationItem,
        Action clearSelection,
        Action refreshSelectionState,
        Action<string, INavigationItemViewModel?> triggerNavigationRebuild,
        Func<bool> containsXLRProNavigationItem)
    {
        _deviceSource = deviceSource;
        _dispatcherQueue = dispatcherQueue;
        _logger = logger;
        _getNavigationItems = getNavigationItems;
        _navigationItemHeaderYourDevices = navigationItemHeaderYourDevices;
        _navigationItemNoObvotoDeviceConnected = navigationItemNoObvotoDeviceConnected;
        _isDfuModeActive = isDfuModeActive;
        _isPreparedForDeviceAndMixRemoval = isPreparedForDeviceAndMixRemoval;
        _getSelectedNavigationItem = getSelectedNavigationItem;
        _setSelectedNavigationItem = setSelectedNavigationItem;
        _clearSelection = clearSelection;
        _refreshSelectionState = refreshSelectionState;
        _triggerNavigationRebuild = triggerNavigationRebuild;
        _containsXLRProNavigationItem = containsXLRProNavigationItem;
    }

    /// <summary>
    /// Live reference to the VM's NavigationItems collection. Forwards
    /// through the ctor-supplied accessor.
    /// </summary>
    private ObservableCollection<INavigationItemViewModel> NavigationItems => _getNavigationItems();

    // ──────────────────────────────────────────────────────────────────
    // Device-presence helpers.
    // ──────────────────────────────────────────────────────────────────

    /// <summary>
    /// Adds a new navigation item for a Obvoto device to <see cref="NavigationItems"/>.
    /// </summary>
    /// <param name="obvotoDevice">
    /// Obvoto device to be added to <see cref="NavigationItems"/>.
    /// </param>
    public void AddObvotoDeviceNavigationItem(NavigationItemObvotoDeviceViewModel obvotoDevice, Func<bool>? skipGuard = null)
    {
        // Adding takes two hops: this Normal-priority enqueue, then a Low-priority enqueue in
        // AddObvotoDeviceNavigationItemInternal. A removal queued at Normal priority before the
        // second hop therefore runs before the insert.
        _logger.LogDebug("AddObvotoDeviceNavigationItem: enqueuing (Normal→Low priority) for nav item hash={Hash}", obvotoDevice.GetHashCode());
        _dispatcherQueue.TryEnqueue(() => AddObvotoDeviceNavigationItemInternal(obvotoDevice, skipGuard));
    }

    /// <summary>Adds a nav item for a bricked Obvoto device (DFU mode).</summary>
    public void AddBrickedObvotoDeviceNavigationItem(NavigationItemBrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        // Bricked items share the same insertion path, so they are placed after the last device
        // item. A present placeholder makes them go through the rebuild, like any other device
        // item.
        _dispatcherQueue.TryEnqueue(() => AddObvotoDeviceNavigationItemInternal(brickedObvotoDevice));
    }

    /// <summary>Idempotent: only adds a XLR Pro nav item if NOT already present.</summary>
    public void TryAddObvotoDeviceXLRProNavigationItem()
    {
        // This guard covers only the moment of the call. The add itself is deferred, so the same
        // check is passed again as skipGuard to stop a second XLR Pro item from being inserted in
        // between.
        if (_containsXLRProNavigationItem())
        {
            _logger.LogDebug("TryAddObvotoDeviceXLRProNavigationItem: XLR Pro nav item already exists — skipping");
            return;
        }

        var xlrDevice = _deviceSource.GetXLRProDevice();
        if (xlrDevice is null)
        {
            _logger.LogDebug("TryAddObvotoDeviceXLRProNavigationItem: no ObvotoDeviceXLRProViewModel available — skipping");
            return;
        }

        _logger.LogDebug("TryAddObvotoDeviceXLRProNavigationItem: creating XLR Pro nav item (IsOnboarded={IsOnboarded}, SubDevices={SubDeviceCount})",
            xlrDevice.IsOnboarded, xlrDevice.SubDevices.Count);
        var xlrNavItem = new NavigationItemObvotoDeviceXLRProViewModel(xlrDevice);
        // Handlers and sub-item realization are wired up at once, even though the insertion runs
        // later on the dispatcher. If skipGuard aborts the insert, this nav item still carries
        // those subscriptions.
        AddObvotoDeviceNavigationItemInternal(xlrNavItem, skipGuard: _containsXLRProNavigationItem);

        // Clicking the parent selects the XLR Pro nav item.
        xlrNavItem.ParentDeviceClicked += OnXLRProParentDeviceClicked;

        // Realize sub-item VMs now that the device is visible
        RealizeXlrProSubItems(xlrNavItem);
    }

    /// <summary>
    /// Creates full <see cref="NavigationItemXLRProSubDeviceViewModel"/> instances
    /// from the underlying sub-device data and inserts them into the <see cref="NavigationItems"/>
    /// flat list right after the parent XLR Pro nav item.
    /// </summary>
    public void RealizeXlrProSubItems(NavigationItemObvotoDeviceXLRProViewModel parent)
    {
        // The callback runs once the sub-items are realized. Each handler is detached before it is
        // attached, so realizing the same parent again never gives a sub-item two
        // SubDeviceSectionClicked handlers.
        FlatSiblingGroupPresenter.RealizeAndInsertAfterParent<
                INavigationItemViewModel,
                NavigationItemObvotoDeviceXLRProViewModel,
                NavigationItemXLRProSubDeviceViewModel>(
            _dispatcherQueue, NavigationItems, parent,
            realizedParent =>
            {
                _logger.LogDebug("RealizeXlrProSubItems: realized {Count} sub-items for XLR Pro parent hash={Hash}",
                    realizedParent.SubItems.Count, realizedParent.GetHashCode());

                // Use the existing UnsubscribeFromSubItemEvents and re-attach
                realizedParent.UnsubscribeFromSubItemEvents();

                // Handler attachment stays at the coordinator (selection concern).
                foreach (var subItem in realizedParent.SubItems)
                {
                    subItem.SubDeviceSectionClicked -= OnXLRProSubDeviceSectionClicked;
                    subItem.SubDeviceSectionClicked += OnXLRProSubDeviceSectionClicked;
                }

                // Re-subscribe to sub-item events (for collapse/cleanup)
                realizedParent.SubscribeToSubItemEvents();
            });
    }

    /// <summary>
    /// Called when XLR sub-device data changes: removes and re-adds the nav item.
    /// </summary>
    public void MaintainObvotoDeviceXLRProNavigationItem()
    {
        _logger.LogDebug("MaintainObvotoDeviceXLRProNavigationItem: enqueuing at Normal priority");
        _dispatcherQueue.TryEnqueue(() =>
        {
            _logger.LogDebug("MaintainObvotoDeviceXLRProNavigationItem: executing — removing existing XLR Pro nav item and re-adding");
            // Refresh stays suppressed while the old item is removed, so the selection state is
            // only refreshed after the re-add. The flag is cleared in finally, so a throw cannot
            // leave it set.
            _suppressRefreshNavigationItems = true;
            try
            {
                RemoveObvotoDeviceXLRProNavigationItem();
            }
            finally
            {
                _suppressRefreshNavigationItems = false;
            }

            // This runs outside the suppress window and in the same dispatcher callback as the
            // removal. Its own insert is still queued at Low priority, so for a moment the list
            // has no XLR Pro item.
            TryAddObvotoDeviceXLRProNavigationItem();
        });
    }

    /// <summary>Entry point for OnObvotoDeviceRemoved.</summary>
    public void RemoveObvotoDeviceNavigationItem(ObvotoDeviceViewModel obvotoDevice)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // Any device with an XLR Pro sub-type removes the single XLR Pro parent item, not a
            // per-device item. At most one such parent is ever expected.
            if (obvotoDevice.XLRProSubType == XLRProSubType.None)
            {
                var obvotoDeviceNavItem = NavigationItems
                    .FirstOrDefault(navItem => navItem is NavigationItemObvotoDeviceViewModel navElgDev && navElgDev.ObvotoDevice == obvotoDevice);

                if (obvotoDeviceNavItem is not null)
                    RemoveNavigationItem(obvotoDeviceNavItem);
            }
            else
            {
                RemoveObvotoDeviceXLRProNavigationItem();
            }
        });
    }

    /// <summary>Removes the nav item for a bricked Obvoto device and triggers selection recovery if needed.</summary>
    public void RemoveBrickedObvotoDeviceNavigationItem(BrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        _logger.LogDebug("RemoveBrickedObvotoDeviceNavigationItem: queuing removal for bricked device type={WaveDeviceType}", brickedObvotoDevice.WaveDeviceType);
        _dispatcherQueue.TryEnqueue(() =>
        {
            var brickedNavItem = NavigationItems
                .FirstOrDefault(navItem => navItem is NavigationItemBrickedObvotoDeviceViewModel navBricked
                                           && navBricked.BrickedObvotoDevice == brickedObvotoDevice);

            if (brickedNavItem is null)
            {
                _logger.LogDebug("RemoveBrickedObvotoDeviceNavigationItem: bricked nav item not found — already removed");
                return;
            }

            // Clear selection on the bricked item before removing — avoids a native NavigationView fault
            // caused by removing a still-selected item from NavigationItems.
            if (_getSelectedNavigationItem() == brickedNavItem || brickedNavItem is NavigationItemClickableViewModel { IsSelected: true })
            {
                try
                {
                    _clearSelection();
                }
                catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                {
                    _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(RemoveBrickedObvotoDeviceNavigationItem));
                }
            }

            try
            {
                NavigationItems.Remove(brickedNavItem);
            }
            catch (Exception ex)
            {
                if (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                    _logger.LogDebug(ex, "Native NavigationView fault in {Operation}; triggering rebuild", nameof(RemoveBrickedObvotoDeviceNavigationItem));
                else
                    _logger.LogError(ex, "Unexpected exception in {Operation}; triggering rebuild", nameof(RemoveBrickedObvotoDeviceNavigationItem));
                // After a failed Remove the list state is unknown, so the rest of the method
                // (placeholder, reselection, refresh) is skipped and the rebuild takes over.
                _triggerNavigationRebuild(nameof(RemoveBrickedObvotoDeviceNavigationItem), null);
                return;
            }

            // This runs after the removal so the count of devices no longer includes the bricked
            // item. The placeholder then appears when nothing else is left, unless DFU mode is
            // active.
            IncludeNoObvotoDeviceConnectedItemIfRequired();

            // If the reconnected device nav item already exists, select it directly.
            var reconnectedNavItem = NavigationItems
                .OfType<NavigationItemObvotoDeviceViewModel>()
                .FirstOrDefault(navItem => navItem.ObvotoDevice.WaveDeviceType.GetRelatedDfuType() == brickedObvotoDevice.WaveDeviceType);

            if (reconnectedNavItem is not null)
            {
                _logger.LogDebug("RemoveBrickedObvotoDeviceNavigationItem: reconnected device nav item found (device='{Name}', IsOnboarded={IsOnboarded}) — selecting it", reconnectedNavItem.ObvotoDevice.Name, reconnectedNavItem.ObvotoDevice.IsOnboarded);
                _setSelectedNavigationItem(reconnectedNavItem);
            }
            else
            {
                // Reconnected device not in NavigationItems yet.
                // Select the first clickable item as a temporary placeholder so the NavigationView
                // doesn't stay on the removed bricked item.
                var firstClickable = NavigationItems.FirstOrDefault(navItem => navItem is NavigationItemClickableViewModel);
                _logger.LogDebug("RemoveBrickedObvotoDeviceNavigationItem: no reconnected device nav item yet — falling back to first clickable item ({FallbackType}); onboarding retry will handle selection", firstClickable?.GetType().Name ?? "null");
                // firstClickable may be null when no clickable item exists, and the setter then
                // receives null.
                _setSelectedNavigationItem(firstClickable);
            }

            RefreshNavigationItems();
        });
    }

    private void RemoveObvotoDeviceXLRProNavigationItem()
    {
        var xlrProNavItem = NavigationItems.OfType<NavigationItemObvotoDeviceXLRProViewModel>().FirstOrDefault();
        if (xlrProNavItem is null)
            return;

        RemoveNavigationItem(xlrProNavItem);
    }

    public void IncludeNoObvotoDeviceConnectedItemIfRequired()
    {
        // While devices and mixes are being removed in bulk, the placeholder is left exactly as it
        // is, neither added nor removed.
        if (_isPreparedForDeviceAndMixRemoval())
            return;

        // In DFU mode the placeholder is always removed, even when no device item is present.
        if (_isDfuModeActive())
        {
            RemoveNoObvotoDeviceConnectedItem();
            return;
        }

        var deviceCount = NavigationItems.OfType<NavigationItemObvotoDeviceViewModel>().Count();
        var brickedDeviceCount = NavigationItems.OfType<NavigationItemBrickedObvotoDeviceViewModel>().Count();
        var hasXLRPro = _containsXLRProNavigationItem();
        var hasAnyDevice = deviceCount > 0 || brickedDeviceCount > 0 || hasXLRPro;
        _logger.LogDebug("IncludeNoObvotoDeviceConnectedItemIfRequired: deviceCount={DeviceCount}, brickedDeviceCount={BrickedDeviceCount}, hasXLRPro={HasXLRPro}, hasAnyDevice={HasAnyDevice}, placeholderPresent={PlaceholderPresent}",
            deviceCount, brickedDeviceCount, hasXLRPro, hasAnyDevice, NavigationItems.Contains(_navigationItemNoObvotoDeviceConnected));

        if (!hasAnyDevice && !NavigationItems.Contains(_navigationItemNoObvotoDeviceConnected))
        {
            _logger.LogDebug("IncludeNoObvotoDeviceConnectedItemIfRequired: no device nav items — adding 'no device connected' item");
            // If the header is missing, IndexOf returns -1, so the insert index becomes 0 and the
            // placeholder goes at the top of the list.
            var insertIndex = NavigationItems.IndexOf(_navigationItemHeaderYourDevices) + 1;
            try
            {
                NavigationItems.Insert(insertIndex, _navigationItemNoObvotoDeviceConnected);
            }
            catch (Exception ex)
            {
                if (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                    _logger.LogDebug(ex, "Native NavigationView fault in {Operation}; triggering rebuild", "IncludeNoObvotoDeviceConnectedItemIfRequired");
                else
                    _logger.LogError(ex, "Unexpected exception in {Operation}; triggering rebuild", "IncludeNoObvotoDeviceConnectedItemIfRequired");
                _triggerNavigationRebuild("IncludeNoObvotoDeviceConnectedItemIfRequired", null);
            }
        }
        else if (hasAnyDevice)
        {
            RemoveNoObvotoDeviceConnectedItem();
        }
    }

    private void RemoveNoObvotoDeviceConnectedItem()
    {
        try
        {
            // Removing an item that is absent just returns false, so this method can be called
            // whether or not the placeholder is present.
            NavigationItems.Remove(_navigationItemNoObvotoDeviceConnected);
        }
        catch (Exception ex)
        {
            if (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                _logger.LogDebug(ex, "Native NavigationView fault in {Operation}; triggering rebuild", "IncludeNoObvotoDeviceConnectedItemIfRequired");
            else
                _logger.LogError(ex, "Unexpected exception in {Operation}; triggering rebuild", "IncludeNoObvotoDeviceConnectedItemIfRequired");
            _triggerNavigationRebuild("IncludeNoObvotoDeviceConnectedItemIfRequired", null);
        }
    }

    private void AddObvotoDeviceNavigationItemInternal(NavigationItemClickableViewModel obvotoDevice, Func<bool>? skipGuard = null)
    {
        _logger.LogDebug("AddObvotoDeviceNavigationItemInternal: enqueuing insertion of '{Type}' at Low priority", obvotoDevice.GetType().Name);
        // Use Low priority so a Normal-priority removal that is already queued runs first.
        _dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            if (skipGuard?.Invoke() == true)
            {
                _logger.LogDebug("AddObvotoDeviceNavigationItemInternal: skipGuard returned true — aborting insertion");
                return;
            }
            if (NavigationItems.Contains(obvotoDevice))
            {
                _logger.LogDebug("AddObvotoDeviceNavigationItemInternal: nav item already in NavigationItems — aborting insertion");
                return;
            }

            // The placeholder is not removed in place here. Instead the whole list is rebuilt with
            // this item, so no Remove call on the native control is involved.
            if (NavigationItems.Contains(_navigationItemNoObvotoDeviceConnected))
            {
                _logger.LogDebug("AddObvotoDeviceNavigationItemInternal: placeholder present — bypassing Remove via rebuild");
                _triggerNavigationRebuild(nameof(AddObvotoDeviceNavigationItemInternal), obvotoDevice);
                return;
            }

            try
            {
                // Place after the last device-type nav item (including XLR Pro parent and its realized sub-items)
                var lastDeviceType = NavigationItems.LastOrDefault(navItem =>
                    navItem is NavigationItemObvotoDeviceViewModel or NavigationItemObvotoDeviceXLRProViewModel);

                int insertIndex;
                if (lastDeviceType is not null)
                {
                    // Bricked items are not counted as device-type anchors, so a new device goes
                    // after the last normal or XLR Pro item. If neither exists, it goes right
                    // after the header.
                    insertIndex = NavigationItems.IndexOf(lastDeviceType) + 1;

                    // If lastDeviceType is an XLR Pro parent, skip past its realized sub-items
                    if (lastDeviceType is NavigationItemObvotoDeviceXLRProViewModel xlrParent)
                        insertIndex += FlatSiblingGroupPresenter.CountRealizedChildrenPresent<INavigationItemViewModel, NavigationItemXLRProSubDeviceViewModel>(NavigationItems, xlrParent.SubItems);
                }
                else
                {
                    insertIndex = NavigationItems.IndexOf(_navigationItemHeaderYourDevices) + 1;
                }

                NavigationItems.Insert(insertIndex, obvotoDevice);

                IncludeNoObvotoDeviceConnectedItemIfRequired();
                RefreshNavigationItems();
            }
            catch (Exception ex)
            {
                if (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                    _logger.LogDebug(ex, "Native NavigationView fault in {Operation}; triggering rebuild", nameof(AddObvotoDeviceNavigationItemInternal));
                else
                    _logger.LogError(ex, "Unexpected exception in {Operation}; triggering rebuild", nameof(AddObvotoDeviceNavigationItemInternal));
                _triggerNavigationRebuild(nameof(AddObvotoDeviceNavigationItemInternal), obvotoDevice);
            }
        });
    }

    private void RemoveNavigationItem(INavigationItemViewModel itemToRemove)
    {
        // wasSelected reflects only the VM's selection. It decides whether a replacement gets
        // picked later, while the IsSelected check only decides whether to clear first.
        var wasSelected = _getSelectedNavigationItem() == itemToRemove;
        if (wasSelected || itemToRemove is NavigationItemClickableViewModel { IsSelected: true })
        {
            try
            {
                _clearSelection();
            }
            catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
            {
                _logger.LogDebug(ex, "Suppressed native NavigationView fault in {Operation}", nameof(RemoveNavigationItem));
            }
        }

        try
        {
            NavigationItems.Remove(itemToRemove);
        }
        catch (Exception ex)
        {
            if (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                _logger.LogDebug(ex, "Native NavigationView fault in {Operation}; triggering rebuild", nameof(RemoveNavigationItem));
            else
                _logger.LogError(ex, "Unexpected exception in {Operation}; triggering rebuild", nameof(RemoveNavigationItem));
            _triggerNavigationRebuild(nameof(RemoveNavigationItem), null);
            return;
        }

        // Clean up XLR Pro sub-item entries if removing the parent.
        // Sub-items are removed from NavigationItems BEFORE DisposeXLRProNavigationItem runs.
        if (itemToRemove is NavigationItemObvotoDeviceXLRProViewModel xlrProNavItem)
        {
            // Per-item removal so a native NavigationView fault on one sub-item
            // doesn't stop the removal of the others.
            foreach (var subItem in xlrProNavItem.SubItems.ToList())
            {
                try
                {
                    NavigationItems.Remove(subItem);
                }
                catch (Exception ex) when (NativeNavigationViewGuard.IsNativeNavigationViewFault(ex))
                {
                    _logger.LogDebug(ex, "Suppressed native NavigationView fault removing XLR Pro sub-item in {Operation}", nameof(RemoveNavigationItem));
                }
            }
            // Disposal happens only after the sub-items have left the list, so the list never
            // shows disposed view models.
            DisposeXLRProNavigationItem(xlrProNavItem);
        }

        IncludeNoObvotoDeviceConnectedItemIfRequired();

        // If the removed item was selected, pick an appropriate replacement.
        if (wasSelected)
        {
            var firstClickableItem = NavigationItems
                .FirstOrDefault(navItem => navItem is NavigationItemClickableViewModel);
            // The replacement is the first clickable item after all removals and the placeholder
            // update. It may be the placeholder, or null if nothing is clickable.
            _setSelectedNavigationItem(firstClickableItem);
        }

        RefreshNavigationItems();
    }

    /// <summary>
    /// Disposes all sub-item VMs, removes event handlers, and disposes the model (ObvotoDeviceXLRPro).
    /// </summary>
    public void DisposeXLRProNavigationItem(NavigationItemObvotoDeviceXLRProViewModel xlrProNavItem)
    {
        foreach (var subItem in xlrProNavItem.SubItems)
        {
            subItem.SubDeviceSectionClicked -= OnXLRProSubDeviceSectionClicked;
            subItem.Dispose();
        }

        xlrProNavItem.ParentDeviceClicked -= OnXLRProParentDeviceClicked;
        xlrProNavItem.UnsubscribeFromSubItemEvents();
        // This disposes the underlying XLR Pro model too, so the parent nav item must not be
        // reused after this call.
        xlrProNavItem.ObvotoDeviceXLRPro.Dispose();
    }

    public void UnsubscribeOrphanedSubDeviceEvent(NavigationItemXLRProSubDeviceViewModel subItem)
    {
        // For sub-items that have left the list without going through DisposeXLRProNavigationItem,
        // detaching their click handler keeps them from selecting an item that is gone.
        subItem.SubDeviceSectionClicked -= OnXLRProSubDeviceSectionClicked;
    }

    private void RefreshNavigationItems()
    {
        if (_suppressRefreshNavigationItems)
            return;
        _refreshSelectionState();
    }

    private void OnXLRProSubDeviceSectionClicked(object? sender, EventArgs e)
    {
        if (sender is NavigationItemXLRProSubDeviceViewModel subItem)
            _setSelectedNavigationItem(subItem);
    }

    private void OnXLRProParentDeviceClicked(object? sender, EventArgs e)
    {
        if (sender is NavigationItemObvotoDeviceXLRProViewModel parent)
            _setSelectedNavigationItem(parent);
    }
}
