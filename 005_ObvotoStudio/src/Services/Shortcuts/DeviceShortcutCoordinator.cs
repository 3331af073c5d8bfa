/*
 * Keeps globally registered shortcut actions in step with the device control surfaces that the
 * providers expose. At start-up, and after provider, surface or supported-property change events,
 * it builds a snapshot of bindable targets. These are device actions marked bindable plus property
 * actions generated for WebSocket devices. It registers new ids with the action dispatcher,
 * unregisters vanished ones, and refreshes hotkeys when the id set changed. Event handlers do
 * their work through the dispatcher queue, and dispatched shortcuts are queued there too before
 * being counted and run with failures logged. A permanently removed device has its bindings and
 * stored target info discarded.
 */
using System.Text.Json.Nodes;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Shortcuts;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Services.Tracking;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.Shortcuts;

internal sealed class DeviceShortcutCoordinator : IDeviceShortcutCoordinator, IDisposable
{
    private readonly List<IDeviceControlSurfaceProvider> _providers;
    private readonly IActionDispatcher _actionDispatcher;
    private readonly IShortcutManager _shortcutManager;
    private readonly IShortcutService _shortcutService;
    private readonly IShortcutTargetInfoStore _targetInfoStore;
    private readonly PropertyShortcutActions _propertyShortcutActions;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly IControlActionCounter _controlActionCounter;
    private readonly ILogger<DeviceShortcutCoordinator> _log;
    /// <summary>
    /// Keyed by the formatted id built from device class, device id and action key; each sync
    /// compares this map with a fresh snapshot to decide what to register or unregister.
    /// </summary>
    private readonly Dictionary<string, RegisteredAction> _registrations = new();
    /// <summary>
    /// Surfaces whose events are subscribed, so each surface is hooked only once and unhooked once
    /// it disappears from every provider.
    /// </summary>
    private readonly HashSet<IDeviceControlSurface> _observedSurfaces = new();
    private bool _isInitialized;
    /// <summary>
    /// An int rather than a bool so Interlocked can swap it; 1 means a properties sync is already
    /// queued, which folds bursts of property events into one pass.
    /// </summary>
    private int _isPropertiesSyncQueued;
    private bool _isDisposed;

    public event EventHandler? TargetsChanged;

    public DeviceShortcutCoordinator(
        IEnumerable<IDeviceControlSurfaceProvider> providers,
        IActionDispatcher actionDispatcher,
        IShortcutManager shortcutManager,
        IShortcutService shortcutService,
        IShortcutTargetInfoStore targetInfoStore,
        PropertyShortcutActions propertyShortcutActions,
        IDispatcherQueueWrapper dispatcherQueue,
        IControlActionCounter controlActionCounter,
        ILogger<DeviceShortcutCoordinator> log)
    {
        _providers = providers.ToList();
        _actionDispatcher = actionDispatcher;
        _shortcutManager = shortcutManager;
        _shortcutService = shortcutService;
        _targetInfoStore = targetInfoStore;
        _propertyShortcutActions = propertyShortcutActions;
        _dispatcherQueue = dispatcherQueue;
        _controlActionCounter = controlActionCounter;
        _log = log;
    }

    public void Initialize()
    {
        // Repeat calls return early, so provider events are never subscribed twice.
        if (_isInitialized)
        {
            return;
        }

        foreach (var provider in _providers)
        {
            provider.SurfacesChanged += OnProviderSurfacesChanged;
            provider.SurfacePermanentlyRemoved += OnProviderSurfacePermanentlyRemoved;
        }

        // The sync returns true only when an id was added or removed, so hotkeys are not refreshed
        // for name-only changes.
        if (SyncRegistrations())
        {
            _shortcutService.RefreshHotkeys();
        }
        _isInitialized = true;
        _log.LogInformation(
            "Device shortcut coordinator initialized with {ProviderCount} providers and {ActionCount} actions",
            _providers.Count,
            _registrations.Count);
    }

