using System.Collections.Specialized;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Observes the device list (<see cref="INavigationDeviceSource"/>) and the DFU device state, and
/// drives navigation-sidebar item add/remove/select through the navigation view-model
/// (<see cref="NavigationViewModel"/>).
/// </summary>
internal sealed class DeviceNavigationCoordinator : IDeviceNavigationCoordinator, IDisposable
{
    private readonly INavigationDeviceSource _deviceSource;
    private readonly NavigationViewModel _navigationViewModel;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IXlrProChannelOverflowState _xlrProChannelOverflowState;
    private readonly IDfuDeviceState _dfuDeviceState;
    private readonly IBrickedObvotoDeviceViewModelFactory _brickedObvotoDeviceViewModelFactory;
    private readonly ILogger<DeviceNavigationCoordinator> _logger;

    private BrickedObvotoDeviceViewModel? _currentBrickedObvotoDevice;

    private bool _suppressObvotoDeviceNavigationUpdates;
    private bool _isDisposed;

    /// <summary>Maximum number of nav-item lookup attempts before giving up (each retry at Low dispatcher priority).</summary>
    private const int MaxSelectDeviceDuringSessionAttempts = 4;

    public bool SuppressObvotoDeviceNavigationUpdates
    {
        get => _suppressObvotoDeviceNavigationUpdates;
        set => _suppressObvotoDeviceNavigationUpdates = value;
    }

    /// <summary>
    /// Initializes the navigation view-model, primes the navigation items from the
    /// already-loaded device list, and subscribes to the device list and DFU state.
    /// </summary>
    /// <param name="deviceSource">The device list.</param>
    /// <param name="navigationViewModel">The navigation view-model the coordinator drives.</param>
    /// <param name="dispatcher">The UI dispatcher facade used to marshal all dispatcher side-effects.</param>
    /// <param name="xlrProChannelOverflowState">XLR Pro overflow state, used to decide a start-up mixing-table target.</param>
    /// <param name="dfuDeviceState">The shared DFU device state; the coordinator reads the DFU device id and WaveDeviceType
    /// and listens to <see cref="IDfuDeviceState.DfuDeviceConnectionChanged"/>.</param>
    /// <param name="brickedObvotoDeviceViewModelFactory">Constructs the ViewModel for a device in DFU mode.</param>
    /// <param name="loggerFactory">Factory for creating the coordinator's logger.</param>
    public DeviceNavigationCoordinator(
        INavigationDeviceSource deviceSource,
        NavigationViewModel navigationViewModel,
        IDispatcherQueueWrapper dispatcher,
        IXlrProChannelOverflowState xlrProChannelOverflowState,
        IDfuDeviceState dfuDeviceState,
        IBrickedObvotoDeviceViewModelFactory brickedObvotoDeviceViewModelFactory,
        ILoggerFactory loggerFactory)
    {
        _deviceSource = deviceSource;
        _navigationViewModel = navigationViewModel;
        _dispatcher = dispatcher;
        _xlrProChannelOverflowState = xlrProChannelOverflowState;
        _dfuDeviceState = dfuDeviceState;
        _brickedObvotoDeviceViewModelFactory = brickedObvotoDeviceViewModelFactory;
        _logger = loggerFactory.CreateLogger<DeviceNavigationCoordinator>();

        _navigationViewModel.Initialize();

        InitializeObvotoDeviceNavigationItems();

        _deviceSource.DevicesChanged += OnObvotoDevicesCollectionChanged;
        _dfuDeviceState.DfuDeviceConnectionChanged += OnDfuDeviceConnectionChanged;
    }

