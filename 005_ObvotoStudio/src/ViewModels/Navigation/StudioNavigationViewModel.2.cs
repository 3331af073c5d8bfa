/*
 * Builds and maintains the Studio navigation menu: a Devices section holding capture-device and
 * mocked-device entries, a "Connect device" placeholder shown while no device exists, and
 * Marketplace entries in the footer. Device entries arrive one at a time through AddDevice and
 * AddCaptureDevice, and each one passes through ApplyInitialSelection. That method restores the
 * selection saved in settings, or auto-selects a device once startup restoration is over.
 * FinalizeInitialSelection ends the startup phase after enumeration, picks a fallback selection
 * and raises InitialSelectionFinalized. Selection changes and the pane's open state are written
 * back to settings unless shutdown or the host has turned persistence off; recording and
 * permission updates reach capture entries through the dispatcher queue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Navigation;

using Settings = Obvoto.Studio.Configuration.Settings;
using MockDevices = Obvoto.Studio.Configuration.Settings.MockDevices;
using MockedDevice = Obvoto.Studio.Configuration.Settings.MockDevices.MockedDevice;

internal sealed partial class StudioNavigationViewModel :
    Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationViewModel<Obvoto.Studio.ViewModels.Navigation.StudioNavigationCategory>
    , global::System.IDisposable
{
    readonly Microsoft.Extensions.Logging.ILogger<StudioNavigationViewModel> _log;

    readonly ISettingsService _settings;
    readonly ILocalizationManager _localizationManager;
    readonly IDeviceSessionRegistry _deviceSessionRegistry;
    readonly IDispatcherQueueWrapper _dispatcher;
    readonly DeviceModelFactory _deviceModelFactory;
    readonly IAppCapabilityMonitor _permissionMonitor;
    readonly NavigationEntry<StudioNavigationCategory> _connectDeviceEntry;
    readonly INavigationHeaderEntry _devicesHeader;
    readonly MarketplaceLoginNavigationEntry _marketplaceLoginEntry;
    /// <summary>
    /// Last pane state chosen while persistence was enabled; it keeps the user's preference when
    /// the pane is opened or closed temporarily.
    /// </summary>
    bool _preferredNavigationPaneOpen;
    /// <summary>
    /// True while a saved selection key exists and its entry has not been matched yet; while it is
    /// set, devices are never auto-selected, so an entry enumerated later can still win.
    /// </summary>
    bool _startupRestorationInProgress;
    bool _initialSelectionFinalized;
    /// <summary>
    /// Set once by BeginShutdown and never cleared, so selection changes during teardown cannot
    /// overwrite the saved key.
    /// </summary>
    bool _isSelectionPersistenceSuppressed;

    /// <summary>
    ///     Fires exactly once after the initial device-session enumeration completes.
    /// </summary>
    internal event EventHandler? InitialSelectionFinalized;

    internal bool IsInitialSelectionFinalized => _initialSelectionFinalized;

    [global::CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    public partial bool IsNavigationPaneOpen { get; set; }

    /// <summary>
    /// When false, IsNavigationPaneOpen changes only affect the UI and leave both the preference
    /// field and settings untouched.
    /// </summary>
    bool _isNavigationPaneStatePersistenceEnabled = true;

    public StudioNavigationViewModel(
        ILogger<StudioNavigationViewModel> log,
        ISettingsService settings,
        ILocalizationManager localizationManager,
        IDeviceSessionRegistry deviceSessionRegistry,
        IDispatcherQueueWrapper dispatcher,
        DeviceModelFactory deviceModelFactory,
        IAppCapabilityMonitor permissionMonitor,
        IBasicMarketplace marketplace,
        MarketplaceViewModel marketplaceViewModel
    ) : base(localizationManager)
    {
        _log = log;

        _settings = settings;
        _localizationManager = localizationManager;
        _deviceSessionRegistry = deviceSessionRegistry;
        _dispatcher = dispatcher;
        _deviceModelFactory = deviceModelFactory;
        _permissionMonitor = permissionMonitor;

        // Assigning the property runs OnIsNavigationPaneOpenChanged while persistence is still
        // enabled, which writes the same value back to settings.
        _preferredNavigationPaneOpen = _settings.Get<bool>(Settings.IsNavigationPaneOpen);
        IsNavigationPaneOpen = _preferredNavigationPaneOpen;
        // Any saved key, including one for a device that has not appeared yet, puts the view model
        // into restoration mode until the key is matched or FinalizeInitialSelection runs.
        _startupRestorationInProgress = _settings.Get<string?>(Settings.LastSelectedNavigationKey) != null;

        // Migration runs only when no unified key exists, so a unified key always takes precedence
        // over the legacy device id.
        if (!_startupRestorationInProgress)
        {
            MigrateLegacyLastSelectedVideoDevice();
        }

        _deviceSessionRegistry.PropertyChanged += OnDeviceSessionRegistryPropertyChanged;
        _permissionMonitor.PermissionsChanged += OnPermissionsChanged;

        // The Devices header has to come from the base menu; SetAddDeviceCommand later attaches
        // actions to it, so the constructor throws if it is missing.
        var maybeDevicesHeader =
            MenuNavigationViewItems
                .OfType<INavigationCategory<StudioNavigationCategory>>()
                .Where(static e => e.Category == StudioNavigationCategory.Devices)
                .OfType<INavigationHeaderEntry>()
                .FirstOrDefault()
        ;

        if (maybeDevicesHeader is not null)
        {
            _devicesHeader = maybeDevicesHeader;
        }
        else
        {
            throw new InvalidOperationException("Failed to find Devices navigation header");
        }

        // The placeholder is added before the mocked devices. AddDevice removes it again for the
        // first device, and UpdateConnectDeviceEntryVisibility then settles its final state.
        _connectDeviceEntry = new NavigationEntry<StudioNavigationCategory> { Category = StudioNavigationCategory.Devices, Title = _localizationManager.Get("NavigationBar_ConnectDevice"), Context = new ConnectDeviceNavigationContext() };
        AddNavigationEntry(_connectDeviceEntry);

        AddFakeDevices();
        UpdateConnectDeviceEntryVisibility();

        _marketplaceLoginEntry = new(StudioNavigationCategory.Marketplace, marketplaceViewModel, localizationManager);
        this.AddFooterNavigationEntry(_marketplaceLoginEntry);

        var marketplaceEntry = new NavigationEntry<StudioNavigationCategory> { Title = _localizationManager.Get("NavigationBar_OpenMarketplace"), Category = StudioNavigationCategory.Marketplace, Context = new MarketplaceLaunchNavigationContext() };
        this.AddFooterNavigationEntry(marketplaceEntry);

        // Drops the first Marketplace-category item in the main menu list if it is an entry, not a
        // header, so the Marketplace entries added above are not duplicated in the main menu.
        if (
            MenuNavigationViewItems
                .OfType<INavigationCategory<StudioNavigationCategory>>()
                .FirstOrDefault(e => e.Category == StudioNavigationCategory.Marketplace) is INavigationEntry entryToRemove
        )
        {
            MenuNavigationViewItems.Remove(entryToRemove);
        }
    }

    /// <summary>
    ///     Migrates the legacy device-id persistence key to the unified navigation key.
    /// </summary>
    void MigrateLegacyLastSelectedVideoDevice()
    {
        var legacyDeviceId = _settings.Get<string?>(Settings.LastSelectedVideoDeviceId);
        if (legacyDeviceId == null)
        {
            return;
        }

        _log.LogDebug("Navigation: Migrating legacy LastSelectedVideoDeviceId to unified navigation key");
        // The legacy id is turned into the same key format CaptureDeviceNavigationContext
        // produces, so the matching capture device is recognized by ApplyInitialSelection.
        _settings.Set<string?>(Settings.LastSelectedNavigationKey, CaptureDeviceNavigationContext.PersistenceKeyFor(legacyDeviceId));
        // Restoration is switched on here because the constructor computed the flag before the key
        // existed.
        _startupRestorationInProgress = true;
    }

    /// <summary>
    /// Real and mocked device contexts both count as devices; the placeholder's context does not,
    /// so it never stops the placeholder from being shown.
    /// </summary>
    static bool IsDeviceContext(INavigationEntry entry) =>
        entry.Context is CaptureDeviceNavigationContext or PrompterDeviceNavigationContext
            or MockedCaptureDeviceNavigationContext or MockedPrompterDeviceNavigationContext
            or MockedCameraDeviceNavigationContext;

    bool HasAnyDevice() => MenuNavigationViewItems.Any(IsDeviceContext);

    internal static bool ShouldShowConnectDeviceEntry(bool hasAnyDevice) => !hasAnyDevice;

    /// <summary>
    ///     Called early in app shutdown. Suppresses writes of <see cref="Settings.LastSelectedNavigationKey" />
    ///     during shutdown, so the persisted selection is preserved.
    /// </summary>
    internal void BeginShutdown()
    {
        // Repeated calls do nothing, so the debug message is logged only once.
        if (_isSelectionPersistenceSuppressed)
        {
            return;
        }

        _isSelectionPersistenceSuppressed = true;
        _log.LogDebug("Navigation: Suppressing selection persistence during shutdown");
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        // The base notification is raised first, so bindings see the new selection even when
        // persistence is suppressed.
        base.OnPropertyChanged(e);

        if (_isSelectionPersistenceSuppressed)
        {
            return;
        }

        if (e.PropertyName == nameof(SelectedNavigationEntry))
        {
            // Entries whose context is not persistable leave the previously saved key in place;
            // selecting one does not clear it.
            if (SelectedNavigationEntry?.Context is IPersistableNavigationContext persistable)
            {
                _settings.Set<string?>(Settings.LastSelectedNavigationKey, persistable.PersistenceKey);
            }
        }
    }

    /// <summary>
    /// Called for every entry added after construction. With saved key "capture:A", a candidate
    /// with key "capture:A" is selected and restoration ends; a candidate with key "capture:B" is
    /// selected only if it is a device, nothing or only the placeholder is selected, and
    /// restoration is not in progress.
    /// </summary>
    void ApplyInitialSelection(NavigationEntry<StudioNavigationCategory> candidate)
    {
        var persistedKey = _settings.Get<string?>(Settings.LastSelectedNavigationKey);
        var candidateMatchesPersistedKey =
            persistedKey != null
            && candidate.Context is IPersistableNavigationContext persistable
            && persistable.PersistenceKey == persistedKey;

        // The placeholder counts as "nothing selected", so a real device can take over from it.
        var nothingSelectedYet = SelectedNavigationEntry == null || SelectedNavigationEntry == _connectDeviceEntry;

        if (candidateMatchesPersistedKey)
        {
            _log.LogDebug("Navigation: Restoring persisted selection {PersistenceKey} for entry {Title}", persistedKey, candidate.Title);
            SelectedNavigationEntry = candidate;
            _startupRestorationInProgress = false;
            return;
        }

        // Auto-select newly added devices only when nothing meaningful is already selected
        // Also, never auto-select a device during startup, since user's persisted selection might exist but not have been enumerated yet
        if (nothingSelectedYet && candidate.Category == StudioNavigationCategory.Devices && !_startupRestorationInProgress)
        {
            _log.LogDebug("Navigation: No meaningful selection yet, auto-selecting newly added device entry {Title}", candidate.Title);
            SelectedNavigationEntry = candidate;
        }
    }

    void AddFakeDevices()
    {
        // Mocked devices come from settings and go through AddDevice, so they take part in
        // placeholder handling and selection restore like real devices.
        foreach (var mockedDevice in _settings.Get<IList<MockedDevice>>(MockDevices.Devices))
        {
            var entry = new NavigationEntry<StudioNavigationCategory>
            {
                Category = StudioNavigationCategory.Devices,
                Title = mockedDevice.Title,
                Context = ToNavigatinContext(mockedDevice.Type)
            };
            AddDevice(entry);
        }
    }

    /// <summary>
    /// Any MockedDeviceType other than Camera, Capture or Prompter throws NotImplementedException,
    /// which aborts construction from AddFakeDevices.
    /// </summary>
    static INavigationContext ToNavigatinContext(MockedDeviceType mockedDeviceType)
        => mockedDeviceType switch
        {
            MockedDeviceType.Camera => new MockedCameraDeviceNavigationContext(),
            MockedDeviceType.Capture => new MockedCaptureDeviceNavigationContext(),
            MockedDeviceType.Prompter => new MockedPrompterDeviceNavigationContext(),
            _ => throw new NotImplementedException()
        };

    internal bool PreferredNavigationPaneOpen => _preferredNavigationPaneOpen;

    internal void SetNavigationPaneStatePersistenceEnabled(bool isEnabled) => _isNavigationPaneStatePersistenceEnabled = isEnabled;

    /// <summary>
    /// Runs through the CommunityToolkit-generated setter only when the value actually changes.
    /// </summary>
    partial void OnIsNavigationPaneOpenChanged(bool value)
    {
        if (!_isNavigationPaneStatePersistenceEnabled)
        {
            return;
        }

        _preferredNavigationPaneOpen = value;
        _settings.Set<bool>(Settings.IsNavigationPaneOpen, value);
    }

    /// <summary>
    /// Adds the menu item as an action on the Devices header located in the constructor.
    /// </summary>
    public void SetAddDeviceCommand(IMenuItem menuItem) => _devicesHeader.Actions.Add(menuItem);

    void OnDeviceSessionRegistryPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the IsAnyRecording notification triggers a refresh; all capture entries are then
        // recalculated from the current sessions.
        if (e.PropertyName == nameof(IDeviceSessionRegistry.IsAnyRecording))
        {
            UpdateCaptureDevicesEnabledState();
        }
    }

    void OnPermissionsChanged(object? sender, bool hasPermissions)
    {
        // List changes are queued on the dispatcher. Every existing capture entry gets the same
        // flag, and new entries read the flag from the monitor in AddCaptureDevice.
        _dispatcher.TryEnqueue(() =>
        {
            foreach (var item in MenuNavigationViewItems)
            {
                if (item is CaptureDeviceNavigationEntry entry)
                {
                    entry.HasMissingPermissions = !hasPermissions;
                }
            }
        });
    }

    void UpdateCaptureDevicesEnabledState()
    {
        _dispatcher.TryEnqueue(() =>
        {
            // The set is built inside the queued callback, so it reflects the sessions when the
            // callback runs, not when the event fired.
            var recordingDevices = _deviceSessionRegistry.Sessions
                .Where(static c => c.IsRecording)
                .Select(static c => c.VideoDevice)
                .ToHashSet();

            foreach (var item in MenuNavigationViewItems)
            {
                if (item is CaptureDeviceNavigationEntry entry)
                {
                    entry.IsRecording = recordingDevices.Contains(entry.CaptureContext.VideoDevice);
                }
            }
        });
    }

    public void AddDevice(NavigationEntry<StudioNavigationCategory> navigationEntry)
    {
        // The placeholder is removed before the device is added, so it never sits next to the
        // first device for even a moment.
        if (IsDeviceContext(navigationEntry))
        {
            RemoveConnectDeviceEntryForFirstDevice();
        }

        AddNavigationEntry(navigationEntry);
        // Selection logic runs after insertion, so the entry is already in the menu when it is
        // selected.
        ApplyInitialSelection(navigationEntry);
        UpdateConnectDeviceEntryVisibility();
    }

    public void UpdateDeviceTitle(Guid entryId, string title)
    {
        // Unknown ids, or entries that are not NavigationEntry<StudioNavigationCategory>, are
        // ignored silently.
        if (MenuNavigationViewItems.FirstOrDefault(e => e.Guid == entryId) is NavigationEntry<StudioNavigationCategory> entry)
        {
            entry.Title = title;
        }
    }

    /// <summary>
    ///     Raised when a rename of a device entry is requested.
    /// </summary>
    internal event EventHandler<DeviceNavigationEntry>? DeviceRenameRequested;

    public void BeginRenameDevice(Guid entryId)
    {
        // Only DeviceNavigationEntry items can be renamed; other ids return without raising the
        // event.
        if (MenuNavigationViewItems.FirstOrDefault(e => e.Guid == entryId) is not DeviceNavigationEntry entry)
        {
            return;
        }

        // Force the pane open so the rename field is visible.
        IsNavigationPaneOpen = true;

        DeviceRenameRequested?.Invoke(this, entry);
    }

    public void AddShortcutsEntry()
    {
        var entry = new NavigationEntry<StudioNavigationCategory> { Category = StudioNavigationCategory.Tools, Title = _localizationManager.Get("NavigationBar_Shortcuts"), Context = new ShortcutsNavigationContext() };
        AddNavigationEntry(entry);
        // Shortcuts is not a device, so ApplyInitialSelection selects it only when it matches the
        // saved key.
        ApplyInitialSelection(entry);
    }

    public void RemoveDevice(Guid entryId)
    {
        // Captured before removal, because afterwards the entry can no longer be compared with the
        // selection.
        var wasSelected = SelectedNavigationEntry?.Guid == entryId;
        RemoveNavigationEntry(entryId);
        UpdateConnectDeviceEntryVisibility();

        if (wasSelected)
        {
            // The fallback runs through the dispatcher, after the placeholder visibility above has
            // already been updated.
            SelectFirstDeviceOrConnectDevice();
        }
    }

    public Guid AddCaptureDevice(VideoDeviceViewModel device)
    {
        // Adding a view model already in the menu (compared with ==) returns the existing entry's
        // Guid and changes nothing, so calling this twice for one device is harmless.
        if (GetCaptureDeviceEntry(device) is { } existing)
        {
            return existing.Guid;
        }

        RemoveConnectDeviceEntryForFirstDevice();

        var entry = new CaptureDeviceNavigationEntry
        {
            Category = StudioNavigationCategory.Devices,
            Title = device.Name,
            Context = new CaptureDeviceNavigationContext(device),
            IsRecording = _deviceSessionRegistry.Sessions.Any(c => c.IsRecording && c.VideoDevice == device),
            HasMissingPermissions = !_permissionMonitor.HasPermissions,
            RenameAction = device.ApplyName
        };
        // The lambda reads entry.Guid when the command runs, so it targets this entry's own id.
        entry.Actions.Add(new DeviceContextMenuItem(_localizationManager.Get("NavigationBar_RenameDevice"), "\uEBC0", new RelayCommand(() => BeginRenameDevice(entry.Guid))));
        AddNavigationEntry(entry);
        ApplyInitialSelection(entry);
        UpdateConnectDeviceEntryVisibility();

        return entry.Guid;
    }

    /// <summary>
    /// Calling this when the placeholder is already gone has no effect.
    /// </summary>
    void RemoveConnectDeviceEntryForFirstDevice()
        => MenuNavigationViewItems.Remove(_connectDeviceEntry);

    public void RemoveCaptureDevice(VideoDeviceViewModel device)
    {
        // Matches by the view model instance held in the capture context; a device with no entry
        // is ignored.
        if (MenuNavigationViewItems.FirstOrDefault(entry =>
                entry.Context is CaptureDeviceNavigationContext { VideoDevice: var entryDevice } && entryDevice == device) is
            { } entry)
        {
            RemoveDevice(entry.Guid);
        }
    }

    /// <summary>
    ///     Selects the first remaining device entry if any, otherwise falls back to the Connect-a-device entry.
    /// </summary>
    void SelectFirstDeviceOrConnectDevice()
    {
        // Deferred to the dispatcher, so the list is checked as it stands when the callback runs,
        // after any removals queued before it.
        _dispatcher.TryEnqueue(() =>
        {
            if (MenuNavigationViewItems.FirstOrDefault(IsDeviceContext) is { } firstDevice)
            {
                _log.LogDebug("Navigation: Selecting fallback device entry {Title} after previous selection was removed", firstDevice.Title);
                SelectedNavigationEntry = firstDevice;
                return;
            }

            // Makes sure the placeholder has been reinserted before it is selected; if the Devices
            // header is missing, it cannot be inserted and no selection is made.
            UpdateConnectDeviceEntryVisibility();
            if (MenuNavigationViewItems.Contains(_connectDeviceEntry))
            {
                _log.LogDebug("Navigation: No device entries remain, falling back to Connect-a-device entry");
                SelectedNavigationEntry = _connectDeviceEntry;
            }
        });
    }

    void UpdateConnectDeviceEntryVisibility()
    {
        // Visibility depends only on whether any device entry exists; for example, one mocked
        // camera hides the placeholder and zero devices show it.
        var shouldBeVisible = ShouldShowConnectDeviceEntry(HasAnyDevice());
        var isVisible = MenuNavigationViewItems.Contains(_connectDeviceEntry);

        if (shouldBeVisible && !isVisible)
        {
            // The placeholder is inserted right after the Devices header; if no such header is in
            // the list, nothing is inserted.
            var devicesHeader = MenuNavigationViewItems.FirstOrDefault(e =>
                e is NavigationHeader<StudioNavigationCategory> header && header.Category.Equals(StudioNavigationCategory.Devices));
            if (devicesHeader != null)
            {
                var headerIndex = MenuNavigationViewItems.IndexOf(devicesHeader);
                MenuNavigationViewItems.Insert(headerIndex + 1, _connectDeviceEntry);
            }
        }
        else if (!shouldBeVisible && isVisible)
        {
            // Move the selection to a capture device entry before the selected
            // Connect-a-device entry is removed.
            if (SelectedNavigationEntry == _connectDeviceEntry)
            {
                // Only real capture entries are considered here; if only mocked devices remain,
                // the selection is left as it is while the placeholder is removed.
                if (MenuNavigationViewItems.FirstOrDefault(entry => entry.Context is CaptureDeviceNavigationContext) is { } target)
                {
                    SelectedNavigationEntry = target;
                }
            }

            MenuNavigationViewItems.Remove(_connectDeviceEntry);
        }
    }

    public void SelectConnectDeviceIfNoDevices()
    {
        UpdateConnectDeviceEntryVisibility();

        // Selection happens only if the placeholder could actually be shown, so a missing Devices
        // header leaves the selection unchanged.
        if (!HasAnyDevice() && MenuNavigationViewItems.Contains(_connectDeviceEntry))
        {
            SelectedNavigationEntry = _connectDeviceEntry;
        }
    }

    public bool IsConnectDeviceEntrySelected => SelectedNavigationEntry == _connectDeviceEntry;

    public bool ContainsCaptureDevice(VideoDeviceViewModel device)
        => MenuNavigationViewItems.Any(entry =>
            entry.Context is CaptureDeviceNavigationContext { VideoDevice: var entryDevice } && entryDevice == device);

    public INavigationEntry? GetCaptureDeviceEntry(VideoDeviceViewModel device)
        => MenuNavigationViewItems.FirstOrDefault(entry =>
            entry.Context is CaptureDeviceNavigationContext { VideoDevice: var entryDevice } && entryDevice == device);

    public void FinalizeInitialSelection()
    {
        // Later calls return at once, so the fallback and the event happen once at most.
        if (_initialSelectionFinalized)
        {
            return;
        }

        _initialSelectionFinalized = true;

        // From here on, newly enumerated devices can be auto-selected, and a saved key that was
        // never matched is no longer waited for.
        _startupRestorationInProgress = false;

        // A restored or user-chosen selection is kept; only an empty selection or the placeholder
        // triggers the queued fallback.
        if (SelectedNavigationEntry == null || SelectedNavigationEntry == _connectDeviceEntry)
        {
            _log.LogDebug("Navigation: Enumeration complete with no persisted match found, selecting fallback entry");
            SelectFirstDeviceOrConnectDevice();
        }

        // Raised synchronously, before the queued fallback selection has run.
        InitialSelectionFinalized?.Invoke(this, EventArgs.Empty);
    }

    public INavigationContext? GetContextFromSelectedItem(object? selectedItem)
    {
        if (selectedItem == null)
        {
            return null;
        }

        // Any object that is not an INavigationEntry, such as a header, gives null, the same as no
        // selection.
        if (selectedItem is INavigationEntry navigationEntry)
        {
            return navigationEntry.Context;
        }

        return null;
    }

    public void Dispose()
    {
        // Only the marketplace login entry is disposed here; the registry and permission event
        // handlers stay attached.
        _marketplaceLoginEntry.Dispose();
    }
}