    public IReadOnlyList<IDeviceControlSurface> GetBindableDevices()
    {
        var devices = new List<IDeviceControlSurface>();
        var surfaces = _providers.SelectMany((provider) => provider.GetSurfaces());
        // A surface counts as bindable only if it yields at least one target, so one with no
        // bindable actions and no generated property actions is left out.
        devices.AddRange(surfaces.Where((device) => GetBindableActions(device).Count > 0));
        return devices.AsReadOnly();
    }

    public IReadOnlyList<DeviceAction> GetBindableActions(IDeviceControlSurface device)
    {
        var actions = new List<DeviceAction>();
        actions.AddRange(GetBindableTargets(device).Select((target) => target.Action));
        return actions.AsReadOnly();
    }

    private IEnumerable<RegisteredAction> GetBindableTargets(IDeviceControlSurface device)
    {
        var deviceActions = device.GetActions()
            .Where((action) => action.IsShortcutBindable)
            .Select((action) => new RegisteredAction(device, action, IsGenerated: false));
        IEnumerable<RegisteredAction> propertyActions = device is IWebSocketDevice webSocketDevice
            ? _propertyShortcutActions.For(webSocketDevice).Select((action) => new RegisteredAction(device, action, IsGenerated: true))
            : [];
        // Targets are sorted by where their category sits in the device's category list. With
        // categories [a, b], an action in b sorts at 1, one in a at 0, and one with no or an
        // unknown category at 2, after all known ones. OrderBy is stable, so ties keep device
        // actions ahead of property actions.
        var categoryOrder = device.Categories.Select((category) => category.CategoryId).ToList();
        return deviceActions
            .Concat(propertyActions)
            .OrderBy((target) => target.Action.CategoryId is { } categoryId && categoryOrder.IndexOf(categoryId) is var index and >= 0
                ? index
                : categoryOrder.Count);
    }

    public bool TryDescribeAction(string actionId, out string deviceName, out string actionName)
    {
        deviceName = string.Empty;
        actionName = string.Empty;

        // A malformed id returns false and leaves both names empty.
        if (!ShortcutActionId.TryParse(actionId, out var deviceClass, out var deviceKey, out var actionKey))
        {
            return false;
        }

        // Only currently bindable devices are searched, so an id whose device is absent or has no
        // bindable targets yields false.
        var device = GetBindableDevices().FirstOrDefault(
            (candidate) => candidate.DeviceClass == deviceClass && candidate.DeviceId == deviceKey);
        var action = device is null
            ? null
            : GetBindableActions(device).FirstOrDefault((candidate) => candidate.ActionId == actionKey);

        if (device is null || action is null)
        {
            return false;
        }

        deviceName = device.Name;
        actionName = action.DisplayName;
        return true;
    }