    private void InitializeObvotoDeviceNavigationItems()
    {
        _logger.LogDebug("InitializeObvotoDeviceNavigationItems: {Count} Obvoto device(s) in list", _deviceSource.Devices.Count);
        foreach (INavigationDevice navigationDevice in _deviceSource.Devices)
        {
            if (navigationDevice is not ObvotoDeviceViewModel obvotoDevice)
            {
                continue;
            }

            _logger.LogDebug(
                "InitializeObvotoDeviceNavigationItems: processing device '{Name}' (IsXLRPro={IsXLRPro}, XLRProSubType={SubType}, IsOnboarded={IsOnboarded})",
                obvotoDevice.Name, obvotoDevice.IsXLRPro, obvotoDevice.XLRProSubType, obvotoDevice.IsOnboarded);
            AddObvotoDeviceNavigationItemIfMissing(obvotoDevice);
        }

        // Done after the regular devices are added so the bricked entry appears alongside them;
        // the initial target then prefers it over the mixing-table fallback.
        if (_dfuDeviceState.IsDfuDeviceConnected())
        {
            EnterDfuModeForCurrentDfuDevice();
        }

        // Low priority lets the items added above be realized before the initial target is
        // resolved.
        _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, SelectInitialNavigationItem);
    }

    private void OnObvotoDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // While suppressed, changes are dropped, not queued; a caller that sets the flag must
        // rebuild afterwards, for example through ReloadNavigationFromDeviceList, or the sidebar
        // drifts from the list.
        if (_suppressObvotoDeviceNavigationUpdates)
        {
            return;
        }

        _logger.LogDebug("OnObvotoDevicesCollectionChanged: Action={Action}", e.Action);

        if ((e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace) && e.NewItems != null)
        {
            foreach (object? item in e.NewItems)
            {
                if (item is ObvotoDeviceViewModel newDevice)
                {
                    _logger.LogDebug(
                        "OnObvotoDevicesCollectionChanged: new device '{Name}' (IsXLRPro={IsXLRPro}, XLRProSubType={SubType}, IsOnboarded={IsOnboarded})",
                        newDevice.Name,
                        newDevice.IsXLRPro,
                        newDevice.XLRProSubType,
                        newDevice.IsOnboarded);
                    AddObvotoDeviceNavigationItemIfMissing(newDevice);

                    if (RequiresOnboardingWizardDuringSession(newDevice))
                    {
                        _logger.LogDebug(
                            "OnObvotoDevicesCollectionChanged: device '{Name}' requires onboarding wizard during session — scheduling selection with retry",
                            newDevice.Name);

                        // The captured local pins the device instance for the deferred lambdas so
                        // the retry checks membership and onboarding state for that exact
                        // view-model.
                        ObvotoDeviceViewModel capturedVm = newDevice;
                        // The outer Normal-priority hop runs after the current collection change
                        // and any work queued with it; the inner Low hop then waits behind pending
                        // layout so the new nav item is more likely to exist before the first
                        // lookup.
                        _dispatcher.TryEnqueue(
                            DispatcherQueuePriority.Normal,
                            () => _dispatcher.TryEnqueue(
                                DispatcherQueuePriority.Low,
                                () => SelectObvotoDeviceForOnboardingWithRetry(capturedVm)));
                    }
                    else if (RequiresMixingTableNavigationDuringSession(newDevice)
                             && newDevice.AudioInputModel is not IPresentationFakeDeviceInput)
                    {
                        _logger.LogDebug("OnObvotoDevicesCollectionChanged: device '{Name}' is XLR Pro — selecting mixing table", newDevice.Name);
                        // Same two-step enqueue as the onboarding case, so the mixing table is
                        // selected only after the device's nav item has been added or maintained.
                        _dispatcher.TryEnqueue(DispatcherQueuePriority.Normal, () => _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, _navigationViewModel.SelectMixingTableItem));
                    }
                }
            }
        }

        // Replace is handled in both branches: new items were added above, and old items are
        // removed here, so a replaced device never leaves a stale entry.
        if (e.Action is NotifyCollectionChangedAction.Remove or NotifyCollectionChangedAction.Replace && e.OldItems != null)
        {
            foreach (object? item in e.OldItems)
            {
                if (item is ObvotoDeviceViewModel oldDevice)
                {
                    _navigationViewModel.RemoveObvotoDeviceNavigationItem(oldDevice);
                }
            }
        }

        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            // Reset carries no item lists, so the device entries and mixes are cleared and rebuilt
            // from the current list; the Contains check in the add path then sees an empty set and
            // re-adds every device.
            _navigationViewModel.RemoveObvotoDevicesAndMixes();
            foreach (INavigationDevice navDevice in _deviceSource.Devices)
            {
                if (navDevice is ObvotoDeviceViewModel r)
                {
                    AddObvotoDeviceNavigationItemIfMissing(r);
                }
            }

            // Selection is deferred to Low priority so the rebuilt items are in place before the
            // initial target is resolved.
            _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, SelectInitialNavigationItem);
        }
    }

    private void AddObvotoDeviceNavigationItemIfMissing(ObvotoDeviceViewModel obvotoDevice)
    {
        _logger.LogDebug(
            "AddObvotoDeviceNavigationItemIfMissing: checking device '{Name}' (hash={Hash}, XLRProSubType={SubType})",
            obvotoDevice.Name,
            obvotoDevice.GetHashCode(),
            obvotoDevice.XLRProSubType);

        if (_navigationViewModel.Contains(obvotoDevice))
        {
            _logger.LogDebug(
                "AddObvotoDeviceNavigationItemIfMissing: Contains returned true for '{Name}' — skipping",
                obvotoDevice.Name);
            return;
        }

        _logger.LogDebug(
            "AddObvotoDeviceNavigationItemIfMissing: Contains returned false for '{Name}' — will add",
            obvotoDevice.Name);

        if (obvotoDevice.XLRProSubType == XLRProSubType.None)
        {
            NavigationItemObvotoDeviceViewModel navigationItem = new NavigationItemObvotoDeviceViewModel(obvotoDevice);
            _logger.LogDebug(
                "AddObvotoDeviceNavigationItemIfMissing: created new NavigationItemObvotoDeviceViewModel hash={Hash} for '{Name}'",
                navigationItem.GetHashCode(),
                obvotoDevice.Name);
            // The predicate is evaluated later by the navigation view-model and reports true once
            // this device has left the device list.
            _navigationViewModel.AddObvotoDeviceNavigationItem(navigationItem, () => !_deviceSource.Devices.Contains(obvotoDevice));
        }
        else
        {
            // XLR Pro devices of any subtype share one maintained navigation item instead of
            // getting one item per device.
            _navigationViewModel.MaintainObvotoDeviceXLRProNavigationItem();
        }
    }

    private void OnDfuDeviceConnectionChanged(object? sender, bool isDfuConnected)
    {
        // The DFU event can arrive off the UI thread, so all navigation changes are marshalled
        // through the dispatcher.
        _dispatcher.TryEnqueue(DispatcherQueuePriority.Normal, () =>
        {
            if (isDfuConnected)
            {
                EnterDfuModeForCurrentDfuDevice();
            }
            else
            {
                _navigationViewModel.SetDfuMode(false);
                RemoveCurrentBrickedObvotoDeviceNavigationItem();
            }
        });
    }

    /// <summary>
    /// Creates the ViewModel for the device in DFU mode, adds its navigation item and enters DFU mode.
    /// </summary>
    private void EnterDfuModeForCurrentDfuDevice()
    {
        string? deviceId = _dfuDeviceState.GetDfuDeviceId();
        WaveDeviceType waveDeviceType = _dfuDeviceState.GetWaveDeviceTypeForDfuDevice();

        // A DFU device with no id or with type None cannot back a recovery entry, so DFU mode is
        // left off and the sidebar keeps its normal content.
        if (deviceId is null || waveDeviceType == WaveDeviceType.NoWaveDevice)
        {
            _logger.LogWarning(
                "EnterDfuModeForCurrentDfuDevice: DFU device reported as connected, but it cannot be " +
                "identified (deviceId='{DeviceId}', waveDeviceType={WaveDeviceType}) — staying out of DFU mode so the navigation sidebar keeps its normal content",
                deviceId ?? "null",
                waveDeviceType);
            return;
        }

        // DFU mode is switched on before the bricked item is added, so the item is added with DFU
        // mode already active.
        _navigationViewModel.SetDfuMode(true);

        BrickedObvotoDeviceViewModel brickedObvotoDevice = _brickedObvotoDeviceViewModelFactory.Create(deviceId, waveDeviceType);
        // The handler is attached per created view-model and not detached here, so each bricked
        // instance keeps the coordinator reachable while it lives.
        brickedObvotoDevice.FirmwareUpdateFinished += (_, _) => OnBrickedDeviceFirmwareUpdateFinished();
        _currentBrickedObvotoDevice = brickedObvotoDevice;
        AddBrickedObvotoDeviceNavigationItemIfMissing(brickedObvotoDevice);
    }

    private void OnBrickedDeviceFirmwareUpdateFinished()
    {
        // Finishing a firmware update does not by itself end DFU; the entry stays while the DFU
        // state still reports the device connected.
        if (_dfuDeviceState.IsDfuDeviceConnected())
        {
            _logger.LogDebug("OnBrickedDeviceFirmwareUpdateFinished: device is still in DFU — keeping the bricked device nav item");
            return;
        }

        _navigationViewModel.SetDfuMode(false);
        RemoveCurrentBrickedObvotoDeviceNavigationItem();
    }

    /// <summary>
    /// Removes the navigation item of the device in DFU mode, if there is one.
    /// </summary>
    private void RemoveCurrentBrickedObvotoDeviceNavigationItem()
    {
        if (_currentBrickedObvotoDevice is null)
        {
            return;
        }

        _logger.LogDebug("RemoveCurrentBrickedObvotoDeviceNavigationItem: DFU state ended — removing the bricked device nav item");

        // The field is cleared before removal so a re-entrant call from the removal finds null and
        // returns early instead of removing twice.
        BrickedObvotoDeviceViewModel vmToRemove = _currentBrickedObvotoDevice;
        _currentBrickedObvotoDevice = null;
        _navigationViewModel.RemoveBrickedObvotoDeviceNavigationItem(vmToRemove);
    }

    private void AddBrickedObvotoDeviceNavigationItemIfMissing(BrickedObvotoDeviceViewModel brickedObvotoDevice)
    {
        if (_navigationViewModel.Contains(brickedObvotoDevice))
        {
            return;
        }

        NavigationItemBrickedObvotoDeviceViewModel navigationItem = new NavigationItemBrickedObvotoDeviceViewModel(brickedObvotoDevice);
        _navigationViewModel.AddBrickedObvotoDeviceNavigationItem(navigationItem);
    }

    /// <summary>
    /// Requests the initial navigation item, resolved by <see cref="ResolveInitialNavigationTarget"/>,
    /// through <see cref="INavigationViewModel.RequestDesiredSelection"/>.
    /// </summary>
    private void SelectInitialNavigationItem()
    {
        _navigationViewModel.RequestDesiredSelection(ResolveInitialNavigationTarget);
    }

    /// <summary>
    /// Whether an XLR Pro device is connected while there are too many non-XLR-Pro channels,
    /// so the mixing table should be targeted at start-up.
    /// </summary>
    internal bool ShouldTargetMixingTableAtStart()
    {
        return _deviceSource.Devices.Any(d => d.IsXLRPro) && _xlrProChannelOverflowState.HasTooManyNonXlrProChannels;
    }

    /// <summary>
    /// Finds a connected device that needs the onboarding wizard at start-up, preferring an
    /// XLR Pro device when more than one qualifies. Returns null when none does.
    /// </summary>
    internal INavigationDevice? FindDeviceRequiringOnboardingAtStart()
    {
        // Two passes give XLR Pro priority: with an unonboarded XLR Pro and an unonboarded other
        // device, the XLR Pro is chosen regardless of list order.
        INavigationDevice? onboardingDevice = _deviceSource.Devices.FirstOrDefault(d => RequiresOnboardingWizardAtStart(d) && d.IsXLRPro);
        onboardingDevice ??= _deviceSource.Devices.FirstOrDefault(RequiresOnboardingWizardAtStart);
        return onboardingDevice;
    }

    /// <summary>
    /// Resolves the navigation item to target at start-up: the mixing table when the XLR Pro channel
    /// overflow applies, otherwise the nav item of a device requiring onboarding, otherwise the bricked
    /// device item while in DFU mode, otherwise the mixing table. Returns null whenever the target is
    /// not yet ready so <see cref="INavigationViewModel.RequestDesiredSelection"/> can re-resolve it later.
    /// </summary>
    /// <returns>The nav item to target, or null when no usable target is available yet.</returns>
    internal INavigationItemViewModel? ResolveInitialNavigationTarget()
    {
        // Checked first, so channel overflow wins even over a device still needing onboarding.
        if (ShouldTargetMixingTableAtStart())
        {
            _logger.LogDebug("ResolveInitialNavigationTarget: XLR Pro device connected with too many channels — targeting mixing table");
            return _navigationViewModel.MixingTableNavigationItem;
        }

        INavigationDevice? deviceRequiringOnboarding = FindDeviceRequiringOnboardingAtStart();

        if (deviceRequiringOnboarding is null)
        {
            // DFU mode takes priority over the mixing-table fallback.
            if (_currentBrickedObvotoDevice is not null)
            {
                INavigationItemViewModel? brickedTarget = _navigationViewModel.ResolveBrickedObvotoDeviceNavigationItem();
                _logger.LogDebug("ResolveInitialNavigationTarget: DFU mode active — targeting the bricked device navigation item (ready={Ready})", brickedTarget is not null);
                // May be null while the bricked item is not yet realized; null tells the caller to
                // resolve again later.
                return brickedTarget;
            }

            _logger.LogDebug("ResolveInitialNavigationTarget: no device requires onboarding — targeting mixing table");
            return _navigationViewModel.MixingTableNavigationItem;
        }

        if (deviceRequiringOnboarding is not ObvotoDeviceViewModel obvotoDevice)
        {
            _logger.LogDebug(
                "ResolveInitialNavigationTarget: device '{Name}' requires onboarding but is not a resolvable ObvotoDeviceViewModel — will retry",
                deviceRequiringOnboarding.Name);
            // A device that is not an ObvotoDeviceViewModel has no nav item to resolve, so null
            // defers instead of falling back to the mixing table.
            return null;
        }

        INavigationItemViewModel? navigationItem = _navigationViewModel.ResolveObvotoDeviceNavigationItem(obvotoDevice);
        if (navigationItem is null)
        {
            _logger.LogDebug(
                "ResolveInitialNavigationTarget: device '{Name}' (IsXLRPro={IsXLRPro}, XLRProSubType={SubType}) requires onboarding but its nav item is not ready yet — will retry",
                obvotoDevice.Name,
                obvotoDevice.IsXLRPro,
                obvotoDevice.XLRProSubType);
            return null;
        }

        _logger.LogDebug(
            "ResolveInitialNavigationTarget: device '{Name}' (IsXLRPro={IsXLRPro}, XLRProSubType={SubType}) requires onboarding — targeting its navigation item",
            obvotoDevice.Name,
            obvotoDevice.IsXLRPro,
            obvotoDevice.XLRProSubType);
        return navigationItem;
    }

    /// <summary>
    /// Whether a connected device needs the onboarding wizard at start-up, i.e. is not onboarded.
    /// </summary>
    /// <param name="device">The connected device to evaluate.</param>
    /// <returns>True when the onboarding wizard should be required for the device.</returns>
    internal static bool RequiresOnboardingWizardAtStart(INavigationDevice device)
    {
        return !device.IsOnboarded;
    }

    /// <summary>
    /// Running-session variant of <see cref="RequiresOnboardingWizardAtStart"/> used when a
    /// device is plugged in while the app is running: only a device that is not onboarded and
    /// not an XLR Pro qualifies.
    /// </summary>
    internal static bool RequiresOnboardingWizardDuringSession(INavigationDevice device)
    {
        // Unlike the start-up rule, an XLR Pro plugged in mid-session is routed to the mixing
        // table instead of the wizard.
        return !device.IsOnboarded && !device.IsXLRPro;
    }

    /// <summary>
    /// Whether a newly arrived device should automatically navigate to the mixing table in a
    /// running session, which is the case for an XLR Pro.
    /// </summary>
    internal static bool RequiresMixingTableNavigationDuringSession(INavigationDevice device)
    {
        return device.IsXLRPro;
    }

    /// <summary>
    /// Selects the nav item for the given device (onboarding flow), retrying at Low priority up to
    /// <see cref="MaxSelectDeviceDuringSessionAttempts"/> attempts in total; if the nav item is
    /// still not found, nothing is selected.
    /// </summary>
    private void SelectObvotoDeviceForOnboardingWithRetry(ObvotoDeviceViewModel device, int retryCount = 0)
    {
        // The deferred call may run after the device was unplugged or onboarded, so both
        // conditions are rechecked each attempt.
        if (!_deviceSource.Devices.Contains(device))
        {
            _logger.LogDebug("SelectObvotoDeviceForOnboardingWithRetry: device '{Name}' is no longer in the device list — aborting", device.Name);
            return;
        }

        if (device.IsOnboarded)
        {
            _logger.LogDebug("SelectObvotoDeviceForOnboardingWithRetry: device '{Name}' no longer requires onboarding (IsOnboarded={IsOnboarded}) — aborting", device.Name, device.IsOnboarded);
            return;
        }

        if (!_navigationViewModel.ContainsNavItemFor(device))
        {
            // retryCount starts at 0, so with a maximum of 4 the attempts are counts 0 to 3: three
            // re-enqueues, then the fourth failure logs and gives up.
            if (retryCount < MaxSelectDeviceDuringSessionAttempts - 1)
            {
                _logger.LogDebug("SelectObvotoDeviceForOnboardingWithRetry: nav item for '{Name}' not yet available — retrying at Low priority (attempt {Attempt}/{Max})", device.Name, retryCount + 1, MaxSelectDeviceDuringSessionAttempts);
                // Copied to a local so the lambda captures the next count rather than the
                // parameter.
                int nextRetry = retryCount + 1;
                _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, () => SelectObvotoDeviceForOnboardingWithRetry(device, nextRetry));
            }
            else
            {
                _logger.LogWarning("SelectObvotoDeviceForOnboardingWithRetry: nav item for '{Name}' still not available after {Max} attempts — giving up; onboarding wizard will not be shown automatically", device.Name, MaxSelectDeviceDuringSessionAttempts);
            }

            return;
        }

        _logger.LogDebug("SelectObvotoDeviceForOnboardingWithRetry: selecting nav item for '{Name}' (attempt {Attempt}/{Max})", device.Name, retryCount + 1, MaxSelectDeviceDuringSessionAttempts);
        _navigationViewModel.SelectObvotoDeviceNavigationItem(device);
    }

    /// <summary>
    /// Rebuilds the device navigation items from the current device list and requests the
    /// initial navigation item again.
    /// </summary>
    public void ReloadNavigationFromDeviceList()
    {
        _logger.LogDebug("ReloadNavigationFromDeviceList: {Count} device(s) in list", _deviceSource.Devices.Count);
        // Clearing first makes the rebuild ignore items left over from updates missed while
        // suppression was on.
        _navigationViewModel.RemoveObvotoDevicesAndMixes();

        foreach (INavigationDevice navDevice in _deviceSource.Devices)
        {
            if (navDevice is ObvotoDeviceViewModel obvotoDevice)
            {
                AddObvotoDeviceNavigationItemIfMissing(obvotoDevice);
            }
        }

        _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, SelectInitialNavigationItem);
    }

    public void SelectMarketplaceItem()
    {
        // These public selections are enqueued at default priority so callers from any thread
        // reach the view-model on the UI thread.
        _dispatcher.TryEnqueue(_navigationViewModel.SelectMarketplaceItem);
    }

    public void SelectMixingTableItem()
    {
        _dispatcher.TryEnqueue(_navigationViewModel.SelectMixingTableItem);
    }

    public void SelectSoundboardItem()
    {
        _dispatcher.TryEnqueue(_navigationViewModel.SelectSoundboardItem);
    }

    /// <inheritdoc />
    public Task WaitUntilNavigationSettledAsync(TimeSpan timeout)
    {
        return _navigationViewModel.WaitUntilNavigationSettledAsync(timeout);
    }

    public void Dispose()
    {
        // Guard makes Dispose idempotent; handlers are detached only once.
        if (_isDisposed) return;
        _isDisposed = true;

        _deviceSource.DevicesChanged -= OnObvotoDevicesCollectionChanged;
        _dfuDeviceState.DfuDeviceConnectionChanged -= OnDfuDeviceConnectionChanged;
    }
}
