/*
 * Builds and maintains the Studio sidebar: a "Devices" and a "Tools" section, footer marketplace
 * entries, and a "connect device" placeholder that is present in Devices only while no device
 * entry is. The constructor follows the layout service, reads any persisted selection key
 * (migrating a legacy one if needed), seeds mocked devices from settings, composes the first item
 * list and tries to restore or auto-select among the mocked devices. Later additions through
 * AddCaptureDevice, AddDeviceEntry and AddToolEntry update the section store, re-check the
 * placeholder, request a recomposition, raise SidebarItemsChanged and then try the same initial
 * selection. The flag _startupRestorationInProgress is shared by these paths: while it is set, new
 * devices are not auto-selected, so a persisted entry that arrives later can still win.
 * FinalizeInitialSelection ends that phase and picks a fallback, and BeginShutdown stops every
 * later write of the selected key.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Navigation.Contexts;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Configuration;
using static Obvoto.Studio.Configuration.Settings.MockDevices;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.ViewModels.VideoDevice;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
///     Navigation view model for the Studio main application, encapsulating sidebar menu items,
///     collapse state, and toggle logic for the main navigation pane.
/// </summary>
internal sealed class StudioNavigationViewModel
    : SidebarNavigationViewModel
{
    /// <summary>
    /// Static options shared by every instance and handed to the base constructor.
    /// </summary>
    private static readonly SidebarNavigationOptions NavigationOptions =
        new(DesiredSelectionMaxRetries: 40,
            DesiredSelectionMaxTotalTicks: 200,
            AwaitingDesiredSelectionSafetyTicks: 220,
            new SidebarCompositionOptions(SettleTicks: 6,
                                           MaxBusyTicks: 200,
                                           MaxSelectionMoves: 3));

    private readonly ILogger<StudioNavigationViewModel> _log;
    private readonly ISettingsService _settings;
    private readonly ILocalizationManager _localizationManager;
    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IAppCapabilityMonitor _permissionMonitor;
    private readonly SidebarSectionItems _sections;

    private readonly SidebarNavigationEntry _connectDeviceEntry;
    private readonly SidebarHeaderItem _devicesHeader;
    private readonly MarketplaceLoginNavigationEntry _marketplaceLoginEntry;
    /// <summary>
    /// True while a persisted selection key exists that no candidate has matched yet.
    /// ApplyInitialSelection skips device auto-selection while it is set. It is cleared when the
    /// matching entry is selected, when that entry turns out to be hidden by the layout, or in
    /// FinalizeInitialSelection.
    /// </summary>
    private bool _startupRestorationInProgress;

    /// <summary>
    /// Makes FinalizeInitialSelection run its work once; IsInitialSelectionFinalized exposes it.
    /// </summary>
    private bool _initialSelectionFinalized;
    /// <summary>
    /// Set only by BeginShutdown and not cleared anywhere here, so after shutdown begins no
    /// committed target is written to settings.
    /// </summary>
    private bool _isSelectionPersistenceSuppressed;

    internal event EventHandler? InitialSelectionFinalized;

    internal bool IsInitialSelectionFinalized => _initialSelectionFinalized;

    // Section IDs are compared with ordinal equality.
    private readonly Dictionary<string, SidebarHeaderItem> _sectionHeaders =
        new(StringComparer.Ordinal);

    public StudioNavigationViewModel(ILogger<StudioNavigationViewModel> log,
                                      ISettingsService settings,
                                      ISidebarLayoutService sidebarLayout,
                                      ILocalizationManager localizationManager,
                                      IDeviceSessionRegistry deviceSessionRegistry,
                                      IDispatcherQueueWrapper dispatcher,
                                      IAppCapabilityMonitor permissionMonitor,
                                      MarketplaceViewModel marketplaceViewModel)
        : base(dispatcher,
               log,
               new NavigationPaneViewModel(settings, Configuration.Settings.IsNavigationPaneOpen),
               NavigationOptions)
    {
        _log = log;
        _settings = settings;
        _localizationManager = localizationManager;
        _deviceSessionRegistry = deviceSessionRegistry;
        _dispatcher = dispatcher;
        _permissionMonitor = permissionMonitor;

        // _sections is created from AppliedLayout on the next line, so the layout is followed
        // first.
        FollowLayout(sidebarLayout);
        _sections = new SidebarSectionItems(AppliedLayout);

        // Detect whether there's a persisted selection to restore.
        _startupRestorationInProgress = _settings.Get<string>(Configuration.Settings.LastSelectedNavigationKey) is not null;

        // The legacy preference is migrated only when no unified key exists, so an existing
        // unified key is never overwritten by the older value.
        if (!_startupRestorationInProgress)
        {
            MigrateLegacyLastSelectedVideoDevice();
        }

        _deviceSessionRegistry.PropertyChanged += OnDeviceSessionRegistryPropertyChanged;
        _permissionMonitor.PermissionsChanged += OnPermissionsChanged;
        NavigationTargetCommitted += OnNavigationTargetCommitted;

        // The Devices header is kept so SetAddDeviceCommand can later attach menu items to its
        // actions.
        _devicesHeader = AddSectionHeader("Devices");
        _devicesHeader.ActionsGlyph = "\uEA15";

        AddSectionHeader("Tools");

        _connectDeviceEntry = new SidebarNavigationEntry
        {
            Title = _localizationManager.Get("NavigationBar_ConnectDevice"),
            Context = new ConnectDeviceNavigationContext()
        };

        // The placeholder is added before the mocked devices. UpdateConnectDeviceEntry then
        // removes it again if any mocked device is present. For example, one configured Camera
        // mock gives a MockedCameraDeviceNavigationContext, which IsDeviceContext accepts, so the
        // placeholder is gone before the first composition.
        _sections.Add("Devices", _connectDeviceEntry);

        var fakeDevices = CreateFakeDevices();
        foreach (var fakeDevice in fakeDevices)
        {
            _sections.Add("Devices", fakeDevice);
        }

        UpdateConnectDeviceEntry();

        // The first item list is copied straight into NavigationItems instead of through
        // RequestComposition.
        foreach (var item in ComposeDesiredItems())
        {
            NavigationItems.Add(item);
        }

        _marketplaceLoginEntry = new MarketplaceLoginNavigationEntry(marketplaceViewModel, localizationManager);
        FooterNavigationItems.Add(_marketplaceLoginEntry);

        FooterNavigationItems.Add(new SidebarNavigationEntry
        {
            Title = _localizationManager.Get("NavigationBar_OpenMarketplace"),
            Context = new MarketplaceLaunchNavigationContext()
        });

        // Selection is attempted only after items and footer exist. When a persisted key is
        // present but matches no mocked device, the restoration flag stays set and none of them is
        // auto-selected.
        foreach (var fakeDevice in fakeDevices)
        {
            ApplyInitialSelection(fakeDevice, isDevice: true);
        }
    }

    /// <summary>
    /// Looks up the localized title through the section's resource key, stores the header in the
    /// section store and in _sectionHeaders for GetSectionTitle, and registers it for compact mode.
    /// </summary>
    private SidebarHeaderItem AddSectionHeader(string sectionId)
    {
        var header = new SidebarHeaderItem(_localizationManager.Get(StudioSidebarItems.HeaderResourceKey(sectionId)));

        _sections.SetHeader(sectionId, header);
        _sectionHeaders[sectionId] = header;
        RegisterCompactModeItem(header);

        return header;
    }

    /// <summary>
    ///     One-time migration of the retired <c>LastSelectedVideoDeviceId</c> preference to
    ///     the unified <see cref="Configuration.Settings.LastSelectedNavigationKey" />.
    ///     Rewrites the legacy bare-id value as a device navigation key so
    ///     restoration can find the capture entry on the first native enumeration.
    /// </summary>
    private void MigrateLegacyLastSelectedVideoDevice()
    {
        // Without a legacy value there is nothing to migrate and the restoration flag keeps its
        // current value.
        var legacyDeviceId = _settings.Get<string>(Configuration.Settings.LegacyLastSelectedVideoDeviceId);
        if (legacyDeviceId is null)
        {
            return;
        }

        _log.LogDebug("Navigation: Migrating legacy LastSelectedVideoDeviceId to unified navigation key");

        _settings.Set(Configuration.Settings.LastSelectedNavigationKey,
            CaptureDeviceNavigationContext.PersistenceKeyFor(legacyDeviceId));

        // A migrated key means a capture entry should be restored, so device auto-selection waits
        // for it as well.
        _startupRestorationInProgress = true;
    }

    private static bool IsDeviceContext(SidebarItem item)
    {
        // Real capture and prompter contexts plus the three mocked kinds count as devices. The
        // placeholder's ConnectDeviceNavigationContext does not, so the placeholder never makes
        // HasAnyDevice true.
        return item is SidebarNavigationEntry { Context: CaptureDeviceNavigationContext or PrompterDeviceNavigationContext or MockedCaptureDeviceNavigationContext or MockedPrompterDeviceNavigationContext or MockedCameraDeviceNavigationContext };
    }

    private bool HasAnyDevice()
        => _sections.Items("Devices").Any(item => IsDeviceContext(item));

    /// <summary>
    /// The placeholder is wanted exactly when no device entry is in Devices.
    /// </summary>
    internal static bool ShouldShowConnectDeviceEntry(bool hasAnyDevice)
        => !hasAnyDevice;

    /// <summary>
    ///     Called by the composition root during shutdown, before the view model is disposed.
    ///     Suppresses all subsequent selection persistence writes
    ///     for the remainder of the shutdown drain window.
    /// </summary>
    internal void BeginShutdown()
    {
        // Repeated calls only log once, because the flag is checked first.
        if (_isSelectionPersistenceSuppressed)
        {
            return;
        }

        _isSelectionPersistenceSuppressed = true;

        _log.LogDebug("Navigation: Suppressing selection persistence during shutdown");
    }

    private void OnNavigationTargetCommitted(object? sender, EventArgs e)
    {
        if (_isSelectionPersistenceSuppressed)
        {
            return;
        }

        // Only targets with a persistable context are written; any other committed target leaves
        // the previously stored key in place.
        if (CommittedNavigationTarget is SidebarNavigationEntry
            {
                Context: IPersistableNavigationContext persistableContext
            })
        {
            _settings.Set(Configuration.Settings.LastSelectedNavigationKey, persistableContext.PersistenceKey);
        }
    }

    protected override IReadOnlyList<SidebarItem> ComposeDesiredItems()
    {
        // The section store is re-pointed at the current AppliedLayout before every compose, so
        // layout changes made since the last pass are reflected.
        _sections.Layout = AppliedLayout;
        return _sections.Compose(false);
    }

    public override SidebarItemKey? GetLayoutKey(SidebarItem item) => _sections.KeyOf(item);

    public override IEnumerable<IMenuItemBase> GetContextMenuItems(SidebarItem item)
    {
        // Only device entries have context menu items; other sidebar items have none.
        return item is DeviceNavigationEntry deviceEntry
            ? deviceEntry.Actions
            : new ObservableCollection<IMenuItemBase>();
    }

    internal event EventHandler? SidebarItemsChanged;

    /// <summary>
    /// Returns null for a section id that never got a header through AddSectionHeader.
    /// </summary>
    internal string? GetSectionTitle(string sectionId)
        => _sectionHeaders.TryGetValue(sectionId, out var header) ? header.Title : null;

    /// <summary>
    ///     The keys of the section's entries.
    /// </summary>
    internal IReadOnlyList<string> GetSidebarKeys(string sectionId) => _sections.Keys(sectionId);

    internal SidebarNavigationEntry? FindSidebarEntry(SidebarItemKey key) => _sections.ItemOf(key) as SidebarNavigationEntry;

    /// <summary>
    /// Entries are stored under their persistence key lowercased with the invariant culture, for
    /// example "Cam-1" becomes "cam-1". Entries without a persistable context get a null key.
    /// </summary>
    private static string? LayoutKeyOf(SidebarNavigationEntry entry) =>
        (entry.Context as IPersistableNavigationContext)?.PersistenceKey.ToLowerInvariant();

    // The key an entry is arranged under. An entry may sit directly in a section or be
    // a flyout child, which is arranged by its parent and so carries no key of its own.
    private SidebarItemKey? ArrangedKeyOf(SidebarNavigationEntry entry)
    {
        // Looks one level deep only: an entry is either a direct section entry or a direct child
        // of one. Deeper descendants resolve to null.
        var arranged = SectionEntries().Contains(entry)
            ? entry
            : SectionEntries().FirstOrDefault(parent => parent.Children.Contains(entry));

        // A null key means the layout does not arrange the entry, and IsShownByLayout then treats
        // it as shown.
        return arranged is null ? (SidebarItemKey?)null : _sections.KeyOf(arranged);
    }

    // An entry the layout doesn't arrange is always shown.
    private bool IsShownByLayout(SidebarNavigationEntry entry) =>
        ArrangedKeyOf(entry) is not { } key || AppliedLayout.IsShown(key);

    /// <summary>
    /// Fallback order: the first device entry in the given items, then the placeholder if it is
    /// among them, then the base rule. For example, items [placeholder, Shortcuts] yield the
    /// placeholder, and [Shortcuts] alone goes to the base class.
    /// </summary>
    protected override SidebarSelectableItem ResolveFallback(IEnumerable<SidebarItem> items)
    {
        var itemList = items.ToList();

        var firstDeviceEntry = itemList.OfType<SidebarNavigationEntry>().FirstOrDefault(IsDeviceContext);
        if (firstDeviceEntry is not null)
        {
            return firstDeviceEntry;
        }

        return itemList.Contains(_connectDeviceEntry)
            ? _connectDeviceEntry
            : base.ResolveFallback(itemList);
    }

    private void ApplyInitialSelection(SidebarNavigationEntry candidate, bool isDevice)
    {
        var persistedKey = _settings.Get<string>(Configuration.Settings.LastSelectedNavigationKey);
        // A candidate is the restoration target when its current or legacy persistence key equals
        // the stored key with case-sensitive string equality.
        var isRestoringCandidate = persistedKey is not null && candidate.Context is IPersistableNavigationContext context && (context.PersistenceKey == persistedKey || context.LegacyPersistenceKey == persistedKey);
        // Having the placeholder selected counts as having nothing selected, but a pending desired
        // selection does not.
        var nothingMeaningfullySelected = (SelectedNavigationItem is null || SelectedNavigationItem == _connectDeviceEntry) && !IsDesiredSelectionPending;

        // A hidden candidate is never selected. If it was the restoration target, restoration ends
        // so later devices may be auto-selected instead.
        if (!IsShownByLayout(candidate))
        {
            if (isRestoringCandidate)
            {
                _startupRestorationInProgress = false;
            }

            return;
        }

        if (isRestoringCandidate)
        {
            _log.LogDebug("Navigation: Restoring persisted selection {PersistenceKey} for entry {Title}", persistedKey!, candidate.Title);

            // The selection is requested through a factory the base class evaluates later.
            RequestDesiredSelection(() => candidate);

            _startupRestorationInProgress = false;
        }
        else if (nothingMeaningfullySelected && isDevice && !_startupRestorationInProgress)
        {
            // A non-restoring candidate is auto-selected only if it is a device, nothing
            // meaningful is selected, and no persisted entry is still awaited.
            _log.LogDebug("Navigation: No meaningful selection yet, auto-selecting newly added device entry {Title}", candidate.Title);
            RequestDesiredSelection(() => candidate);
        }
    }

    #region Fake Devices
    private List<SidebarNavigationEntry> CreateFakeDevices()
    {
        // Each mocked device in settings becomes an entry with its title and a context chosen by
        // its type. An unknown type throws from ToNavigatinContext and so from the constructor.
        return _settings.Get<IList<MockedDevice>>(Configuration.Settings.MockDevices.Devices)
                        .Select(device => new SidebarNavigationEntry
                                          {
                                              Title = device.Title,
                                              Context = ToNavigatinContext(device.Type)
                                          })
                        .ToList();
    }

    private static INavigationContext ToNavigatinContext(MockedDeviceType mockedDeviceType)
    {
        return mockedDeviceType switch
               {
                   MockedDeviceType.Camera => new MockedCameraDeviceNavigationContext(),
                   MockedDeviceType.Capture => new MockedCaptureDeviceNavigationContext(),
                   MockedDeviceType.Prompter => new MockedPrompterDeviceNavigationContext(),
                   _ => throw new ArgumentOutOfRangeException(nameof(mockedDeviceType), mockedDeviceType, null)
               };
    }
    #endregion

    #region Layout Update
    /// <summary>
    /// The base is disposed first. Then the commit handler is detached and the marketplace login
    /// entry, created in the constructor, is disposed.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        NavigationTargetCommitted -= OnNavigationTargetCommitted;

        _marketplaceLoginEntry.Dispose();
    }

    /// <summary>
    /// Items added here appear in the Devices header's action list.
    /// </summary>
    public void SetAddDeviceCommand(IMenuItem menuItem)
    {
        _devicesHeader.Actions.Add(menuItem);
    }

    private void OnDeviceSessionRegistryPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only changes to IsAnyRecording trigger a refresh of the recording flags.
        if (e.PropertyName == nameof(IDeviceSessionRegistry.IsAnyRecording))
        {
            UpdateCaptureDevicesEnabledState();
        }
    }

    private void OnPermissionsChanged(object? sender, bool hasPermissions)
    {
        // The update runs on the dispatcher queue. Only CaptureDeviceNavigationEntry items in
        // Devices are updated; mocked entries are left as they are.
        _dispatcher.TryEnqueue(() =>
        {
            foreach (var entry in _sections.Items("Devices").OfType<CaptureDeviceNavigationEntry>())
            {
                entry.HasMissingPermissions = !hasPermissions;
            }
        });
    }

    private void UpdateCaptureDevicesEnabledState()
    {
        _dispatcher.TryEnqueue(() =>
        {
            // The full set of recording devices is rebuilt on each change, and every capture entry
            // is recomputed from it. For example, with sessions A recording and B idle, A's entry
            // gets IsRecording true and B's gets false.
            var recordingDevices = _deviceSessionRegistry.Sessions
                                                         .Where(controller => controller.IsRecording)
                                                         .Select(controller => controller.VideoDevice)
                                                         .ToHashSet();

            foreach (var entry in _sections.Items("Devices").OfType<CaptureDeviceNavigationEntry>())
            {
                entry.IsRecording = recordingDevices.Contains(entry.CaptureContext.VideoDevice);
            }
        });
    }

    public void AddDeviceEntry(SidebarNavigationEntry navigationEntry)
    {
        // The device flag comes from the entry's context. A non-device entry placed in Devices
        // neither hides the placeholder nor gets auto-selected.
        AddEntry("Devices", navigationEntry, IsDeviceContext(navigationEntry));
    }

    public void AddToolEntry(SidebarNavigationEntry navigationEntry)
    {
        AddEntry("Tools", navigationEntry, isDevice: false);
    }

    private void AddEntry(string sectionId, SidebarNavigationEntry navigationEntry, bool isDevice)
    {
        // Order matters: store the entry, re-check the placeholder, recompose, notify listeners,
        // and only then try selection against the updated sections.
        _sections.Add(sectionId, navigationEntry, LayoutKeyOf(navigationEntry));

        UpdateConnectDeviceEntry();
        RequestComposition(nameof(AddEntry));
        SidebarItemsChanged?.Invoke(this, EventArgs.Empty);

        ApplyInitialSelection(navigationEntry, isDevice);
    }

    /// <summary>
    /// Only top-level section entries are searched; an unknown id changes nothing and raises no
    /// event.
    /// </summary>
    public void UpdateDeviceTitle(Guid entryId, string title)
    {
        if (FindSectionEntry(entryId) is { } entry)
        {
            entry.Title = title;
            SidebarItemsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private SidebarNavigationEntry? FindSectionEntry(Guid entryId) =>
        SectionEntries().FirstOrDefault(entry => entry.Id == entryId);

    /// <summary>
    /// Walks the sections in the order of StudioSidebarItems.Definition and yields only their
    /// top-level navigation entries, without flyout children.
    /// </summary>
    private IEnumerable<SidebarNavigationEntry> SectionEntries() =>
        StudioSidebarItems.Definition.Sections
                          .SelectMany(section => _sections.Items(section.Id))
                          .OfType<SidebarNavigationEntry>();

    internal event EventHandler<DeviceNavigationEntry>? DeviceRenameRequested;

    /// <summary>
    /// Ids of non-device entries are ignored. Listeners of DeviceRenameRequested carry out the
    /// rename.
    /// </summary>
    public void BeginRenameDevice(Guid entryId)
    {
        if (FindSectionEntry(entryId) is not DeviceNavigationEntry entry)
        {
            return;
        }

        DeviceRenameRequested?.Invoke(this, entry);
    }

    public void AddShortcutsEntry()
    {
        AddToolEntry(new SidebarNavigationEntry
        {
            Title = _localizationManager.Get("NavigationBar_Shortcuts"),
            Context = new ShortcutsNavigationContext()
        });
    }

    /// <summary>
    /// Removing the last device re-adds the placeholder before recomposition. Only top-level
    /// section entries can be removed here.
    /// </summary>
    public void RemoveDevice(Guid entryId)
    {
        if (FindSectionEntry(entryId) is { } entry)
        {
            _sections.Remove(entry);

            UpdateConnectDeviceEntry();
            RequestComposition(nameof(RemoveDevice));
            SidebarItemsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Unlike RemoveDevice, lookup also covers flyout children and footer entries. An entry the
    /// user hid through the layout is not selected.
    /// </summary>
    public void SelectEntry(Guid entryId)
    {
        if (FindEntry(entryId) is not { } entry)
        {
            return;
        }

        if (!IsShownByLayout(entry))
        {
            _log.LogDebug("Navigation: Not selecting {Title}, which the user hid", entry.Title);

            return;
        }

        RequestDesiredSelection(() => entry);
    }

    /// <summary>
    /// An entry the layout arranges goes through ShowAndSelect with its key. Footer entries and
    /// others without a key are simply selected.
    /// </summary>
    public void ShowAndSelectEntry(Guid entryId)
    {
        if (FindEntry(entryId) is not { } entry)
        {
            return;
        }

        if (ArrangedKeyOf(entry) is { } key)
        {
            ShowAndSelect(key, () => entry);
            return;
        }

        RequestDesiredSelection(() => entry);
    }

    /// <summary>
    /// Search order is section entries, then their direct children, then footer entries. The first
    /// id match wins.
    /// </summary>
    private SidebarNavigationEntry? FindEntry(Guid entryId)
        => SectionEntries().Concat(SectionEntries().SelectMany(parent => parent.Children))
                           .Concat(FooterNavigationItems.OfType<SidebarNavigationEntry>())
                           .FirstOrDefault(candidate => candidate.Id == entryId);

    public bool IsEntrySelected(Guid entryId)
        => SelectedNavigationItem is SidebarNavigationEntry selectedEntry && selectedEntry.Id == entryId;
    #endregion

    #region Capture Devs
    /// <summary>
    /// A device that already has an entry is not added twice; the existing entry's id is returned.
    /// </summary>
    public Guid AddCaptureDevice(VideoDeviceViewModel device)
    {
        if (GetCaptureDeviceEntry(device) is { } existingEntry)
        {
            return existingEntry.Id;
        }

        // Recording and permission flags are read from the current registry and monitor, so a
        // device added mid-recording or without permissions shows that state at once.
        var entry = new CaptureDeviceNavigationEntry
        {
            Title = device.Name,
            Context = new CaptureDeviceNavigationContext(device),
            IsRecording = _deviceSessionRegistry.Sessions.Any(c => c.IsRecording && c.VideoDevice == device),
            HasMissingPermissions = !_permissionMonitor.HasPermissions,
            RenameAction = device.ApplyName,
        };

        // The rename command captures the entry and resolves it by id when invoked, so it is a
        // no-op once the entry has been removed.
        entry.Actions.Add(new DeviceContextMenuItem(_localizationManager.Get("NavigationBar_RenameDevice"),
                                                     "\uEBC0",
                                                     new RelayCommand(() => BeginRenameDevice(entry.Id))));

        _sections.Add("Devices", entry, LayoutKeyOf(entry));
        SidebarItemsChanged?.Invoke(this, EventArgs.Empty);

        UpdateConnectDeviceEntry();
        RequestComposition(nameof(AddCaptureDevice));
        ApplyInitialSelection(entry, isDevice: true);

        return entry.Id;
    }

    public void RemoveCaptureDevice(VideoDeviceViewModel device)
    {
        if (GetCaptureDeviceEntry(device) is { } entry)
        {
            RemoveDevice(entry.Id);
        }
    }

    /// <summary>
    /// Adds or removes the placeholder only when its presence disagrees with HasAnyDevice. For
    /// example, removing the last capture device gives shouldShow true and isShowing false, so the
    /// placeholder is added back.
    /// </summary>
    private void UpdateConnectDeviceEntry()
    {
        var shouldShow = ShouldShowConnectDeviceEntry(HasAnyDevice());
        var isShowing = _sections.Contains(_connectDeviceEntry);

        if (shouldShow && !isShowing)
        {
            _sections.Add("Devices", _connectDeviceEntry);
        }
        else if (!shouldShow && isShowing)
        {
            _sections.Remove(_connectDeviceEntry);
        }
    }

    /// <summary>
    /// The store is recomposed even when devices exist. The placeholder is selected only when none
    /// do.
    /// </summary>
    public void SelectConnectDeviceIfNoDevices()
    {
        UpdateConnectDeviceEntry();

        RequestComposition(nameof(SelectConnectDeviceIfNoDevices));

        if (!HasAnyDevice())
        {
            RequestDesiredSelection(() => _connectDeviceEntry);
        }
    }

    public bool IsConnectDeviceEntrySelected =>
        SelectedNavigationItem == _connectDeviceEntry;

    /// <summary>
    /// Matches by the capture context's video device and only among top-level Devices entries.
    /// </summary>
    public SidebarNavigationEntry? GetCaptureDeviceEntry(VideoDeviceViewModel device) =>
        _sections.Items("Devices")
                 .OfType<SidebarNavigationEntry>()
                 .FirstOrDefault(entry => IsCaptureDeviceEntry(entry, device));

    private static bool IsCaptureDeviceEntry(SidebarNavigationEntry entry, VideoDeviceViewModel device) =>
        entry.Context is CaptureDeviceNavigationContext captureContext && captureContext.VideoDevice == device;
    #endregion

    #region Initial Selection Completion

    /// <summary>
    ///     Ends the startup restoration and, when nothing meaningful is selected,
    ///     selects a fallback entry.
    /// </summary>
    public void FinalizeInitialSelection()
    {
        // Later calls do nothing, so the fallback and the event happen once.
        if (_initialSelectionFinalized)
        {
            return;
        }

        _initialSelectionFinalized = true;
        // Clearing the flag lets devices added after this point be auto-selected by
        // ApplyInitialSelection.
        _startupRestorationInProgress = false;

        // If the persisted restoration did not select anything, make sure there is
        // a meaningful fallback - but don't clobber a restoration that just completed this turn.
        if ((SelectedNavigationItem is null || SelectedNavigationItem == _connectDeviceEntry)
            && !IsDesiredSelectionPending)
        {
            _log.LogDebug("Navigation: Enumeration complete with no persisted match found, selecting fallback entry");

            // The fallback is resolved against NavigationItems when the base class evaluates the
            // request.
            RequestDesiredSelection(() => ResolveFallback(NavigationItems));
        }

        // Raised whether or not a fallback was requested.
        InitialSelectionFinalized?.Invoke(this, EventArgs.Empty);
    }
    #endregion
}
