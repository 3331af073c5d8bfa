/*
 * Runs the prompter module: it keeps one view model and one navigation entry per physical or
 * virtual prompter, reacts to device-registry and display-area events, and saves prompter records
 * to settings. A physical prompter moves through a fixed sequence. When its device appears, it is
 * marked pending and creating, and a placeholder view model is built on the dispatcher queue. A
 * display that matches it is then attached: right away, deferred until creation finishes, or found
 * later by a bounded retry loop. A display that returns to a disconnected prompter goes through
 * the reconnect coordinator instead. Saved virtual prompters are read at startup, kept as pending
 * records until reloaded, and merged back in on every save. Dispose sets a flag that queued
 * callbacks check before doing any work.
 */
using CommunityToolkit.WinUI.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.Services.DeviceSupport;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Prompter.Services.Devices;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Editor;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Enumeration;
using Microsoft.UI.Dispatching;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;



namespace Obvoto.Prompter;

/// <summary>
/// Acts as the module entry point, the virtual-prompter creator and the owner of every prompter
/// view model it adds; Dispose releases those view models.
/// </summary>
internal sealed class Prompter : IDisposable, IPrompter, IVirtualPrompterCreator
{
    /// <summary>
    /// Bounds the pending-display retry loop: 12 attempts with a 250 ms pause between them gives at
    /// most 11 pauses, about 2.75 s of waiting plus enumeration time, before a pending device is
    /// left for a later display event.
    /// </summary>
    private const int PendingDisplayAttachMaxAttempts = 12;
    private static readonly TimeSpan PendingDisplayAttachRetryDelay = TimeSpan.FromMilliseconds(250);
    private readonly INavigationInterface _navigationInterface;
    /// <summary>
    /// Maps each view model Id to its navigation entry guid; selection, renaming, title updates and
    /// entry removal all go through this map, so a view model without an entry here cannot be
    /// selected from code.
    /// </summary>
    private readonly Dictionary<PrompterDisplayId, Guid> _navigatonEntryMap = new();
    /// <summary>
    /// Holds physical (ObvotoPrompterViewModel) and virtual (VirtualPrompterViewModel) entries
    /// together; lookups filter by type with OfType.
    /// </summary>
    private readonly List<BasePrompterViewModel> _prompterViewModel = [];
    /// <summary>
    /// Saved virtual records, keyed by Id, that have not yet been reloaded into a view model. An
    /// entry is dropped when its view model is added, and the remaining entries are merged into
    /// every save so that unloaded records are not lost.
    /// </summary>
    private readonly Dictionary<string, PrompterRecord> _pendingSavedVirtualPrompters = new();
    /// <summary>
    /// Guards _pendingDevices; every read and write of that set goes through this lock because it
    /// is touched from registry events, display events and queued callbacks.
    /// </summary>
    private readonly Lock _pendingDevicesLock = new();
    /// <summary>
    /// Devices that have been announced but whose display has not yet been claimed; removing an id
    /// from this set is how an attach path claims a device.
    /// </summary>
    private readonly HashSet<PrompterDeviceId> _pendingDevices = [];
    /// <summary>
    /// Tracks which devices are still being created and holds at most one remembered display
    /// attachment per device to apply when creation completes.
    /// </summary>
    private readonly PrompterDeferredAttachmentStore _deferredAttachments = new();
    private readonly SemaphoreSlim _runtimeInitializationLock = new(1, 1);
    private readonly IPrompterViewModelFactory _prompterViewModelFactory;
    private readonly IPrompterDeviceSupportService _prompterDeviceSupportService;
    private readonly IDeviceRegistry _deviceRegistry;
    private readonly IPrompterDisplayAttachmentPublisher _displayAttachmentPublisher;
    private readonly IPrompterDisplayReconnectCoordinator _displayReconnectCoordinator;
    private readonly IDisplayAreaService _displayAreaService;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ILocalizationManager _localizationManager;
    private readonly ILogger<IPrompter> _logger;
    private readonly ISettingsService _settings;
    private readonly IPrompterScriptLibraryService _scriptLibraryService;
    private readonly IPrompterDisplayFactory _prompterDisplayFactory;
    private readonly IChatService _chatService;
    private readonly IPrompterEditorLauncher _prompterEditorLauncher;
    private readonly IEditorFactory _editorFactory;
    private readonly PrompterDeviceRegistry _prompterDeviceRegistry;
    private readonly IVirtualPrompterReconnectService _virtualPrompterReconnectService;
    private readonly PrompterUsageTracker _usageTracker;
    private readonly ITaskWrapper _task;
    private readonly IServiceProvider _serviceProvider;
    private EditorViewModel? _editorViewModel;
    /// <summary>
    /// Navigation entry of the script editor, used as the fallback selection when the last selected
    /// prompter entry is removed.
    /// </summary>
    private Guid _scriptEditorNavGuid;
    /// <summary>
    /// Volatile because queued UI callbacks and the reconnect predicate read it from other threads
    /// after Dispose sets it.
    /// </summary>
    private volatile bool _isDisposed;

