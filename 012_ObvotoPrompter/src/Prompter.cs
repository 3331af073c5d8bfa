/*
 * Coordinates the prompter module. At startup it subscribes to display-area, device-registry and
 * native prompter events, lists the physical prompters already connected, builds the script editor
 * and restores saved virtual prompters. Every prompter is a view model held in _prompterViewModel
 * with a sidebar entry in _navigationEntryMap. AddPrompterViewModel and RemovePrompterViewModel
 * keep that list, the navigation, the device registry, the editor's prompter list, usage tracking
 * and the saved settings in step. Display changes for physical prompters all funnel into
 * ApplyDisplayStateAsync, which serializes work per serial number and then disconnects,
 * initializes, reconnects or just publishes the attached display. Work started by device and
 * display events is queued onto the dispatcher, and the _isDisposed flag makes queued callbacks
 * return early once the module shuts down.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Keys;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Prompter.Services.DeviceSupport;
using Obvoto.Prompter.Services.Devices;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Editor;

using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Enumeration;
using Obvoto.Prompter.VoiceSync.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter;

internal sealed partial class Prompter : IDisposable, IPrompter, IVirtualPrompterCreator, IPrompterEventHandler
{
    /// <summary>
    /// Injected collaborators, assigned once in the constructor and never replaced afterwards.
    /// </summary>
    private readonly INavigationInterface navigationInterface;
    private readonly IPrompterViewModelFactory prompterViewModelFactory;
    private readonly IPrompterDeviceSupportService prompterDeviceSupportService;
    private readonly IDeviceRegistry deviceRegistry;
    private readonly IPrompterDisplayAttachmentPublisher displayAttachmentPublisher;
    private readonly IPrompterEventDispatcher prompterEventDispatcher;
    private readonly IDisplayAreaService displayAreaService;
    private readonly IDispatcherQueueWrapper dispatcherQueueWrapper;
    private readonly ILocalizationManager localizationManager;
    private readonly ILogger<IPrompter> logger;
    private readonly ISettingsService settings;
    private readonly IPrompterScriptLibraryService scriptLibraryService;
    private readonly IPrompterDisplayFactory prompterDisplayFactory;
    private readonly IChatService chatService;
    private readonly IPrompterEditorLauncher prompterEditorLauncher;
    private readonly IEditorFactory editorFactory;
    private readonly PrompterDeviceRegistry prompterDeviceRegistry;
    private readonly IVirtualPrompterReconnectService virtualPrompterReconnectService;
    private readonly PrompterUsageTracker usageTracker;
    /// <summary>
    /// Every background Task.Run in this class goes through this wrapper: the ORT warm-up and the
    /// device enumeration in ApplyDisplayStateAsync.
    /// </summary>
    private readonly Obvoto.BaseClasses.Core.Wrapper.ITaskWrapper task;
    private readonly IServiceProvider serviceProvider;

    /// <summary>
    /// Maps each listed prompter's Id to its sidebar entry. Entries are written in
    /// AddPrompterViewModel and removed in RemovePrompterViewModel, and selection, renaming and
    /// title updates resolve their entry through it.
    /// </summary>
    private readonly Dictionary<PrompterDisplayId, Guid> _navigationEntryMap = new();
    /// <summary>
    /// Every prompter currently listed, physical and virtual. Membership here is what IsApplicable
    /// checks to decide whether a view model is still live, and the whole list is passed to the
    /// editor whenever it changes.
    /// </summary>
    private readonly List<BasePrompterViewModel> _prompterViewModel = new();
    /// <summary>
    /// Saved virtual prompter records not yet turned into view models, keyed by record Id.
    /// SavePrompters merges them into every save, so a record is not dropped from settings before
    /// it has been reloaded.
    /// </summary>
    private readonly Dictionary<string, PrompterRecord> _pendingSavedVirtualPrompters = new();
    private readonly SemaphoreSlim _runtimeInitializationLock = new(1, 1);
    /// <summary>
    /// One semaphore per physical serial number, compared case-insensitively and created lazily by
    /// GetDeviceLock. It serializes display-state work and teardown for one device while other
    /// devices proceed independently.
    /// </summary>
    private readonly Dictionary<string, SemaphoreSlim> _physicalPrompterLocks = new(StringComparer.OrdinalIgnoreCase);
    private EditorViewModel? _editorViewModel;
    /// <summary>
    /// Sidebar entry of the script editor, selected as the fallback when the selected prompter is
    /// removed and no other prompter remains.
    /// </summary>
    private Guid _scriptEditorNavGuid;
    /// <summary>
    /// Set by both UninitializeAsync and Dispose. It is volatile so that event callbacks and queued
    /// work read the latest value before deciding to bail out.
    /// </summary>
    private volatile bool _isDisposed;
    /// <summary>
    /// Guards Dispose alone, so Dispose still runs its teardown once even after UninitializeAsync
    /// has already set _isDisposed.
    /// </summary>
    private bool _hasDisposed;

    /// <summary>
    /// Only stores the dependencies; no subscription or device work happens until InitializeAsync
    /// is called.
    /// </summary>
    public Prompter(INavigationInterface navigationInterface,
        IPrompterViewModelFactory prompterViewModelFactory,
        IPrompterDeviceSupportService prompterDeviceSupportService,
        IDeviceRegistry deviceRegistry,
        IPrompterDisplayAttachmentPublisher displayAttachmentPublisher,
        IPrompterEventDispatcher prompterEventDispatcher,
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
        Obvoto.BaseClasses.Core.Wrapper.ITaskWrapper task,
        IServiceProvider serviceProvider)
    {
        this.navigationInterface = navigationInterface;
        this.prompterViewModelFactory = prompterViewModelFactory;
        this.prompterDeviceSupportService = prompterDeviceSupportService;
        this.deviceRegistry = deviceRegistry;
        this.displayAttachmentPublisher = displayAttachmentPublisher;
        this.prompterEventDispatcher = prompterEventDispatcher;
        this.displayAreaService = displayAreaService;
        this.dispatcherQueueWrapper = dispatcherQueueWrapper;
        this.localizationManager = localizationManager;
        this.logger = logger;
        this.settings = settings;
        this.scriptLibraryService = scriptLibraryService;
        this.prompterDisplayFactory = prompterDisplayFactory;
        this.chatService = chatService;
        this.prompterEditorLauncher = prompterEditorLauncher;
        this.editorFactory = editorFactory;
        this.prompterDeviceRegistry = prompterDeviceRegistry;
        this.virtualPrompterReconnectService = virtualPrompterReconnectService;
        this.usageTracker = usageTracker;
        this.task = task;
        this.serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Module entry point. Any exception from startup is logged here and not rethrown to the
    /// caller.
    /// </summary>
    public async Task InitializeAsync()
    {
        try
        {
            await InitializeAsyncInternal();
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to initialize Prompter module");
            // After a failed start the launch-listed gate is still armed, as
            // MarkLaunchPromptersListedAsync would do on success, so the registry is not left
            // waiting for a listing that will never finish.
            dispatcherQueueWrapper.TryEnqueue(prompterDeviceRegistry.MarkLaunchPromptersListed);
        }
    }

    /// <summary>
    /// The display-area handlers are attached before enumeration starts, so areas reported during
    /// enumeration reach OnDisplayAreaAvailable. Restoring the virtual prompters waits for that
    /// enumeration to finish.
    /// </summary>
    private async Task InitializeAsyncInternal()
    {
        // Warm up the ORT environment on a background thread so it is ready (already
        // initialized) before voice sync opens its first session, instead of doing the
        // native setup synchronously on the UI thread at that moment.
        WarmUpOrtEnvironmentInBackground();

        displayAreaService.DisplayAreaAdded += OnDisplayAreaAvailable;
        displayAreaService.DisplayAreaUpdated += OnDisplayAreaAvailable;
        // Kept as a task and awaited only at the end, so enumeration runs alongside device listing
        // and editor setup.
        var displayAreasEnumerated = displayAreaService.StartEnumeratingDisplayAreas();

        // Must come before the device subscriptions below. Any physical prompter that gets listed
        // calls SavePrompters, which writes the pending virtual records back alongside it; if the
        // dictionary were still empty, those records would disappear from settings.
        InitializeSavedVirtualPrompters();

        deviceRegistry.DeviceAdded += OnDeviceRegistryDeviceAdded;
        deviceRegistry.DeviceChanged += OnDeviceRegistryDeviceChanged;
        deviceRegistry.DeviceRemoved += OnDeviceRegistryDeviceRemoved;
        // From this point OnPrompterEvent receives native prompter events.
        prompterEventDispatcher.RegisterPrompterHandler(this);

        // List every prompter already connected, awaiting each one so the registry knows,
        // armed, when the last of those connected at launch has been added — ending the
        // window in which a listing prompter appears listed before it really is.
        var launchPrompters = deviceRegistry.GetDevices(DeviceCategory.Prompter)
            .Select(device => device.PrompterIdentity).OfType<PrompterNativeIdentity>()
            .Select(identity => AddPrompterDevice(ToPrompterDeviceId(identity))).ToList();
        // Not awaited: startup continues with the editor while the launch prompters finish listing
        // on the UI queue.
        MarkLaunchPromptersListedAsync(launchPrompters);

        // Prompters listed before the editor exists skip its notification through the
        // null-conditional call. InitializeEditor then passes the whole current list once the
        // editor is created.
        await InitializeEditor();

        var addDeviceAction = new PrompterAddVirtualMenuItem(localizationManager.Get("Prompter_Add_Entry"), OnAddVirtualPrompter);
        navigationInterface.RegisterAddDeviceAction(addDeviceAction);

        // Wait for display areas before restoring the saved virtual prompters.
        await displayAreasEnumerated;
        // LoadSavedPrompters logs its own failures, so a restore error never reaches the catch in
        // InitializeAsync.
        await LoadSavedPrompters();
    }

    /// <summary>
    /// Creates the editor view model, initializes chat, registers the script editor sidebar entry
    /// and hands both to the launcher. The final notification gives the editor every prompter
    /// listed so far.
    /// </summary>
    private async Task InitializeEditor()
    {
        _editorViewModel = await editorFactory.CreateEditorViewModel();
        await chatService.InitializeAsync();

        var scriptEditorContext = new PrompterEditorNavigationContext(_editorViewModel);
        // The returned guid is kept in _scriptEditorNavGuid as the fallback selection used by
        // RemovePrompterViewModel.
        _scriptEditorNavGuid = navigationInterface.AddAction(new NavigationData(localizationManager.Get("Prompter_Script_Entry"), scriptEditorContext));

        prompterEditorLauncher.Configure(_editorViewModel, _scriptEditorNavGuid);
        _editorViewModel.NotifyAvailablePrompters(_prompterViewModel);
    }

    /// <summary>
    /// Fire-and-forget: the task returned by the wrapper is discarded, so a failure is visible only
    /// through the logged warning.
    /// </summary>
    private void WarmUpOrtEnvironmentInBackground()
    {
        task.Run(() =>
        {
            try
            {
                // Resolving the service from the container is the whole warm-up; the resolved
                // instance itself is discarded.
                _ = serviceProvider.GetRequiredService<IOrtEnvironmentService>();
                logger.LogInformation("ORT environment warmed up in the background");
            }
            catch (Exception ex)
            {
                // Non-fatal: voice sync will surface the load failure when a model is needed.
                logger.LogWarning(ex, "Background warm-up of the ORT environment failed; voice sync will surface the failure when a model is loaded");
            }
        });
    }

    /// <summary>
    /// Handles both added and updated display areas. An area without identity cannot be matched to
    /// a device, so it is ignored.
    /// </summary>
    private void OnDisplayAreaAvailable(object? sender, DisplayAreaInfo displayAreaInfo)
    {
        if (_isDisposed || !displayAreaInfo.HasIdentity())
        {
            return;
        }

        // The list is read inside the UI queue, where it is also modified. Matching prompters are
        // re-applied one after another, each waiting for the previous one to finish.
        _ = dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            // Re-apply the display state of every prompter whose enabled display is this area.
            var attachedViewModels = _prompterViewModel.OfType<ObvotoPrompterViewModel>()
                .Where(vm => vm.DeviceModel.DeviceInformation.DisplayState == PROMPTER_DISPLAY_STATE.DISPLAY_STATE_ENABLED
                             && PrompterDisplayAttachmentMatcher.IsDisplayAttachedToDevice(vm.DeviceModel.DeviceInformation, displayAreaInfo))
                .ToList();
            foreach (var viewModel in attachedViewModels)
            {
                // enumerate false reuses the view model's stored device information instead of
                // enumerating devices again.
                await ApplyDisplayStateAsync(viewModel, enumerate: false);
            }
        });
    }

    /// <summary>
    /// Each case only logs a message or starts queued work and discards its task, so the callback
    /// returns at once. Event types not listed here are ignored.
    /// </summary>
    public void OnPrompterEvent(PROMPTER_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        if (_isDisposed)
        {
            return;
        }

        switch (eventType)
        {
            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_PROMPTER_DISPLAY_CHANGED:
                // A display change leads to a fresh enumeration of this device through
                // RefreshDisplayStateAsync.
                _ = OnPrompterDisplayChangedAsync(PrompterDeviceId.Create(data.prompterDeviceId));
                break;
            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_PROMPTER_USB_DEVICE_REMOVED:
                // Only logged: the prompter keeps its entry.
                logger.LogInformation("Prompter {SerialNumber} is absent, removal deferred", PrompterDeviceId.Create(data.prompterDeviceId).SerialNumber);
                break;

            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_PROMPTER_USB_DEVICE_ADDED:
                logger.LogInformation("Prompter {SerialNumber} is back on the bus", PrompterDeviceId.Create(data.prompterDeviceId).SerialNumber);
                break;
            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_PROMPTER_USB_READY:
            {
                // The device is ready for use again; refresh its display state.
                var readyDeviceId = PrompterDeviceId.Create(data.prompterDeviceId);
                logger.LogInformation("Prompter {SerialNumber} is ready again", readyDeviceId.SerialNumber);
                _ = OnPrompterDisplayChangedAsync(readyDeviceId);
                break;
            }
            case EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_PROMPTER_REBIND_DEVICE_FAILED:
            {
                // Rebinding failed: treat the display as lost and re-apply the current state.
                var failedDeviceId = PrompterDeviceId.Create(data.prompterDeviceId);
                logger.LogWarning("Prompter {SerialNumber} could not be rebound", failedDeviceId.SerialNumber);
                _ = OnPrompterRebindFailedAsync(failedDeviceId);
                break;
            }
        }
    }

    /// <summary>
    /// Unlike a plain refresh, handleLost first moves an Initialized prompter to its disconnected
    /// display state; the device is then enumerated and its state re-applied.
    /// </summary>
    private Task OnPrompterRebindFailedAsync(PrompterDeviceId prompterDeviceId)
    {
        return dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            if (_isDisposed || FindPhysicalPrompterViewModel(prompterDeviceId) is not {} viewModel)
            {
                return;
            }
            await ApplyDisplayStateAsync(viewModel, enumerate: true, handleLost: true);
        });
    }

    private Task OnPrompterDisplayChangedAsync(PrompterDeviceId prompterDeviceId)
    {
        return dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            if (_isDisposed)
            {
                return;
            }
            // A display change can arrive before TryCreatePhysicalPrompter has listed the device.
            // The event is dropped here, because creation runs its own refresh once the view model
            // exists.
            if (FindPhysicalPrompterViewModel(prompterDeviceId) is not {} viewModel)
            {
                logger.LogDebug("Display of prompter {SerialNumber} changed before its view model exists", prompterDeviceId.SerialNumber);
                return;
            }
            await RefreshDisplayStateAsync(viewModel);
        });
    }

    /// <summary>
    /// Serves both DeviceAdded and DeviceChanged. Devices that are not prompters, and prompters
    /// without a native identity, are ignored.
    /// </summary>
    private void OnDeviceRegistryDeviceAdded(object? sender, DeviceDescriptor e)
    {
        if (e.Category != DeviceCategory.Prompter || e.PrompterIdentity is not { } nativeIdentity)
        {
            return;
        }

        OnPrompterDeviceAdded(this, ToPrompterDeviceId(nativeIdentity));
    }

    private void OnDeviceRegistryDeviceChanged(object? sender, DeviceDescriptor e) => OnDeviceRegistryDeviceAdded(sender, e);

    private void OnDeviceRegistryDeviceRemoved(object? sender, DeviceDescriptor e)
    {
        if (e.Category != DeviceCategory.Prompter || e.PrompterIdentity is not { } nativeIdentity)
        {
            return;
        }

        OnPrompterDeviceRemoved(this, ToPrompterDeviceId(nativeIdentity));
    }

    /// <summary>
    /// Builds the id from the product id, vendor id and serial number of the native identity.
    /// </summary>
    private static PrompterDeviceId ToPrompterDeviceId(PrompterNativeIdentity nativeIdentity)
        => new(nativeIdentity.ProductId, nativeIdentity.VendorId, nativeIdentity.SerialNumber);

    private void OnPrompterDeviceAdded(object? sender, PrompterDeviceId prompterDeviceId)
    {
        _ = AddPrompterDevice(prompterDeviceId);
    }

    private Task AddPrompterDevice(PrompterDeviceId prompterDeviceId)
    {
        // Runs on the UI thread; known devices get their display state refreshed.
        return TryCreatePhysicalPrompter(prompterDeviceId);
    }

    // Arms the registry's "data ready" gate once every prompter connected at launch has been
    // added — including the failed ones, hence the finally — so a listing prompter shows
    // Listing until its view model actually exists.
    private async Task MarkLaunchPromptersListedAsync(IReadOnlyCollection<Task> launchPrompters)
    {
        try
        {
            // The await rethrows a failure only after every listing task has completed, so the
            // gate in finally is never armed before all launch prompters are done.
            await Task.WhenAll(launchPrompters);
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Listing a prompter connected at launch failed");
        }
        finally
        {
            // Queued onto the UI thread, the same queue the launch prompters were listed on.
            dispatcherQueueWrapper.TryEnqueue(prompterDeviceRegistry.MarkLaunchPromptersListed);
        }
    }

    /// <summary>
    /// Removal takes the view model out entirely. The prompter is listed again only if the registry
    /// reports the device again.
    /// </summary>
    private void OnPrompterDeviceRemoved(object? sender, PrompterDeviceId prompterDeviceId)
    {
        logger.LogInformation("Prompter device removed event received: {SerialNumber}", prompterDeviceId.SerialNumber);

        dispatcherQueueWrapper.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                logger.LogDebug("Ignoring queued device-removed callback for serial {SerialNumber}; Prompter module is already disposed (app shutting down)", prompterDeviceId.SerialNumber);
                return;
            }

            var viewModel = FindPhysicalPrompterViewModel(prompterDeviceId);
            if (viewModel == null)
            {
                logger.LogWarning("Device removal event received for {SerialNumber} but device not found in view models", prompterDeviceId.SerialNumber);
                return;
            }

            logger.LogInformation("Removing prompter device {SerialNumber} from UI", prompterDeviceId.SerialNumber);
            RemovePrompterViewModel(viewModel);
        });
    }

    private async Task LoadSavedPrompters()
    {
        try
        {
            await LoadSavedPromptersInternal();
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to load saved prompters");
        }
    }

    /// <summary>
    /// Iterates over a snapshot because AddPrompterViewModel removes each record from
    /// _pendingSavedVirtualPrompters as it is adopted. Records are restored one at a time on the UI
    /// queue, and the next one starts only after the previous one has finished.
    /// </summary>
    private async Task LoadSavedPromptersInternal()
    {
        foreach (var record in _pendingSavedVirtualPrompters.Values.ToList())
        {
            await dispatcherQueueWrapper.EnqueueAsync(async () =>
            {
                var viewModel = await prompterViewModelFactory.ReloadVirtualAsync(record);
                AddPrompterViewModel(viewModel);
            });
        }
    }

    /// <summary>
    /// Public way to create a virtual prompter; it follows the same path as the sidebar's add
    /// action.
    /// </summary>
    public Task CreateVirtualPrompterAsync() => OnAddVirtualPrompter();

    /// <summary>
    /// The check runs on the UI queue where the list lives. A new virtual prompter is created only
    /// when no existing one has a sidebar entry to show.
    /// </summary>
    public async Task ShowVirtualPrompterAsync()
    {
        if (!await dispatcherQueueWrapper.EnqueueAsync<bool>(HandleVirtualPrompterDisplayRequest))
        {
            await OnAddVirtualPrompter();
        }
    }

    private async Task OnAddVirtualPrompter()
    {
        // Base the "Virtual Prompter N" numbering on the names currently in use rather than
        // on how many virtual prompters exist. Deriving it from the count collided once one
        // of them was known by a different name: removing Virtual Prompter 1 then dropped
        // the count to 2 and produced a duplicate "Virtual Prompter 2".
        var usedNames = _prompterViewModel.OfType<VirtualPrompterViewModel>().Select(vp => vp.Name).ToHashSet();
        // Example: with Virtual Prompter 1 and Virtual Prompter 3 in use, the loop stops at 2.
        // With no virtual prompters at all, the number stays 1.
        var number = 1;
        while (usedNames.Contains($"Virtual Prompter {number}"))
        {
            number++;
        }

        var name = $"Virtual Prompter {number}";
        // A reclaimed id belongs to a previously removed virtual prompter, and its display is
        // loaded from a record under the new name. Otherwise a fresh display is created on the
        // primary display.
        var disconnectedId = virtualPrompterReconnectService.TryReclaimDisconnectedId();
        IPrompterDisplay display = disconnectedId != null
            ? prompterDisplayFactory.LoadVirtualPrompterDisplay(new PrompterRecord(disconnectedId, name, PrompterType.VirtualPrompter))
            : prompterDisplayFactory.CreateVirtualPrompterDisplay(name, displayAreaService.PrimaryDisplay);

        // The fixed and floating display ids both start as the display area the new display opened
        // on, and the window mode starts as Notch; all three are scoped by serial number.
        settings.Set(Settings.FixedDisplayId.WithScope(display.PrompterDisplayId.SerialNumber), display.DisplayArea.DisplayDeviceId);
        settings.Set(Settings.FloatingDisplayId.WithScope(display.PrompterDisplayId.SerialNumber), display.DisplayArea.DisplayDeviceId);
        settings.Set(Settings.WindowMode.WithScope(display.PrompterDisplayId.SerialNumber), PrompterWindowMode.Notch);
        // New virtual prompters start as not onboarded.
        settings.SetIsDeviceOnboarded(display.PrompterDisplayId.SerialNumber, false);
        if (disconnectedId != null)
        {
            logger.LogInformation("Adding virtual prompter: {Name}, reattaching to previously disconnected id {Id}", name, disconnectedId);
        }
        else
        {
            logger.LogInformation("Adding virtual prompter: {Name}", name);
        }

        // The view model is created and listed on the UI queue, where _prompterViewModel and the
        // navigation map are modified. It is then saved and its new entry is selected.
        await dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            var viewModel = await prompterViewModelFactory.CreateVirtualAsync(display);
            AddPrompterViewModel(viewModel);
            SavePrompters();

            // Reveal the new virtual prompter by selecting its navigation entry.
            navigationInterface.SelectEntry(_navigationEntryMap[viewModel.Id]);
        });
    }

    /// <summary>
    /// Returns null for a virtual prompter without a sidebar entry, so the caller can filter those
    /// out with OfType&lt;Guid&gt;.
    /// </summary>
    private System.Guid? GetNavbarEntry(VirtualPrompterViewModel vp)
    {
        return _navigationEntryMap.TryGetValue(vp.Id, out var guid) ? guid : (Guid?)null;
    }

    /// <summary>
    /// Runs on the UI queue. Surfaces an existing virtual prompter, selecting the first one unless
    /// one is already selected; false when there is none to show.
    /// </summary>
    private bool HandleVirtualPrompterDisplayRequest()
    {
        // Ids keep the list order, so navigationIds[0] is the earliest-listed virtual prompter
        // that has an entry.
        var navigationIds = _prompterViewModel.OfType<VirtualPrompterViewModel>().Select(GetNavbarEntry).OfType<Guid>().ToList();
        if (navigationIds.Count == 0)
        {
            return false;
        }

        // If any virtual prompter's entry is already selected, the selection is left unchanged.
        if (!navigationIds.Any(navigationInterface.IsSelected))
        {
            navigationInterface.SelectEntry(navigationIds[0]);
        }

        return true;
    }

    /// <summary>
    /// Only a virtual prompter sender is acted on; a remove request from any other sender is
    /// ignored.
    /// </summary>
    private void OnVirtualPrompterRemoveRequested(object? sender, EventArgs e)
    {
        if (sender is not VirtualPrompterViewModel viewModel)
        {
            return;
        }

        RemovePrompterViewModel(viewModel);
    }

    /// <summary>
    /// Starts an inline rename of the prompter's sidebar entry, if it has one.
    /// </summary>
    private void OnPrompterRenameRequested(object? sender, EventArgs e)
    {
        if (sender is not BasePrompterViewModel viewModel)
        {
            return;
        }

        if (_navigationEntryMap.TryGetValue(viewModel.Id, out var entryGuid))
        {
            navigationInterface.BeginRenameEntry(entryGuid);
        }
    }

    /// <summary>
    /// Pushes the new name to the sidebar title, the editor's prompter list and the device
    /// registry, then persists it through SavePrompters.
    /// </summary>
    private void OnPrompterNameChanged(object? sender, EventArgs e)
    {
        if (sender is not BasePrompterViewModel viewModel)
        {
            return;
        }

        logger.LogInformation("Prompter {SerialNumber} name changed to {Name}", viewModel.Id.SerialNumber, viewModel.Name);

        if (_navigationEntryMap.TryGetValue(viewModel.Id, out var entryGuid))
        {
            navigationInterface.UpdateEntryTitle(entryGuid, viewModel.Name);
        }

        _editorViewModel?.NotifyAvailablePrompters(_prompterViewModel);
        prompterDeviceRegistry.NotifyChanged();
        SavePrompters();
    }

    /// <summary>
    /// Reached from a virtual prompter's remove request or a device-removed event. Everything that
    /// reads the list synchronously is updated first; only the uninitialize, dispose and settings
    /// cleanup run later on the queue.
    /// </summary>
    private void RemovePrompterViewModel(BasePrompterViewModel viewModel)
    {
        var isVirtual = viewModel is VirtualPrompterViewModel;

        // Close out the open usage session before the view model is torn down.
        usageTracker.Detach(viewModel);

        // Detach event wiring before teardown so no interleaved callbacks fire against
        // a half-disposed viewmodel.
        viewModel.RequestRename -= OnPrompterRenameRequested;
        viewModel.NameChanged -= OnPrompterNameChanged;
        if (viewModel is VirtualPrompterViewModel vp)
        {
            vp.RequestRemove -= OnVirtualPrompterRemoveRequested;
        }
        if (viewModel is ObvotoPrompterViewModel physicalVm)
        {
            physicalVm.ReconnectRequested -= RefreshDisplayStateAsync;
        }

        // Drop the sidebar entry; if an entry is absent the viewmodel is still torn down cleanly.
        if (_navigationEntryMap.Remove(viewModel.Id, out var navGuid))
        {
            try
            {
                // The selected state must be read before RemoveEntry, because the entry no longer
                // exists afterwards.
                var wasSelected = navigationInterface.IsSelected(navGuid);
                navigationInterface.RemoveEntry(navGuid);

                // Removing the selected device falls back to the first remaining device,
                // else the editor.
                if (wasSelected)
                {
                    // This view model's entry has already been removed from the map, so only
                    // remaining prompters are candidates. An empty map yields Guid.Empty, and the
                    // editor entry is selected instead.
                    var fallbackGuid = _navigationEntryMap.Values.FirstOrDefault();
                    navigationInterface.SelectEntry(fallbackGuid != default ? fallbackGuid : _scriptEditorNavGuid);
                }
            }
            catch (ObjectDisposedException ex)
            {
                logger.LogWarning(ex, "Skipped navigation cleanup for removed prompter {SerialNumber}; app appears to be shutting down", viewModel.Id.SerialNumber);
            }
        }

        viewModel.NavbarSelectionRequested -= OnNavbarSelectionRequested;
        viewModel.ChatAccountsRequested -= OnChatAccountsRequested;

        // Removed synchronously, so any display-state work still waiting on this device's lock
        // fails IsApplicable and returns without acting.
        _prompterViewModel.Remove(viewModel);
        _editorViewModel?.NotifyAvailablePrompters(_prompterViewModel);
        // Physical prompters are removed from the registry with permanent false, virtual ones with
        // permanent true.
        prompterDeviceRegistry.Remove(viewModel.SerialNumber, permanent: isVirtual);

        if (isVirtual)
        {
            // Let a later virtual prompter reclaim this id.
            virtualPrompterReconnectService.OnVirtualPrompterDisconnected(viewModel.SerialNumber);
        }

        // Uninitialize asynchronously; per-prompter settings are cleared afterwards so a
        // re-added virtual prompter gets clean defaults.
        dispatcherQueueWrapper.TryEnqueue(async () =>
        {
            // UninitializeViewModelAsync waits for the device lock, so a refresh already running
            // for this device finishes before teardown begins. Dispose follows only after
            // uninitialize has completed.
            await UninitializeViewModelAsync(viewModel);
            viewModel.Dispose();

            if (isVirtual)
            {
                // Clears the prompter's whole settings category, keyed by its serial number.
                settings.ResetCategory($"Prompter.{viewModel.Id.SerialNumber}");
            }

            // Saved again after teardown; the view model is already gone from the list, so its
            // record is left out.
            SavePrompters();
        });
    }

    /// <summary>
    /// Returns the queued task, which lets MarkLaunchPromptersListedAsync wait for the listing
    /// itself. The display refresh at the end is not awaited, so the task completes once the view
    /// model is listed, not once its display has been applied.
    /// </summary>
    private Task TryCreatePhysicalPrompter(PrompterDeviceId prompterDeviceId)
    {
        // Prompter creation runs on the UI thread.
        return dispatcherQueueWrapper.EnqueueAsync(() =>
        {
            if (_isDisposed)
            {
                return;
            }

            // A device already present, matched by IsSamePhysicalDevice, is only refreshed, so
            // repeated add or change events never list it twice.
            if (FindPhysicalPrompterViewModel(prompterDeviceId) is { } existingViewModel)
            {
                // Already listed: refresh its display state.
                _ = RefreshDisplayStateAsync(existingViewModel);
                return;
            }

            var device = prompterDeviceSupportService.DescribeUsbDevice(prompterDeviceId);
            // An unsupported device type gets no display, no view model and no saved record.
            if (!device.PrompterDeviceType.IsSupportedPrompterType())
            {
                logger.LogInformation("Not listing prompter {SerialNumber}: device type {DeviceType} is not supported", prompterDeviceId.SerialNumber, device.PrompterDeviceType);
                return;
            }
            // The display starts with DisplayAreaInfo.Default, which has no identity;
            // ApplyDisplayStateCoreAsync attaches the real area later.
            var display = prompterDisplayFactory.CreatePhysicalPrompterDisplay(device.GetProductName(), device.PrompterDeviceId.SerialNumber, device.PrompterDeviceType, DisplayAreaInfo.Default);
            AddPrompterViewModel(prompterViewModelFactory.CreatePhysical(display, device));
            SavePrompters();

            // Looked up again because AddPrompterViewModel may have discarded the new view model
            // as a duplicate; the refresh then targets whichever view model is listed.
            if (FindPhysicalPrompterViewModel(prompterDeviceId) is not {} viewModel)
            {
                return;
            }
            _ = RefreshDisplayStateAsync(viewModel);
        });
    }

    /// <summary>
    /// Used for new or changed devices and as the handler for ReconnectRequested; it always
    /// enumerates the device afresh.
    /// </summary>
    private Task RefreshDisplayStateAsync(ObvotoPrompterViewModel viewModel)
    {
        return ApplyDisplayStateAsync(viewModel, enumerate: true);
    }

    /// <summary>
    /// Applies the device's current display state on the device's lock: display-area
    /// changes and plain refresh requests can race and must run one at a time, and no
    /// process-wide lock is held across the async pipeline.
    /// </summary>
    private async Task ApplyDisplayStateAsync(ObvotoPrompterViewModel viewModel, bool enumerate, bool handleLost = false)
    {
        var deviceLock = GetDeviceLock(viewModel.SerialNumber);
        await deviceLock.WaitAsync();
        try
        {
            // Re-check under the lock: the viewmodel may have been removed while waiting.
            if (!IsApplicable(viewModel))
            {
                return;
            }

            // Runs under the lock, so the disconnect is applied before the fresh device state is
            // read.
            if (handleLost && viewModel.Status == PrompterDeviceStatus.Initialized)
            {
                viewModel.OnDisplayDisconnected();
            }

            var device = viewModel.DeviceModel.DeviceInformation;
            if (enumerate)
            {
                // Fresh enumeration snapshot of the device's link state.
                var prompterDeviceId = device.PrompterDeviceId;
                // Enumeration runs on a background task. If the device is no longer enumerated, or
                // the view model was removed during the await, nothing is applied.
                if (await task.Run(() => prompterDeviceSupportService.EnumerateDevices().FirstOrDefault(d => d.PrompterDeviceId.IsSamePhysicalDevice(prompterDeviceId))) is not {} enumerated || !IsApplicable(viewModel))
                {
                    return;
                }

                // From here the enumerated snapshot replaces the stored device information for the
                // rest of this apply.
                device = enumerated;
            }

            await ApplyDisplayStateCoreAsync(viewModel, device);
        }
        catch (Exception ex)
        {
            // Failures are logged per device and never propagate, because most callers discard the
            // returned task.
            logger.LogWarning(ex, "Failed to apply the display state of prompter {SerialNumber}", viewModel.SerialNumber);
        }
        finally
        {
            // Released in finally, including after the early returns, so the next apply or
            // teardown for this serial can proceed.
            deviceLock.Release();
        }
    }

    /// <summary>
    /// A view model counts as live only while the module is not disposed and it is still in the
    /// list. The check is repeated after each await, since removal can happen in between.
    /// </summary>
    private bool IsApplicable(ObvotoPrompterViewModel viewModel) => !_isDisposed && _prompterViewModel.Contains(viewModel);

    /// <summary>
    /// Creates the semaphore on first use for a serial number. Entries stay in the dictionary, so
    /// every later caller for the same serial number gets the same semaphore, even after the view
    /// model has been replaced.
    /// </summary>
    private SemaphoreSlim GetDeviceLock(string serialNumber)
    {
        if (!_physicalPrompterLocks.TryGetValue(serialNumber, out var deviceLock))
        {
            deviceLock = new SemaphoreSlim(1, 1);
            _physicalPrompterLocks[serialNumber] = deviceLock;
        }

        return deviceLock;
    }

    private async Task UninitializeViewModelAsync(BasePrompterViewModel viewModel)
    {
        // Hold the device lock while tearing down so a display-state refresh never observes
        // the view model mid-uninitialize; virtual prompters have no refresh path.
        var deviceLock = viewModel is ObvotoPrompterViewModel ? GetDeviceLock(viewModel.SerialNumber) : null;
        if (deviceLock != null)
        {
            await deviceLock.WaitAsync();
        }

        try
        {
            await viewModel.UninitializeAsync();
        }
        finally
        {
            deviceLock?.Release();
        }
    }

    /// <summary>
    /// With the display not enabled, an Initialized prompter is disconnected, a DisplayDisconnected
    /// one is left as it is, and any other status is initialized. With it enabled but no matching
    /// area, only an Uninitialized prompter is initialized. With a matched area, the area is
    /// attached, and the prompter is either published as-is or initialized in the mode the resolver
    /// picks.
    /// </summary>
    private async Task ApplyDisplayStateCoreAsync(ObvotoPrompterViewModel viewModel, PrompterDeviceInformation device)
    {
        var serialNumber = device.PrompterDeviceId.SerialNumber;
        // Called before any branch, so every path below passes this device information to the view
        // model first, including the early returns.
        viewModel.UpdateResolvedDeviceInformation(device);

        if (device.DisplayState != PROMPTER_DISPLAY_STATE.DISPLAY_STATE_ENABLED)
        {
            logger.LogInformation("Prompter display for serial {SerialNumber} is {DisplayState} while status is {Status}", serialNumber, device.DisplayState, viewModel.Status);

            if (viewModel.Status == PrompterDeviceStatus.Initialized)
            {
                viewModel.OnDisplayDisconnected();
                return;
            }

            // Any status other than Initialized and DisplayDisconnected is initialized even though
            // no display is enabled.
            if (viewModel.Status != PrompterDeviceStatus.DisplayDisconnected)
            {
                await viewModel.InitializeAsync();
            }

            return;
        }

        var displayArea = FindDisplayAreaForDevice(device);
        // No identity means FindDisplayAreaForDevice fell back to DisplayAreaInfo.Default.
        if (!displayArea.HasIdentity())
        {
            // The display link came up but the new display is not enumerated yet (hotplug
            // race); refresh the enumeration once and re-check before giving up.
            await displayAreaService.RefreshAsync();
            // RefreshAsync yields, so the view model may have been removed in the meantime.
            if (!IsApplicable(viewModel))
            {
                return;
            }
            displayArea = FindDisplayAreaForDevice(device);
        }
        if (!displayArea.HasIdentity())
        {
            logger.LogInformation("Prompter display {UniqueId} for serial {SerialNumber} is attached but not listed as a usable display area yet", device.PrompterIdentity.UniqueId, serialNumber);

            // Other statuses are left unchanged until a later display-area event or refresh
            // re-applies the state.
            if (viewModel.Status == PrompterDeviceStatus.Uninitialized)
            {
                await viewModel.InitializeAsync();
            }

            return;
        }

        logger.LogInformation("Prompter display for serial {SerialNumber} matched display area {SzDevice} bounds={Bounds} (monitor {PersistentDisplayId}) while status is {Status}", serialNumber, displayArea.SzDevice, displayArea.MonitorBounds, device.PrompterIdentity.PersistentDisplayId, viewModel.Status);
        // Attached before the status check, so an already Initialized prompter also moves to the
        // matched area.
        viewModel.AttachDisplay(displayArea);

        if (viewModel.Status == PrompterDeviceStatus.Initialized)
        {
            // Already initialized: only publish the attached display.
            displayAttachmentPublisher.PublishDisplayAttached(viewModel.DeviceModel.DeviceInformation, displayArea);
            return;
        }

        // The mode depends on the current status, display link support and whether a display link
        // update is running; the rules live in the resolver.
        var initializationMode = PhysicalPrompterInitializationModeResolver.Resolve(viewModel.Status, viewModel.SupportsDisplayLink, viewModel.IsDisplayLinkUpdateRunning);
        logger.LogInformation("Prompter display {DisplayDevice} attached for serial {SerialNumber}; initializing with {InitializationMode} from status {Status}", displayArea.SzDevice, serialNumber, initializationMode, viewModel.Status);
        await InitializePhysicalPrompterForAttachedDisplayAsync(viewModel, initializationMode);

        // Published only if initialization actually reached Initialized; any other outcome
        // publishes nothing.
        if (viewModel.Status == PrompterDeviceStatus.Initialized)
        {
            displayAttachmentPublisher.PublishDisplayAttached(viewModel.DeviceModel.DeviceInformation, displayArea);
        }
    }

    /// <summary>
    /// Any mode other than Reconnect and AfterDriverInstall falls through to a plain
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

    /// <summary>
    /// Matches with IsSamePhysicalDevice rather than equality and returns the first matching
    /// physical view model, or null when none matches.
    /// </summary>
    private ObvotoPrompterViewModel? FindPhysicalPrompterViewModel(PrompterDeviceId prompterDeviceId)
    {
        return _prompterViewModel.OfType<ObvotoPrompterViewModel>()
            .FirstOrDefault(vm => vm.DeviceModel.DeviceInformation.PrompterDeviceId.IsSamePhysicalDevice(prompterDeviceId));
    }

    /// <summary>
    /// Finds the display area attached to the device, or the default area when none matches.
    /// </summary>
    private DisplayAreaInfo FindDisplayAreaForDevice(PrompterDeviceInformation device)
    {
        // When several areas match, the first one in the service's DisplayAreas enumeration is
        // used.
        return displayAreaService.DisplayAreas.Values.FirstOrDefault(area => PrompterDisplayAttachmentMatcher.IsDisplayAttachedToDevice(device, area))
               ?? DisplayAreaInfo.Default;
    }

    /// <summary>
    /// The single path that lists a prompter. It rejects a second physical view model for the same
    /// device, wires events, registers the sidebar entry, the list, the editor and the registry,
    /// and finally starts usage tracking; RemovePrompterViewModel undoes these steps.
    /// </summary>
    private void AddPrompterViewModel(BasePrompterViewModel viewModel)
    {
        if (viewModel is ObvotoPrompterViewModel candidate && FindPhysicalPrompterViewModel(candidate.DeviceModel.DeviceInformation.PrompterDeviceId) is { } existingViewModel)
        {
            logger.LogWarning("Discarding unexpected duplicate physical prompter view model for serial {SerialNumber}; existing status is {ExistingStatus}, duplicate display identity present: {HasDisplayIdentity}",
                candidate.DeviceModel.DeviceInformation.PrompterDeviceId.SerialNumber,
                existingViewModel.Status,
                candidate.PrompterDisplay.DisplayArea.HasIdentity());

            // The duplicate is disposed before any event or entry has been attached to it, so
            // nothing in this class refers to it.
            viewModel.Dispose();
            return;
        }

        viewModel.RequestRename += OnPrompterRenameRequested;
        viewModel.NameChanged += OnPrompterNameChanged;
        if (viewModel is VirtualPrompterViewModel vp)
        {
            // Adopting the record supersedes the pending entry saved for it on the last shutdown.
            _pendingSavedVirtualPrompters.Remove(viewModel.Id.SerialNumber);
            vp.RequestRemove += OnVirtualPrompterRemoveRequested;
        }
        if (viewModel is ObvotoPrompterViewModel physicalVm)
        {
            physicalVm.ReconnectRequested += RefreshDisplayStateAsync;
        }

        var contextMenuItems = PrompterContextMenu.Create(viewModel, localizationManager);
        var navigationContext = new PrompterDeviceNavigationContext(viewModel);

        // The entry carries the view model's ApplyName as its rename callback, and the view model
        // itself.
        var navGuid = navigationInterface.AddDevice(new NavigationData(viewModel.Name, navigationContext, contextMenuItems, viewModel.ApplyName, viewModel));
        // The indexer overwrites an existing entry with the same Id rather than throwing.
        _navigationEntryMap[viewModel.Id] = navGuid;
        _prompterViewModel.Add(viewModel);
        _editorViewModel?.NotifyAvailablePrompters(_prompterViewModel);
        prompterDeviceRegistry.Add(viewModel);

        viewModel.NavbarSelectionRequested += OnNavbarSelectionRequested;
        viewModel.ChatAccountsRequested += OnChatAccountsRequested;
        // Open the usage session only once the view model is registered.
        usageTracker.Attach(viewModel);
    }

    private void OnNavbarSelectionRequested(object? sender, EventArgs e)
    {
        if (sender is not BasePrompterViewModel viewModel)
        {
            return;
        }

        if (_navigationEntryMap.TryGetValue(viewModel.Id, out var navGuid))
        {
            navigationInterface.SelectEntry(navGuid);
        }
    }

    /// <summary>
    /// Selects the prompter's entry first, then brings the main window forward.
    /// </summary>
    private void OnChatAccountsRequested(object? sender, EventArgs e)
    {
        OnNavbarSelectionRequested(sender, e);

        // Bring the main window up so the chat accounts can be shown.
        ApplicationBase.Current.ShowMainWindow();
    }

    /// <summary>
    /// Live records come first in the concatenation, so for a duplicate Id the live record wins
    /// over a pending one. Example: a pending record and a live view model that both have Id A are
    /// saved as the live record only.
    /// </summary>
    private void SavePrompters()
    {
        var saved = _prompterViewModel.Select(vm => vm.ToRecord()).Concat(_pendingSavedVirtualPrompters.Values)
            .GroupBy(record => record.Id).Select(group => group.First()).ToList();
        settings.Set(Settings.Prompters, saved);
    }

    /// <summary>
    /// Only virtual records are kept pending. Physical prompters are rebuilt from connected
    /// devices, so a saved physical prompter that is not connected is left out of settings on the
    /// next save.
    /// </summary>
    private void InitializeSavedVirtualPrompters()
    {
        _pendingSavedVirtualPrompters.Clear();
        foreach (var record in settings.Get(Settings.Prompters).Where(record => record.Type == PrompterType.VirtualPrompter))
        {
            _pendingSavedVirtualPrompters[record.Id] = record;
        }
    }

    /// <summary>
    /// Returns early once _isDisposed is set, and sets it before unsubscribing so callbacks already
    /// queued return early. Each view model is uninitialized under its device lock, all of them
    /// concurrently. View models are neither removed nor disposed here; Dispose does that.
    /// </summary>
    public async Task UninitializeAsync()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        UnsubscribeFromDeviceEvents();

        // Uninitialize all prompters concurrently.
        await Task.WhenAll(_prompterViewModel.ToList().Select(async viewModel =>
        {
            // ToList takes a snapshot first, so removals during the awaits cannot disturb the
            // iteration, and one failing prompter does not stop the others.
            try
            {
                await UninitializeViewModelAsync(viewModel);
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, "Failed to uninitialize prompter {SerialNumber}", viewModel.SerialNumber);
            }
        }));
    }

    /// <summary>
    /// Detaches the handlers attached in InitializeAsyncInternal and unregisters this instance from
    /// the native event dispatcher.
    /// </summary>
    private void UnsubscribeFromDeviceEvents()
    {
        displayAreaService.DisplayAreaAdded -= OnDisplayAreaAvailable;
        displayAreaService.DisplayAreaUpdated -= OnDisplayAreaAvailable;
        deviceRegistry.DeviceAdded -= OnDeviceRegistryDeviceAdded;
        deviceRegistry.DeviceChanged -= OnDeviceRegistryDeviceChanged;
        deviceRegistry.DeviceRemoved -= OnDeviceRegistryDeviceRemoved;
        prompterEventDispatcher.UnregisterPrompterHandler(this);
    }

    /// <summary>
    /// Synchronous teardown. It ends the usage sessions, detaches every handler the view models
    /// hold into this class, disposes the view models, and then disposes the editor, the semaphore
    /// and the script library service. Unlike RemovePrompterViewModel, it does not touch
    /// navigation, the registry or the saved settings.
    /// </summary>
    public void Dispose()
    {
        if (_hasDisposed)
        {
            return;
        }

        _hasDisposed = true;
        _isDisposed = true;
        UnsubscribeFromDeviceEvents();
        // Ends every session in one call, instead of one Detach per view model.
        usageTracker.EndAllSessions();

        // Unsubscribe before disposal - viewmodel teardown can re-fire request events.
        foreach (var disposable in _prompterViewModel.OfType<IDisposable>())
        {
            if (disposable is VirtualPrompterViewModel vp)
            {
                vp.RequestRemove -= OnVirtualPrompterRemoveRequested;
            }
            if (disposable is ObvotoPrompterViewModel physicalVm)
            {
                physicalVm.ReconnectRequested -= RefreshDisplayStateAsync;
            }
            if (disposable is BasePrompterViewModel baseVm)
            {
                baseVm.RequestRename -= OnPrompterRenameRequested;
                baseVm.NameChanged -= OnPrompterNameChanged;
                baseVm.NavbarSelectionRequested -= OnNavbarSelectionRequested;
                baseVm.ChatAccountsRequested -= OnChatAccountsRequested;
            }
            disposable.Dispose();
        }

        // The editor is still null if InitializeEditor never completed.
        _editorViewModel?.Dispose();
        _runtimeInitializationLock.Dispose();
        scriptLibraryService.Dispose();
    }
}