    private void OnProviderSurfacesChanged(object? sender, EventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // A callback queued before Dispose can still run afterwards; this check stops it from
            // re-registering actions or raising events.
            if (_isDisposed)
            {
                return;
            }

            if (SyncRegistrations())
            {
                _shortcutService.RefreshHotkeys();
            }

            // Raised after every surfaces-changed pass, even when nothing differed, unlike the
            // properties path.
            TargetsChanged?.Invoke(this, EventArgs.Empty);
        });
    }

    private void OnProviderSurfacePermanentlyRemoved(object? sender, DeviceRemovedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            // Only bindings whose id parses to the removed device's class and id are matched. The
            // list is materialized because Unassign changes the bindings being enumerated.
            var actionIds = _shortcutManager.Bindings.Keys
                .Where((actionId) =>
                    ShortcutActionId.TryParse(actionId, out var deviceClass, out var deviceKey, out _)
                    && deviceClass == e.DeviceClass
                    && deviceKey == e.DeviceId)
                .ToList();

            // With no matching bindings, the hotkey refresh and the log entry are skipped.
            if (actionIds.Count == 0)
            {
                return;
            }

            foreach (var actionId in actionIds)
            {
                _shortcutManager.Unassign(actionId);
                _targetInfoStore.Forget(actionId);
            }

            _shortcutService.RefreshHotkeys();
            _log.LogInformation(
                "Discarded {Count} shortcut bindings for permanently removed device '{DeviceClass}:{DeviceId}'",
                actionIds.Count,
                e.DeviceClass,
                e.DeviceId);
        });
    }

    private bool SyncRegistrations()
    {
        return SyncRegistrations(out _);
    }

    /// <summary>
    /// The return value reports added or removed ids, while namesChanged separately reports
    /// display-name-only updates.
    /// </summary>
    private bool SyncRegistrations(out bool namesChanged)
    {
        namesChanged = false;
        // Surfaces are observed before the snapshot is built, so changes on a newly appeared
        // surface also trigger later syncs.
        ObserveSurfaces();

        var currentActions = new Dictionary<string, RegisteredAction>();
        foreach (var device in GetBindableDevices())
        {
            foreach (var target in GetBindableTargets(device))
            {
                // If two targets format to the same id, the later one overwrites the earlier one.
                currentActions[ShortcutActionId.Format(device.DeviceClass, device.DeviceId, target.Action.ActionId)] = target;
            }
        }

        // Target info is stored only for existing bindings whose target is in this snapshot;
        // entries for bindings to absent devices are not touched here.
        RememberTargetsOfPresentDevices(currentActions);

        var changed = false;
        // The keys are copied first because entries are removed inside the loop.
        foreach (var actionId in _registrations.Keys.Except(currentActions.Keys).ToList())
        {
            _actionDispatcher.Unregister(actionId);
            _registrations.Remove(actionId);
            changed = true;
        }

        foreach (var (actionId, registration) in currentActions)
        {
            if (_registrations.TryGetValue(actionId, out var existingRegistration))
            {
                // For the same id on the same device instance, the dispatcher registration is
                // kept. A changed display name replaces the stored record and sets namesChanged,
                // without counting as a change.
                if (ReferenceEquals(existingRegistration.Device, registration.Device))
                {
                    if (existingRegistration.Action.DisplayName != registration.Action.DisplayName)
                    {
                        _registrations[actionId] = registration;
                        namesChanged = true;
                    }
                    continue;
                }
            }
            else
            {
                // A new id counts as a change. An existing id now backed by a different device
                // instance is re-registered below without setting changed, because the set of ids
                // is the same.
                changed = true;
            }

            // The dispatcher callback captures this registration and queues InvokeAsync onto the
            // dispatcher queue.
            _actionDispatcher.Register(actionId, () =>
                _dispatcherQueue.EnqueueAsync(() => InvokeAsync(actionId, registration)));
            _registrations[actionId] = registration;
        }

        return changed;
    }

    private void ObserveSurfaces()
    {
        var surfaces = _providers.SelectMany((provider) => provider.GetSurfaces()).ToHashSet();

        foreach (var surface in _observedSurfaces.Except(surfaces).ToList())
        {
            Unobserve(surface);
            _observedSurfaces.Remove(surface);
        }

        // HashSet.Add returns false for surfaces already observed, so only new surfaces are
        // subscribed, and they are recorded as a side effect of the filter.
        foreach (var surface in surfaces.Where(_observedSurfaces.Add))
        {
            surface.ActionsChanged += OnProviderSurfacesChanged;
            surface.StatusChanged += OnProviderSurfacesChanged;
            if (surface is IWebSocketDevice webSocketDevice)
            {
                webSocketDevice.SupportedPropertiesChanged += OnSurfacePropertiesChanged;
            }
        }
    }

    private void Unobserve(IDeviceControlSurface surface)
    {
        surface.ActionsChanged -= OnProviderSurfacesChanged;
        surface.StatusChanged -= OnProviderSurfacesChanged;
        if (surface is IWebSocketDevice webSocketDevice)
        {
            webSocketDevice.SupportedPropertiesChanged -= OnSurfacePropertiesChanged;
        }
    }

    private void OnSurfacePropertiesChanged(object? sender, EventArgs e)
    {
        // Exchange stores 1 and returns the previous value; a previous 1 means a queued pass will
        // pick up this change as well.
        if (Interlocked.Exchange(ref _isPropertiesSyncQueued, 1) == 1)
        {
            return;
        }

        var queued = _dispatcherQueue.TryEnqueue(() =>
        {
            // The flag is cleared before syncing, so an event arriving during the sync queues
            // another pass instead of being lost.
            Interlocked.Exchange(ref _isPropertiesSyncQueued, 0);
            if (_isDisposed)
            {
                return;
            }

            var bindingsChanged = SyncRegistrations(out var namesChanged);
            if (bindingsChanged)
            {
                _shortcutService.RefreshHotkeys();
            }
            if (bindingsChanged || namesChanged)
            {
                TargetsChanged?.Invoke(this, EventArgs.Empty);
            }
        });
        // If the work could not be queued, the flag is reset so a later event can try again.
        if (!queued)
        {
            Interlocked.Exchange(ref _isPropertiesSyncQueued, 0);
        }
    }

    private void RememberTargetsOfPresentDevices(Dictionary<string, RegisteredAction> currentActions)
    {
        foreach (var actionId in _shortcutManager.Bindings.Keys)
        {
            if (currentActions.TryGetValue(actionId, out var target))
            {
                _targetInfoStore.Remember(actionId, ShortcutTargetInfo.From(target.Device, target.Action));
            }
        }
    }

    private async Task InvokeAsync(string actionId, RegisteredAction registration)
    {
        // The count is taken before invoking, so attempts that then fail are counted too.
        _controlActionCounter.Count(
            ControlSource.Shortcut,
            registration.Device.DeviceClass,
            ControlActionKind.Action,
            registration.Action.ActionId);

        try
        {
            // Generated property actions run their own delegate with a null argument, while device
            // actions go through the device with an empty JSON object.
            if (registration.IsGenerated)
            {
                await registration.Action.InvokeAsync(null);
                return;
            }

            await registration.Device.InvokeActionAsync(registration.Action.ActionId, new System.Text.Json.Nodes.JsonObject());
        }
        catch (DeviceInvalidStateException ex)
        {
            // An invalid device state is logged at information level, and any other exception at
            // error level; neither is rethrown to the dispatcher.
            _log.LogInformation("Shortcut '{ActionId}' is unavailable in the device's current state: {Reason}", actionId, ex.Message);
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Shortcut '{ActionId}' failed on device '{DeviceClass}:{DeviceId}'", actionId, registration.Device.DeviceClass, registration.Device.DeviceId);
        }
    }

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        // The flag is set first so any callbacks still in the queue return without doing work.
        _isDisposed = true;

        foreach (var provider in _providers)
        {
            provider.SurfacesChanged -= OnProviderSurfacesChanged;
            provider.SurfacePermanentlyRemoved -= OnProviderSurfacePermanentlyRemoved;
        }

        foreach (var surface in _observedSurfaces)
        {
            Unobserve(surface);
        }

        _observedSurfaces.Clear();

        // Every registered id is unregistered before the map is cleared, leaving no dispatcher
        // entries that point at this instance.
        foreach (var actionId in _registrations.Keys)
        {
            _actionDispatcher.Unregister(actionId);
        }

        _registrations.Clear();
    }

    /// <summary>
    /// IsGenerated is true for property actions built by PropertyShortcutActions and false for
    /// actions the device itself exposes, which selects the invocation path.
    /// </summary>
    private sealed record RegisteredAction(IDeviceControlSurface Device, DeviceAction Action, bool IsGenerated);
}