    public Prompter(
        INavigationInterface navigationInterface,
        IPrompterViewModelFactory prompterViewModelFactory,
        IPrompterDeviceSupportService prompterDeviceSupportService,
        IDeviceRegistry deviceRegistry,
        IPrompterDisplayAttachmentPublisher displayAttachmentPublisher,
        IPrompterDisplayReconnectCoordinator displayReconnectCoordinator,
        IDisplayAreaService displayAreaService,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ILocalizationManager localizationManager,
        ILogger<IPrompter> logger,
        ISettingsService settings,
        IPrompterScriptLibraryService scriptLibraryService,
        IPrompterDisplayFactory prompterDisplayFactory,
        IChatService chatService,
        IPrompterEditorLauncher prompterEditorLauncher,
        IEditorFactory editorFactory,
        PrompterDeviceRegistry prompterDeviceRegistry,
        IVirtualPrompterReconnectService virtualPrompterReconnectService,
        PrompterUsageTracker usageTracker,
        ITaskWrapper task,
        IServiceProvider serviceProvider)
    {
        _navigationInterface = navigationInterface;
        _prompterViewModelFactory = prompterViewModelFactory;
        _prompterDeviceSupportService = prompterDeviceSupportService;
        _deviceRegistry = deviceRegistry;
        _displayAttachmentPublisher = displayAttachmentPublisher;
        _displayReconnectCoordinator = displayReconnectCoordinator;
        _displayAreaService = displayAreaService;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _localizationManager = localizationManager;
        _logger = logger;
        _settings = settings;
        _scriptLibraryService = scriptLibraryService;
        _prompterDisplayFactory = prompterDisplayFactory;
        _chatService = chatService;
        _prompterEditorLauncher = prompterEditorLauncher;
        _editorFactory = editorFactory;
        _prompterDeviceRegistry = prompterDeviceRegistry;
        _virtualPrompterReconnectService = virtualPrompterReconnectService;
        _usageTracker = usageTracker;
        _task = task;
        _serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Never rethrows: any failure is logged, and the launch wait is still released, so awaiting
    /// this always completes normally.
    /// </summary>
    public async Task InitializeAsync()
    {
        try
        {
            await InitializeAsyncInternal();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to initialize Prompter module");
            // Unblock the launch wait even when initialization fails partway.
            _ = _dispatcherQueueWrapper.TryEnqueue(() => _prompterDeviceRegistry.MarkLaunchPromptersListed());
        }
    }

    /// <summary>
    /// Order matters here. The editor exists before any prompter is added, so
    /// NotifyAvailablePrompters has a target. Device handlers are attached before existing devices
    /// are listed, so no device is missed. A device reported both ways is caught by the
    /// existing-view-model check during creation.
    /// </summary>
    private async Task InitializeAsyncInternal()
    {
        // Begin loading the audio-analysis runtime in the background right away,
        // before any device attaches.
        WarmUpOrtEnvironmentInBackground();

        await InitializeEditor();

        _deviceRegistry.DeviceAdded += OnDeviceRegistryDeviceAdded;
        _deviceRegistry.DeviceRemoved += OnDeviceRegistryDeviceRemoved;
        // Prompters already connected when the app launches: create their entries now, and
        // capture the pending tasks so the launch wait can hold until every entry exists.
        // MarkLaunchPromptersListed runs on the UI queue after those tasks settle.
        var launchPrompters = new List<Task>();
        foreach (var descriptor in _deviceRegistry.GetDevices(DeviceCategory.Prompter))
        {
            if (descriptor.PrompterIdentity is { } identity)
            {
                launchPrompters.Add(AddPrompterDevice(ToPrompterDeviceId(identity)));
            }
        }

        // Fire-and-forget: startup does not wait for launch devices to finish creation, only the
        // launch wait tracked by the registry does.
        _ = MarkLaunchPromptersListedAsync(launchPrompters);

        _displayAreaService.DisplayAreaAdded += OnDisplayAreaAdded;
        _displayAreaService.DisplayAreaRemoved += OnDisplayAreaRemoved;
        _displayAreaService.DisplayAreaUpdated += OnDisplayAreaUpdated;

        // Reading saved virtual records before any view model is added lets SavePrompters keep
        // records that have not been reloaded yet.
        InitializeSavedVirtualPrompters();

        // The menu action calls OnAddVirtualPrompter, the same path as CreateVirtualPrompterAsync.
        var addVirtualEntryActionData = new PrompterAddVirtualMenuItem(_localizationManager.Get("Prompter_Add_Entry"), OnAddVirtualPrompter);

        _navigationInterface.RegisterAddDeviceAction(addVirtualEntryActionData);

        // Display enumeration starts only after the display handlers above are attached; saved
        // virtual prompters are reloaded after that.
        await _displayAreaService.StartEnumeratingDisplayAreas();
        await LoadSavedPrompters();
    }

    /// <summary>
    /// Produces the shared editor view model and its navigation action; the launcher receives both
    /// so it can open the editor, and the action guid is kept as the fallback selection.
    /// </summary>
    private async Task InitializeEditor()
    {
        _editorViewModel = await _editorFactory.CreateEditorViewModel();
        await _chatService.InitializeAsync();

        var context = new PrompterEditorNavigationContext(_editorViewModel);
        _scriptEditorNavGuid = _navigationInterface.AddAction(new(_localizationManager.Get("Prompter_Script_Entry"), context));
        _prompterEditorLauncher.Configure(_editorViewModel, _scriptEditorNavGuid);
    }

    /// <summary>
    /// Resolving the service from the container builds it on a pool thread, so the first device
    /// that needs it does not pay the construction cost; a failure is only logged as a warning.
    /// </summary>
    private void WarmUpOrtEnvironmentInBackground()
    {
        _ = _task.Run(() =>
        {
            try
            {
                _ = _serviceProvider.GetRequiredService<VoiceSync.Models.IOrtEnvironmentService>();
                _logger.LogInformation("ORT environment warmed up in the background");
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Background warm-up of the ORT environment failed; voice sync will surface the failure when a model is loaded");
            }
        });
    }

    /// <summary>
    /// Only physical view models whose current display is the removed one are affected; virtual
    /// prompters are never touched here. The affected list is taken on the calling thread, and the
    /// actions run later on the UI queue.
    /// </summary>
    private void OnDisplayAreaRemoved(object? sender, DisplayAreaInfo e)
    {
        _logger.LogInformation(
            "Display area removed: display={DisplayDeviceId}, szDevice={SzDevice}, bounds=({X},{Y},{Width}x{Height}), duplicated={IsDuplicated}",
            e.DisplayDeviceId,
            e.SzDevice,
            e.MonitorBounds.X,
            e.MonitorBounds.Y,
            e.MonitorBounds.Width,
            e.MonitorBounds.Height,
            e.IsDuplicated);

        var affectedDevices = _prompterViewModel
            .OfType<ObvotoPrompterViewModel>()
            .Where(vm => vm.PrompterDisplay.DisplayArea.IsSameDisplay(e))
            .ToList();

        // Nothing is queued when no physical prompter uses the removed display.
        if (affectedDevices.Count == 0)
        {
            return;
        }

        // Route through the UI queue so view model changes happen on the UI thread
        // and keep their order relative to other queued display events.
        _ = _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            // The queued callback can run after the module has been disposed while the app
            // is closing. Ignore stale display-removed callbacks in that case.
            if (_isDisposed)
            {
                _logger.LogDebug("Ignoring queued display-removed callback; Prompter module is already disposed (app shutting down)");
                return;
            }

            foreach (var affectedDevice in affectedDevices)
            {
            var serialNumber = affectedDevice.DeviceModel.DeviceInformation.PrompterDeviceId.SerialNumber;
            // PhysicalPrompterDisconnectPolicy picks the action from whether a DisplayLink update
            // is running: Ignore only logs, ParkInOverlay keeps the entry and switches the view
            // model to its disconnected overlay, and RemoveFromUi drops the view model entirely.
            switch (PhysicalPrompterDisconnectPolicy.ForDisplayRemoval(affectedDevice.IsDisplayLinkUpdateRunning))
            {
                case PhysicalPrompterDisconnectAction.Ignore:
                    _logger.LogInformation("Ignoring display removal for serial {SerialNumber} while DisplayLink update is in progress", serialNumber);
                    break;
                case PhysicalPrompterDisconnectAction.ParkInOverlay:
                    // The flag only changes the log text; both branches park the device the same
                    // way.
                    if (affectedDevice.IsDisplayLinkUpdateRunning)
                    {
                        _logger.LogInformation("Prompter display removed for serial {SerialNumber} while DisplayLink update is in progress; hiding renderer window and showing overlay until the Prompter display returns", serialNumber);
                    }
                    else
                    {
                        _logger.LogInformation("Prompter display removed for serial {SerialNumber}; keeping device connected and showing overlay", serialNumber);
                    }
                    affectedDevice.OnDisplayDisconnected();
                    break;
                case PhysicalPrompterDisconnectAction.RemoveFromUi:
                    _logger.LogWarning("Prompter display removal resolved to RemoveFromUi for serial {SerialNumber}; removing device from UI", serialNumber);
                    RemovePrompterViewModel(affectedDevice);
                    break;
            }
        }
        });
    }

    private void OnDisplayAreaAdded(object? sender, DisplayAreaInfo e)
    {
        HandleDisplayAreaAvailable(e);
    }

    private void OnDisplayAreaUpdated(object? sender, DisplayAreaInfo e)
    {
        HandleDisplayAreaAvailable(e);
    }

    /// <summary>
    /// Added and updated display areas take the same path, tried in priority order. First comes a
    /// disconnected prompter that owned this display, by display id or persistent attachment. Next
    /// comes a pending device that matches. Last comes a direct match against the enumerated
    /// devices. The first path that applies ends the handling.
    /// </summary>
    private void HandleDisplayAreaAvailable(DisplayAreaInfo displayAreaInfo)
    {
        _logger.LogDebug(
            "Display area available: display={DisplayDeviceId}, szDevice={SzDevice}, bounds=({X},{Y},{Width}x{Height}), duplicated={IsDuplicated}",
            displayAreaInfo.DisplayDeviceId,
            displayAreaInfo.SzDevice,
            displayAreaInfo.MonitorBounds.X,
            displayAreaInfo.MonitorBounds.Y,
            displayAreaInfo.MonitorBounds.Width,
            displayAreaInfo.MonitorBounds.Height,
            displayAreaInfo.IsDuplicated);

        // Only a view model in DisplayDisconnected status can be reconnected this way; an
        // initialized prompter whose display is updated falls through to the pending and direct
        // paths.
        var reconnecting = _prompterViewModel
            .OfType<ObvotoPrompterViewModel>()
            .FirstOrDefault(vm => vm.Status == PrompterDeviceStatus.DisplayDisconnected &&
                (vm.PrompterDisplay.DisplayArea.HasSameDisplayDeviceId(displayAreaInfo) ||
                 PrompterDisplayAttachmentMatcher.IsDisplayPersistentlyAttachedToDevice(vm.DeviceModel.DeviceInformation, displayAreaInfo)));

        if (reconnecting is not null)
        {
            // An unusable display is only recorded on the view model, with no reconnect scheduled
            // and no attachment published, so the prompter stays disconnected until a usable area
            // for it arrives.
            if (!displayAreaInfo.IsUsableForPrompter())
            {
                reconnecting.AttachDisplay(displayAreaInfo);
                return;
            }

            var serialId = reconnecting.DeviceModel.DeviceInformation.PrompterDeviceId;
            // The coordinator receives a predicate that stops the reconnect once the module is
            // disposed or the prompter is no longer disconnected. The callback gets the confirmed
            // display area and checks both conditions again on the UI thread, because either can
            // change between confirmation and dispatch. It then attaches the display, reconnects
            // and publishes, in that order.
            _displayReconnectCoordinator.Schedule(
                serialId,
                displayAreaInfo,
                () => !_isDisposed && reconnecting.Status == PrompterDeviceStatus.DisplayDisconnected,
                async confirmed =>
                {
                    await _dispatcherQueueWrapper.EnqueueAsync(async () =>
                    {
                        if (_isDisposed || reconnecting.Status != PrompterDeviceStatus.DisplayDisconnected)
                        {
                            return;
                        }

                        reconnecting.AttachDisplay(confirmed);
                        await reconnecting.OnDisplayReconnected();
                        _displayAttachmentPublisher.PublishDisplayAttached(reconnecting.DeviceModel.DeviceInformation, confirmed);
                    });
                });

            return;
        }

        if (TryAttachPendingPrompterDisplay(displayAreaInfo))
        {
            return;
        }

        TryAttachDisplayToPrompter(displayAreaInfo);
    }

    /// <summary>
    /// Registry events for other categories, or prompter descriptors without a native identity, are
    /// ignored.
    /// </summary>
    private void OnDeviceRegistryDeviceAdded(object? sender, DeviceDescriptor e)
    {
        if (e.Category != DeviceCategory.Prompter || e.PrompterIdentity is not { } identity)
        {
            return;
        }

        OnPrompterDeviceAdded(this, ToPrompterDeviceId(identity));
    }

    private void OnDeviceRegistryDeviceRemoved(object? sender, DeviceDescriptor e)
    {
        if (e.Category != DeviceCategory.Prompter || e.PrompterIdentity is not { } identity)
        {
            return;
        }

        OnPrompterDeviceRemoved(this, ToPrompterDeviceId(identity));
    }

    /// <summary>
    /// Builds the id in product, vendor, serial order; the same identity always yields an equal id,
    /// which the pending set and deferred store rely on.
    /// </summary>
    private static PrompterDeviceId ToPrompterDeviceId(PrompterNativeIdentity nativeIdentity)
        => new(nativeIdentity.ProductId, nativeIdentity.VendorId, nativeIdentity.SerialNumber);

    private void OnPrompterDeviceAdded(object? sender, PrompterDeviceId prompterDeviceId)
    {
        _ = AddPrompterDevice(prompterDeviceId);
    }

    /// <summary>
    /// Returns the creation task: the launch path collects it for the launch wait, while the event
    /// path discards it.
    /// </summary>
    private Task AddPrompterDevice(PrompterDeviceId prompterDeviceId)
    {
        using (_pendingDevicesLock.EnterScope())
        {
            // The id goes into the pending set before creation is queued, so a display event
            // arriving during creation can already match it.
            _pendingDevices.Add(prompterDeviceId);
        }

        // Mark the device as currently being created, so a display attach that races us on
        // the same serial is deferred until creation completes instead of creating a
        // second view model.
        _deferredAttachments.MarkCreating(prompterDeviceId);

        return TryCreatePhysicalPrompter(prompterDeviceId);
    }

    /// <summary>
    /// Task.WhenAll rethrows the first failure among the launch creations; it is only logged, and
    /// the finally block releases the launch wait whether the creations succeeded or not.
    /// </summary>
    private async Task MarkLaunchPromptersListedAsync(IReadOnlyCollection<Task> launchPrompters)
    {
        try
        {
            await Task.WhenAll(launchPrompters);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Listing a prompter connected at launch failed");
        }
        finally
        {
            _ = _dispatcherQueueWrapper.TryEnqueue(() => _prompterDeviceRegistry.MarkLaunchPromptersListed());
        }
    }

    /// <summary>
    /// Pending and deferred state is cleared before anything else, so a display that arrives later
    /// cannot be attached to a device that is gone, even when its view model is kept.
    /// </summary>
    private void OnPrompterDeviceRemoved(object? sender, PrompterDeviceId prompterDeviceId)
    {
        _logger.LogInformation("Prompter device removed event received: {SerialNumber}", prompterDeviceId.SerialNumber);

        TryRemovePendingDevice(prompterDeviceId);
        _deferredAttachments.Clear(prompterDeviceId);

        var prompterViewModel = _prompterViewModel
            .OfType<ObvotoPrompterViewModel>()
            .FirstOrDefault(vm => vm.DeviceModel.DeviceInformation.PrompterDeviceId == prompterDeviceId);

        if (prompterViewModel is null)
        {
            _logger.LogWarning("Device removal event received for {SerialNumber} but device not found in view models", prompterDeviceId.SerialNumber);
            return;
        }

        // The action is taken from the DisplayLink flag at event time, not when the queued
        // callback runs. Only Ignore and RemoveFromUi are acted on; any other action leaves the
        // entry in place.
        PhysicalPrompterDisconnectAction disconnectAction = PhysicalPrompterDisconnectPolicy.ForDeviceRemoval(prompterViewModel.IsDisplayLinkUpdateRunning);

        _ = _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            // Mirrors the display-area-removed dispatch above: this callback can be queued
            // before the module is disposed and then run while the app is closing.
            // Skip cleanup when we're already torn down.
            if (_isDisposed)
            {
                _logger.LogDebug(
                    "Ignoring queued device-removed callback for serial {SerialNumber}; Prompter module is already disposed (app shutting down)",
                    prompterDeviceId.SerialNumber);
                return;
            }

            switch (disconnectAction)
            {
                case PhysicalPrompterDisconnectAction.Ignore:
                    _logger.LogInformation("Ignoring prompter removal for serial {SerialNumber} while DisplayLink update is in progress", prompterDeviceId.SerialNumber);
                    break;
                case PhysicalPrompterDisconnectAction.RemoveFromUi:
                    _logger.LogInformation("Removing prompter device {SerialNumber} from UI", prompterDeviceId.SerialNumber);
                    RemovePrompterViewModel(prompterViewModel);
                    break;
            }
        });
    }

    private async Task LoadSavedPrompters()
    {
        try
        {
            await LoadSavedPromptersInternal();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to load saved prompters");
        }
    }

    /// <summary>
    /// Iterates a copy because AddPrompterViewModel removes each record from
    /// _pendingSavedVirtualPrompters, and changing a Dictionary while enumerating it would throw.
    /// Records reload one at a time on the UI queue, so entries appear in saved order.
    /// </summary>
    private async Task LoadSavedPromptersInternal()
    {
        foreach (var record in _pendingSavedVirtualPrompters.Values.ToList())
        {
            await _dispatcherQueueWrapper.EnqueueAsync(async () =>
            {
                var prompterViewModel = await _prompterViewModelFactory.ReloadVirtualAsync(record);
                AddPrompterViewModel(prompterViewModel);
            });
        }
    }

    public Task CreateVirtualPrompterAsync()
        => OnAddVirtualPrompter();

    /// <summary>
    /// Surfaces the virtual Prompter through the shared navbar selection path when an
    /// existing virtual Prompter is available. Falls back to the normal virtual
    /// Prompter creation path when no virtual Prompter has been saved yet.
    /// </summary>
    public async Task ShowVirtualPrompterAsync()
    {
        // The check runs on the UI queue because it reads the view model list and the navigation
        // map. It returns true only when no virtual prompter has a navigation entry. An already
        // selected virtual entry is left selected; otherwise the first one is selected.
        var shouldCreateVirtualPrompter = await _dispatcherQueueWrapper.EnqueueAsync(() =>
        {
            var navigationIds = _prompterViewModel
                .OfType<VirtualPrompterViewModel>()
                .Select(vp => _navigatonEntryMap.TryGetValue(vp.Id, out var id) ? (Guid?)id : null)
                .OfType<Guid>()
                .ToList();

            if (navigationIds.Count == 0)
            {
                return true;
            }

            if (!navigationIds.Any(_navigationInterface.IsSelected))
            {
                _navigationInterface.SelectEntry(navigationIds[0]);
            }

            return false;
        });

        if (shouldCreateVirtualPrompter)
        {
            await OnAddVirtualPrompter();
        }
    }

    /// <summary>
    /// Picks the lowest free number: with "Virtual Prompter 1" and "Virtual Prompter 3" present, 1
    /// is taken, so num becomes 2 and the new name is "Virtual Prompter 2".
    /// </summary>
    private async Task OnAddVirtualPrompter()
    {
        var names = _prompterViewModel.OfType<VirtualPrompterViewModel>().Select(vp => vp.Name).ToHashSet();
        var num = 1;
        while (names.Contains($"Virtual Prompter {num}"))
        {
            num += 1;
        }

        var name = $"Virtual Prompter {num}";
        // A reclaimed id reuses the display record of a previously disconnected virtual prompter
        // under the new name; without one, a fresh display is created on the primary display area.
        var reclaimedId = _virtualPrompterReconnectService.TryReclaimDisconnectedId();
        var display = reclaimedId is not null
            ? _prompterDisplayFactory.LoadVirtualPrompterDisplay(new PrompterRecord(reclaimedId, name, PrompterType.VirtualPrompter))
            : _prompterDisplayFactory.CreateVirtualPrompterDisplay(name, _displayAreaService.PrimaryDisplay);

        // Per-serial settings are written before the view model is created on the UI queue. Fixed
        // and floating display both point at the current display area, the window mode starts as
        // Notch, and onboarding is marked not done.
        _settings.Set(Settings.FixedDisplayId.WithScope(display.PrompterDisplayId.SerialNumber), display.DisplayArea.DisplayDeviceId);
        _settings.Set(Settings.FloatingDisplayId.WithScope(display.PrompterDisplayId.SerialNumber), display.DisplayArea.DisplayDeviceId);
        _settings.Set(Settings.WindowMode.WithScope(display.PrompterDisplayId.SerialNumber), PrompterWindowMode.Notch);
        _settings.SetIsDeviceOnboarded(display.PrompterDisplayId.SerialNumber, false);

        if (reclaimedId is not null)
        {
            _logger.LogInformation("Adding virtual prompter: {Name}, reattaching to previously disconnected id {Id}", name, reclaimedId);
        }
        else
        {
            _logger.LogInformation("Adding virtual prompter: {Name}", name);
        }

        // AddPrompterViewModel only discards physical duplicates, so a virtual view model always
        // gets its map entry and the indexer used to select it here finds it.
        await _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            var prompterViewModel = await _prompterViewModelFactory.CreateVirtualAsync(display);
            AddPrompterViewModel(prompterViewModel);

            SavePrompters();
            _navigationInterface.SelectEntry(_navigatonEntryMap[prompterViewModel.Id]);
        });
    }

    /// <summary>
    /// Only virtual view models raise a removal request that is acted on; senders of any other type
    /// are ignored.
    /// </summary>
    private void OnVirtualPrompterRemoveRequested(object? sender, EventArgs e)
    {
        if (sender is not VirtualPrompterViewModel viewModel)
        {
            return;
        }

        RemovePrompterViewModel(viewModel);
    }

    private void OnPrompterRenameRequested(object? sender, EventArgs e)
    {
        if (sender is not BasePrompterViewModel viewModel)
        {
            return;
        }

        if (_navigatonEntryMap.TryGetValue(viewModel.Id, out var guid))
        {
            _navigationInterface.BeginRenameEntry(guid);
        }
    }

    /// <summary>
    /// A rename updates the navigation title, the editor's prompter list and the device registry,
    /// then saves, so the stored record carries the new name.
    /// </summary>
    private void OnPrompterNameChanged(object? sender, EventArgs e)
    {
        if (sender is not BasePrompterViewModel viewModel)
        {
            return;
        }

        _logger.LogInformation("Prompter {SerialNumber} name changed to {Name}", viewModel.Id.SerialNumber, viewModel.Name);

        if (_navigatonEntryMap.TryGetValue(viewModel.Id, out var guid))
        {
            _navigationInterface.UpdateEntryTitle(guid, viewModel.Name);
        }

        _editorViewModel?.NotifyAvailablePrompters(_prompterViewModel);
        _prompterDeviceRegistry.NotifyChanged();

        SavePrompters();
    }

    /// <summary>
    /// Removal is split in two. Unsubscribing, navigation cleanup, list and registry removal and
    /// reconnect bookkeeping run synchronously. Uninitializing, disposal, settings reset and saving
    /// are queued on the UI queue. By the time the queued save runs, the view model is out of the
    /// list, so its record is dropped.
    /// </summary>
    private void RemovePrompterViewModel(BasePrompterViewModel viewModel)
    {
        var isVirtual = viewModel is VirtualPrompterViewModel;

        _usageTracker.Detach(viewModel);
        viewModel.RequestRename -= OnPrompterRenameRequested;
        viewModel.NameChanged -= OnPrompterNameChanged;

        if (viewModel is VirtualPrompterViewModel virtualPrompterViewModel)
        {
            virtualPrompterViewModel.RequestRemove -= OnVirtualPrompterRemoveRequested;
        }

        // The navigation interface can already be disposed during app shutdown. Removing the
        // nav entry there is pointless - the whole UI is going away - so swallow the
        // ObjectDisposedException.
        if (_navigatonEntryMap.Remove(viewModel.Id, out var entryId))
        {
            try
            {
                var wasSelected = _navigationInterface.IsSelected(entryId);
                _navigationInterface.RemoveEntry(entryId);

                // If we dropped the selected entry, fall back to any remaining entry or the
                // script editor entry so the navigation keeps a sane selection.
                if (wasSelected)
                {
                    // FirstOrDefault on the guid values returns Guid.Empty when no prompter
                    // entries remain, which sends the selection to the script editor entry
                    // instead.
                    var fallbackId = _navigatonEntryMap.Values.FirstOrDefault();
                    _navigationInterface.SelectEntry(fallbackId != default ? fallbackId : _scriptEditorNavGuid);
                }
            }
            catch (ObjectDisposedException ode)
            {
                _logger.LogWarning(ode, "Skipped navigation cleanup for removed prompter {SerialNumber}; app appears to be shutting down", viewModel.Id.SerialNumber);
            }
        }

        viewModel.NavbarSelectionRequested -= OnNavbarSelectionRequested;

        _prompterViewModel.Remove(viewModel);

        _editorViewModel?.NotifyAvailablePrompters(_prompterViewModel);
        _prompterDeviceRegistry.Remove(viewModel.SerialNumber, false);

        // The reconnect service only hears about virtual disconnects, which is what lets a later
        // add reclaim that id.
        if (isVirtual)
        {
            _virtualPrompterReconnectService.OnVirtualPrompterDisconnected(viewModel.SerialNumber);
        }

        _ = _dispatcherQueueWrapper.TryEnqueue(async () =>
        {
            await viewModel.UninitializeAsync();
            viewModel.Dispose();

            // Only virtual prompters lose their per-serial settings category; physical settings
            // stay for the next time the same device connects.
            if (isVirtual)
            {
                _settings.ResetCategory("Prompter." + viewModel.Id.SerialNumber);
            }

            SavePrompters();
        });
    }

    /// <summary>
    /// Direct attach is the last resort: the display must carry an identity, and a device from the
    /// current enumeration must match it and be a supported type. The attach itself runs on the UI
    /// queue. Enumeration here runs synchronously on the calling thread.
    /// </summary>
    private void TryAttachDisplayToPrompter(DisplayAreaInfo displayAreaInfo)
    {
        if (!displayAreaInfo.HasIdentity())
        {
            return;
        }

        var device = _prompterDeviceSupportService.EnumerateDevices()
            .FirstOrDefault(d => PrompterDisplayAttachmentMatcher.IsDisplayAttachedToDevice(d, displayAreaInfo));

        if (device is null)
        {
            _logger.LogDebug("No prompter device found for display area. display={DisplayDeviceId}, szDevice={SzDevice}",
                displayAreaInfo.DisplayDeviceId,
                displayAreaInfo.SzDevice);
            return;
        }

        if (!device.PrompterDeviceType.IsSupportedPrompterType())
        {
            _logger.LogDebug("Ignoring display attach for unsupported device type {DeviceType}, serial {SerialNumber}",
                device.PrompterDeviceType, device.PrompterDeviceId.SerialNumber);
            return;
        }

        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await AttachDisplayToDeviceAsync(device, displayAreaInfo);
        });
    }

    /// <summary>
    /// All creation work runs inside the UI-queue callback, and the returned task finishes when
    /// that callback does. The finally block marks the device as created on every exit: missing
    /// metadata, an existing view model, success or an exception. Without it, later display
    /// attaches for this device would stay deferred.
    /// </summary>
    private Task TryCreatePhysicalPrompter(PrompterDeviceId prompterDeviceId)
    {
        return _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            try
            {
                // Resolve the added device off the UI thread; enumeration may need a few
                // attempts before the device becomes visible.
                var device = await _task.Run(() => PrompterDeviceDiscovery.ResolveAddedDevice(
                    prompterDeviceId,
                    _prompterDeviceSupportService.EnumerateDevices));

                if (device is null)
                {
                    _logger.LogWarning(
                        "Prompter device added event received for serial {SerialNumber}, but no supported or placeholder device metadata was available to create a UI entry",
                        prompterDeviceId.SerialNumber);
                    return;
                }

                // A view model that already exists for the device counts as a finished creation:
                // any deferred attachment is applied, and otherwise the pending retry loop looks
                // for a display.
                var existing = FindPhysicalPrompterViewModel(device);
                if (existing is not null)
                {
                    _logger.LogDebug(
                        "Physical prompter view model for serial {SerialNumber} already exists while processing device-added event; checking for deferred display activation",
                        prompterDeviceId.SerialNumber);
                    if (await CompletePhysicalPrompterCreationAsync(prompterDeviceId, "existing view model already present"))
                    {
                        return;
                    }

                    _ = ResolvePendingDisplayAsync(prompterDeviceId);
                    return;
                }

                // When no current display area matches, the placeholder is created with
                // DisplayAreaInfo.Default and waits for a display event or the retry loop to
                // attach one.
                var displayAreaInfo = FindDisplayAreaForDevice(device);
                var prompterDisplay = _prompterDisplayFactory.CreatePhysicalPrompterDisplay(device.GetProductName(), device.PrompterDeviceId.SerialNumber, device.PrompterDeviceType, displayAreaInfo);
                await CreateAndAddPrompterViewModel(prompterDisplay, device);
                SavePrompters();
                // A display that raced creation was remembered as deferred and is applied here, so
                // no retry loop is needed.
                if (await CompletePhysicalPrompterCreationAsync(prompterDeviceId, "placeholder creation completed"))
                {
                    return;
                }

                // Re-enumerate the display areas so a display that appeared before this
                // prompter was created is picked up.
                await _displayAreaService.RefreshAsync();

                // Try to attach any display that arrived before this prompter was created.
                ResolvePendingDisplayAsync(prompterDeviceId);
            }
            finally
            {
                _deferredAttachments.MarkCreated(prompterDeviceId);
            }
        });
    }

    /// <summary>
    /// Claims the device by removing it from the pending set, then prefers activating the existing
    /// view model. A new physical view model is created only when none exists, and its attachment
    /// is published only for a usable display.
    /// </summary>
    private async Task AttachDisplayToDeviceAsync(PrompterDeviceInformation device, DisplayAreaInfo displayAreaInfo)
    {
        TryRemovePendingDevice(device.PrompterDeviceId);

        if (await TryActivateExistingPhysicalPrompterAsync(device, displayAreaInfo))
        {
            return;
        }

        _logger.LogWarning(
            "No existing physical prompter view model was available for serial {SerialNumber} when display {DisplayDevice} attached; creating a new physical view model from the attach path",
            device.PrompterDeviceId.SerialNumber,
            displayAreaInfo.SzDevice);

        var prompterDisplay = _prompterDisplayFactory.CreatePhysicalPrompterDisplay(device.GetProductName(), device.PrompterDeviceId.SerialNumber, device.PrompterDeviceType, displayAreaInfo);
        await CreateAndAddPrompterViewModel(prompterDisplay, device);
        SavePrompters();
        if (displayAreaInfo.IsUsableForPrompter())
        {
            _displayAttachmentPublisher.PublishDisplayAttached(device, displayAreaInfo);
        }
    }

    /// <summary>
    /// Each attempt stops as soon as the device is no longer pending, because another path claimed
    /// it or it was removed. Devices are enumerated once per attempt off the UI thread, and that
    /// single list is reused for every display area checked in the attempt.
    /// </summary>
    private async Task ResolvePendingDisplayAsync(PrompterDeviceId prompterDeviceId)
    {
        for (var attempt = 1; attempt <= PendingDisplayAttachMaxAttempts; attempt++)
        {
            if (!IsPendingDevice(prompterDeviceId))
            {
                return;
            }

            var devices = await _task.Run(() => _prompterDeviceSupportService.EnumerateDevices());

            foreach (var displayAreaInfo in _displayAreaService.DisplayAreas.Values.Where(area => area.HasIdentity()))
            {
                if (TryAttachPendingPrompterDisplay(displayAreaInfo, prompterDeviceId, devices))
                {
                    return;
                }
            }

            if (attempt < PendingDisplayAttachMaxAttempts)
            {
                await Task.Delay(PendingDisplayAttachRetryDelay);
            }
        }
    }

    /// <summary>
    /// With specificDeviceId null, every pending device is a candidate; otherwise only that device
    /// is. Passing enumeratedDevices avoids enumerating again for each display area. It returns
    /// true whenever the display was handled, whether attached now or deferred.
    /// </summary>
    private bool TryAttachPendingPrompterDisplay(DisplayAreaInfo displayAreaInfo, PrompterDeviceId? specificDeviceId = null, IList<PrompterDeviceInformation>? enumeratedDevices = null)
    {
        if (!displayAreaInfo.HasIdentity())
        {
            return false;
        }

        List<PrompterDeviceId> pendingDevices;
        using (_pendingDevicesLock.EnterScope())
        {
            // A copy is taken under the lock so the matcher runs without holding it.
            pendingDevices = specificDeviceId is null
                ? _pendingDevices.ToList()
                : _pendingDevices.Where(deviceId => deviceId == specificDeviceId).ToList();
        }

        if (pendingDevices.Count == 0)
        {
            return false;
        }

        var matchedDevice = PendingPrompterDeviceMatcher.Match(displayAreaInfo, pendingDevices, enumeratedDevices ?? _prompterDeviceSupportService.EnumerateDevices());

        if (matchedDevice is null)
        {
            return false;
        }

        // Removing from the pending set is the claim: if another path removed the id first, this
        // returns false, so one device is attached by only one path.
        if (!TryRemovePendingDevice(matchedDevice.PrompterDeviceId))
        {
            return false;
        }

        _logger.LogDebug("Found pending device for display {UniqueId} and serial {SerialNumber}", displayAreaInfo.SzDevice, matchedDevice.PrompterDeviceId.SerialNumber);

        // While creation is still running and no view model exists yet, attaching now would build
        // a second view model; the attachment is remembered instead and applied by
        // CompletePhysicalPrompterCreationAsync.
        if (_deferredAttachments.IsCreating(matchedDevice.PrompterDeviceId) && FindPhysicalPrompterViewModel(matchedDevice) is null)
        {
            _deferredAttachments.Remember(matchedDevice.PrompterDeviceId, new DeferredPrompterDisplayAttachment(matchedDevice, displayAreaInfo));
            _logger.LogDebug("Deferring display activation for serial {SerialNumber} until placeholder creation completes", matchedDevice.PrompterDeviceId.SerialNumber);
            return true;
        }

        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await AttachDisplayToDeviceAsync(matchedDevice, displayAreaInfo);
        });
        return true;
    }

    /// <summary>
    /// Returns false only when no view model exists for the device; every other outcome, including
    /// an ignored display, returns true so the caller does not create a second view model.
    /// </summary>
    private async Task<bool> TryActivateExistingPhysicalPrompterAsync(PrompterDeviceInformation device, DisplayAreaInfo displayAreaInfo)
    {
        var existing = FindPhysicalPrompterViewModel(device);
        if (existing is null)
        {
            return false;
        }

        _logger.LogDebug(
            "Activating existing physical prompter view model for serial {SerialNumber} with display {DisplayDevice} while status is {Status}",
            device.PrompterDeviceId.SerialNumber,
            displayAreaInfo.SzDevice,
            existing.Status);

        // A disconnected prompter accepts only its own display, matched by display device id or
        // persistent attachment; any other display is ignored but still reported as handled.
        if (existing.Status == PrompterDeviceStatus.DisplayDisconnected &&
            !existing.PrompterDisplay.DisplayArea.HasSameDisplayDeviceId(displayAreaInfo) &&
            !PrompterDisplayAttachmentMatcher.IsDisplayPersistentlyAttachedToDevice(device, displayAreaInfo))
        {
            _logger.LogDebug(
                "Ignoring display for disconnected Prompter serial {SerialNumber} because persistent identity does not match: deviceUniqueId={DeviceUniqueId}, devicePersistentId={DevicePersistentId}, display={DisplayDeviceId}, szDevice={SzDevice}",
                device.PrompterDeviceId.SerialNumber,
                device.PrompterIdentity.UniqueId,
                device.PrompterIdentity.PersistentDisplayId,
                displayAreaInfo.DisplayDeviceId,
                displayAreaInfo.SzDevice);
            return true;
        }

        existing.UpdateResolvedDeviceInformation(device);
        existing.AttachDisplay(displayAreaInfo);

        // On an unusable display, for example a duplicated one, an initialized prompter hides its
        // renderer behind the disconnected overlay, while a prompter that is not yet initialized
        // still runs its normal initialization.
        if (!displayAreaInfo.IsUsableForPrompter())
        {
            if (existing.Status == PrompterDeviceStatus.Initialized)
            {
                _logger.LogWarning("Prompter display for serial {SerialNumber} is duplicated or otherwise unusable; hiding renderer window until it becomes a dedicated display", device.PrompterDeviceId.SerialNumber);
                existing.OnDisplayDisconnected();
            }
            else
            {
                await existing.InitializeAsync();
            }

            return true;
        }

        // The resolver chooses between reconnecting, initializing after a driver install and plain
        // initialization, based on the current status and the DisplayLink support and update
        // flags.
        var initializationMode = PhysicalPrompterInitializationModeResolver.Resolve(
            existing.Status,
            existing.SupportsDisplayLink,
            existing.IsDisplayLinkUpdateRunning);

        _logger.LogDebug(
            "Physical prompter view model for serial {SerialNumber} will use {InitializationMode} attachment mode",
            device.PrompterDeviceId.SerialNumber,
            initializationMode);

        await InitializePhysicalPrompterForAttachedDisplayAsync(existing, initializationMode);
        _logger.LogDebug(
            "Physical prompter view model for serial {SerialNumber} finished attachment initialization with status {Status}",
            device.PrompterDeviceId.SerialNumber,
            existing.Status);

        // The attachment is published only if initialization actually left the prompter
        // Initialized.
        if (existing.Status == PrompterDeviceStatus.Initialized)
        {
            _displayAttachmentPublisher.PublishDisplayAttached(existing.DeviceModel.DeviceInformation, displayAreaInfo);
        }

        return true;
    }

    /// <summary>
    /// Marks the device as created first, so any display event from now on attaches directly
    /// instead of being deferred, then applies the one remembered attachment if there is one. It
    /// returns true only when a deferred attachment was consumed.
    /// </summary>
    private async Task<bool> CompletePhysicalPrompterCreationAsync(PrompterDeviceId prompterDeviceId, string reason)
    {
        _deferredAttachments.MarkCreated(prompterDeviceId);

        if (!_deferredAttachments.TryTake(prompterDeviceId, out var deferredAttachment))
        {
            return false;
        }

        _logger.LogDebug(
            "Consuming deferred display activation for serial {SerialNumber} after {Reason}",
            prompterDeviceId.SerialNumber,
            reason);

        await AttachDisplayToDeviceAsync(deferredAttachment.DeviceInformation, deferredAttachment.DisplayAreaInfo);
        return true;
    }

    /// <summary>
    /// Any mode other than Reconnect and AfterDriverInstall falls back to the regular
    /// InitializeAsync.
    /// </summary>
    private static Task InitializePhysicalPrompterForAttachedDisplayAsync(
        ObvotoPrompterViewModel viewModel,
        PhysicalPrompterInitializationMode initializationMode)
    {
        return initializationMode switch
        {
            PhysicalPrompterInitializationMode.Reconnect => viewModel.OnDisplayReconnected(),
            PhysicalPrompterInitializationMode.AfterDriverInstall => viewModel.InitializeAfterDriverInstallAsync(),
            _ => viewModel.InitializeAsync()
        };
    }

    private bool IsPendingDevice(PrompterDeviceId prompterDeviceId)
    {
        using (_pendingDevicesLock.EnterScope())
        {
            return _pendingDevices.Contains(prompterDeviceId);
        }
    }

    private bool TryRemovePendingDevice(PrompterDeviceId prompterDeviceId)
    {
        using (_pendingDevicesLock.EnterScope())
        {
            return _pendingDevices.Remove(prompterDeviceId);
        }
    }

    /// <summary>
    /// Matches by physical identity through PrompterDeviceIdentityMatcher rather than plain id
    /// equality; only physical view models are searched.
    /// </summary>
    private ObvotoPrompterViewModel? FindPhysicalPrompterViewModel(PrompterDeviceInformation device)
    {
        return _prompterViewModel
            .OfType<ObvotoPrompterViewModel>()
            .FirstOrDefault(vm => PrompterDeviceIdentityMatcher.IsSamePhysicalPrompter(vm.DeviceModel.DeviceInformation, device));
    }

    /// <summary>
    /// Returns the first display area attached to the device, or DisplayAreaInfo.Default when none
    /// is.
    /// </summary>
    private DisplayAreaInfo FindDisplayAreaForDevice(PrompterDeviceInformation device)
    {
        return _displayAreaService.DisplayAreas.Values.FirstOrDefault(area => PrompterDisplayAttachmentMatcher.IsDisplayAttachedToDevice(device, area))
            ?? DisplayAreaInfo.Default;
    }

    /// <summary>
    /// The physical view model is initialized when its display attaches, not here.
    /// </summary>
    private Task CreateAndAddPrompterViewModel(IPrompterDisplay prompterDisplay, PrompterDeviceInformation deviceInfo)
    {
        var viewModel = _prompterViewModelFactory.CreatePhysical(prompterDisplay, deviceInfo);
        AddPrompterViewModel(viewModel);
        return Task.CompletedTask;
    }

    /// <summary>
    /// A physical view model whose device already has one is disposed and not added, so each
    /// physical device keeps a single entry. Every added entry gets a rename menu item; virtual
    /// ones also get a remove item. The editor, the device registry and the usage tracker are then
    /// told about it.
    /// </summary>
    private void AddPrompterViewModel(BasePrompterViewModel viewModel)
    {
        if (viewModel is ObvotoPrompterViewModel physicalViewModel)
        {
            var existing = FindPhysicalPrompterViewModel(physicalViewModel.DeviceModel.DeviceInformation);

            if (existing is not null)
            {
                _logger.LogWarning(
                    "Discarding unexpected duplicate physical prompter view model for serial {SerialNumber}; existing status is {ExistingStatus}, duplicate display identity present: {HasDisplayIdentity}",
                    physicalViewModel.DeviceModel.DeviceInformation.PrompterDeviceId.SerialNumber,
                    existing.Status,
                    physicalViewModel.PrompterDisplay.DisplayArea.HasIdentity());
                viewModel.Dispose();
                return;
            }
        }

        viewModel.RequestRename += OnPrompterRenameRequested;
        viewModel.NameChanged += OnPrompterNameChanged;

        var renameMenuItem = new PrompterContextMenuItem(_localizationManager.Get("NavigationBar_RenameDevice"), "\uEBC0", viewModel.RenameCommand);

        IReadOnlyList<IMenuItem> items = [renameMenuItem];

        if (viewModel is VirtualPrompterViewModel virtualPrompterViewModel)
        {
            // Once a saved virtual record has a live view model, the pending copy is dropped and
            // saves use the live record instead.
            _pendingSavedVirtualPrompters.Remove(viewModel.Id.SerialNumber);
            virtualPrompterViewModel.RequestRemove += OnVirtualPrompterRemoveRequested;

            var removeMenuItem = new PrompterContextMenuItem(_localizationManager.Get("Prompter_Remove_Entry"), "\uF056", virtualPrompterViewModel.RemoveCommand);
            items = [renameMenuItem, removeMenuItem];
        }

        var context = new PrompterDeviceNavigationContext(viewModel);
        // ApplyName is handed to the navigation entry, so a rename typed into the navigation bar
        // is applied on the view model.
        var guid = _navigationInterface.AddDevice(new(viewModel.Name, context, items, viewModel.ApplyName));

        // The indexer replaces any earlier entry for the same Id instead of throwing.
        _navigatonEntryMap[viewModel.Id] = guid;
        _prompterViewModel.Add(viewModel);

        _editorViewModel?.NotifyAvailablePrompters(_prompterViewModel);

        _prompterDeviceRegistry.Add(viewModel);

        // Wire up after registration so selection requests only arrive once the
        // view model is tracked in _prompterViewModel and the navigation map.
        viewModel.NavbarSelectionRequested += OnNavbarSelectionRequested;

        _usageTracker.Attach(viewModel);
    }

    private void OnNavbarSelectionRequested(object? sender, EventArgs e)
    {
        if (sender is not BasePrompterViewModel viewModel)
        {
            return;
        }

        if (_navigatonEntryMap.TryGetValue(viewModel.Id, out var guid))
        {
            _navigationInterface.SelectEntry(guid);
        }
    }

    /// <summary>
    /// Live records are listed before pending saved records, and GroupBy keeps the first record per
    /// Id, so a live record wins. For example, a live record with Id A named "Studio" and a pending
    /// record also with Id A save only "Studio". Physical prompters are saved along with virtual
    /// ones.
    /// </summary>
    private void SavePrompters()
    {
        var records = _prompterViewModel
            .Select(vm => vm.ToRecord())
            .Concat(_pendingSavedVirtualPrompters.Values)
            .GroupBy(record => record.Id)
            .Select(group => group.First())
            .ToList();
        _settings.Set(Settings.Prompters, records);
    }

    /// <summary>
    /// Only virtual records are taken from settings; physical prompters are rebuilt from device
    /// events. If two saved records share an Id, the later one replaces the earlier.
    /// </summary>
    private void InitializeSavedVirtualPrompters()
    {
        _pendingSavedVirtualPrompters.Clear();

        foreach (var record in _settings.Get(Settings.Prompters).Where(record => record.Type == PrompterType.VirtualPrompter))
        {
            _pendingSavedVirtualPrompters[record.Id] = record;
        }
    }

    /// <summary>
    /// Repeated calls do nothing. The flag is set before anything else, so callbacks already queued
    /// see it and skip their work. Event handlers are detached before the view models are disposed,
    /// so no new device or display work starts during teardown.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _displayReconnectCoordinator.Stop();

        _displayAreaService.DisplayAreaRemoved -= OnDisplayAreaRemoved;
        _displayAreaService.DisplayAreaAdded -= OnDisplayAreaAdded;
        _displayAreaService.DisplayAreaUpdated -= OnDisplayAreaUpdated;
        _deviceRegistry.DeviceAdded -= OnDeviceRegistryDeviceAdded;
        _deviceRegistry.DeviceRemoved -= OnDeviceRegistryDeviceRemoved;

        _usageTracker.EndAllSessions();

        // Handlers are removed from each view model before it is disposed, so events it raises
        // while disposing do not reach this module.
        foreach (var disposable in _prompterViewModel.OfType<IDisposable>())
        {
            if (disposable is VirtualPrompterViewModel virtualPrompterViewModel)
            {
                virtualPrompterViewModel.RequestRemove -= OnVirtualPrompterRemoveRequested;
            }
            if (disposable is BasePrompterViewModel basePrompterViewModel)
            {
                basePrompterViewModel.RequestRename -= OnPrompterRenameRequested;
                basePrompterViewModel.NameChanged -= OnPrompterNameChanged;
                basePrompterViewModel.NavbarSelectionRequested -= OnNavbarSelectionRequested;
            }
            disposable.Dispose();
        }

        _editorViewModel?.Dispose();
        _runtimeInitializationLock.Dispose();
        _scriptLibraryService.Dispose();
    }
}
