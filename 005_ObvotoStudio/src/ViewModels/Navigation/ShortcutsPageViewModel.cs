using System.Collections.ObjectModel;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Shortcuts;

using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Services.Shortcuts;

using Microsoft.Extensions.Logging;

using StudioSettings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.ViewModels.Navigation;

internal sealed partial class ShortcutsPageViewModel : ObservableObject, IShortcutBindingOwner, IDisposable
{
    private readonly IDeviceShortcutCoordinator m_Coordinator;
    private readonly IShortcutManager m_ShortcutManager;
    private readonly IShortcutService m_ShortcutService;
    private readonly IShortcutBindingViewModelFactory m_BindingFactory;
    private readonly IShortcutDraftStore m_DraftStore;
    private readonly ISettingsService m_SettingsService;

    private readonly ILogger<ShortcutsPageViewModel> m_Log;
    private bool m_IsDisposed;
    private bool m_IsRetryingBlockedBindings;

    /// <summary>
    /// With no column selected there is no comparer, and CustomSort is set to null.
    /// </summary>
    private IComparer<ShortcutBindingViewModel> CreateSortComparer()
    {
        return SortColumn is ShortcutSortColumn.None
            ? null
            : new ShortcutBindingViewModelComparer(SortColumn, SortDescending);
    }

    public ShortcutsPageViewModel(IDeviceShortcutCoordinator coordinator, IShortcutManager shortcutManager, IShortcutService shortcutService, IShortcutBindingViewModelFactory bindingFactory, IShortcutDraftStore draftStore, ISettingsService settingsService, ILogger<ShortcutsPageViewModel> log)
    {
        m_Coordinator = coordinator;
        m_ShortcutManager = shortcutManager;
        m_ShortcutService = shortcutService;
        m_BindingFactory = bindingFactory;
        m_DraftStore = draftStore;
        m_SettingsService = settingsService;
        m_Log = log;

        // Re-sort when a row's assigned action changes, since unassigned rows sort apart.
        SortedBindings = new FilteredObservableCollection<ShortcutBindingViewModel>(Bindings);
        SortedBindings.SetObservedSortProperties(nameof(ShortcutBindingViewModel.AssignedActionId));

        SortColumn = settingsService.Get(StudioSettings.ShortcutsSortColumn);
        SortDescending = settingsService.Get(StudioSettings.ShortcutsSortDescending);
        // The comparer captures column and direction when it is built, so it must be created after
        // both settings are read.
        SortedBindings.CustomSort = CreateSortComparer();

        m_Coordinator.TargetsChanged += OnCoordinatorTargetsChanged;

        RefreshFromState();
        // Drafts are restored after RefreshFromState because they look up their device in Devices,
        // which is empty until then. Restoring earlier would drop every draft's device.
        RestoreDrafts();
    }

    #region IDisposable Members

    public void Dispose()
    {
        // A second Dispose returns here, so drafts are saved only once.
        if (m_IsDisposed)
        {
            return;
        }

        m_IsDisposed = true;

        // Unsubscribe first so a targets change during disposal cannot rebuild rows that are being
        // torn down.
        m_Coordinator.TargetsChanged -= OnCoordinatorTargetsChanged;
        SortedBindings.Dispose();

        // Persist in-progress rows so reopening the page restores them. The drafts are validated
        // again against fresh targets on the next session's restore pass.
        IReadOnlyList<ShortcutDraft> drafts = Bindings
            .Where(binding => binding.IsDraft)
            .Select(binding => binding.ToDraft())
            .ToList();
        m_DraftStore.Save(drafts);

        foreach (ShortcutBindingViewModel binding in Bindings)
        {
            binding.CancelCapture();
        }
    }

    #endregion

    #region IShortcutBindingOwner Members

    public bool IsActionIdUsedByOther(ShortcutBindingViewModel binding, string actionId)
    {
        return Bindings.Any(other => !ReferenceEquals(other, binding) && other.AssignedActionId == actionId);
    }

    public void OnCaptureStarted(ShortcutBindingViewModel binding)
    {
        // Only one row captures at a time: every other row's capture is cancelled before all
        // global hotkeys are unregistered.
        foreach (ShortcutBindingViewModel other in Bindings.Where(other => !ReferenceEquals(other, binding)))
        {
            other.CancelCapture();
        }

        m_ShortcutService.UnregisterAllHotkeys();
    }

    public void RefreshHotkeys()
    {
        IReadOnlyCollection<string> failed = m_ShortcutService.RefreshHotkeys();

        foreach (ShortcutBindingViewModel binding in Bindings)
        {
            binding.ReportHotkeyRegistration(failed);
        }
    }

    public void OnAssignmentSettled()
    {
        RetryBlockedBindings();
    }

    private void RetryBlockedBindings()
    {
        // If a retry re-enters through OnAssignmentSettled, this flag makes the nested call return
        // at once instead of starting another pass.
        if (m_IsRetryingBlockedBindings)
        {
            return;
        }

        m_IsRetryingBlockedBindings = true;
        try
        {
            // ToList snapshots the blocked rows, because retrying changes IsBlockedByOtherBinding
            // while the loop runs.
            foreach (ShortcutBindingViewModel binding in Bindings.Where(binding => binding.IsBlockedByOtherBinding).ToList())
            {
                binding.RetryAssignment();
            }
        }
        finally
        {
            // Resetting in finally keeps an exception from disabling retries for the rest of the
            // page's life.
            m_IsRetryingBlockedBindings = false;
        }
    }

    public void Remove(ShortcutBindingViewModel binding)
    {
        binding.CancelCapture();
        // The retry below runs after removal so the removed row's action id no longer counts as
        // used in IsActionIdUsedByOther.
        _ = Bindings.Remove(binding);
        HasBindings = Bindings.Count > 0;
        RetryBlockedBindings();
    }

    #endregion

    #region Properties

    public FilteredObservableCollection<ShortcutBindingViewModel> SortedBindings { get; }

    public ObservableCollection<IDeviceControlSurface> Devices { get; } = new();

    public ObservableCollection<ShortcutBindingViewModel> Bindings { get; } = new();

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddShortcutCommand))]
    public partial bool HasDevices { get; set; }

    [ObservableProperty]
    public partial bool HasBindings { get; set; }

    [ObservableProperty]
    public partial ShortcutSortColumn SortColumn { get; private set; }

    [ObservableProperty]
    public partial bool SortDescending { get; private set; }

    [RelayCommand]
    private void SortByDevice()
    {
        ToggleSort(ShortcutSortColumn.Device);
    }

    [RelayCommand]
    private void SortByAction()
    {
        ToggleSort(ShortcutSortColumn.Action);
    }

    [RelayCommand]
    private void SortByShortcut()
    {
        ToggleSort(ShortcutSortColumn.Shortcut);
    }

    /// <summary>
    /// Toggles sorting by the requested column. Clicking the already-sorted column flips the direction;
    /// clicking a new column always starts ascending.
    /// </summary>
    private void ToggleSort(ShortcutSortColumn column)
    {
        // Example: Device ascending, click Device, gives descending; click again, ascending; click
        // Action, ascending.
        bool descending = SortColumn == column && !SortDescending;
        SortColumn = column;
        SortDescending = descending;

        // Persisted so the constructor restores the same column and direction next time.
        m_SettingsService.Set(StudioSettings.ShortcutsSortColumn, column);
        m_SettingsService.Set(StudioSettings.ShortcutsSortDescending, descending);

        // Apply the new sort order.
        SortedBindings.CustomSort = CreateSortComparer();
    }

    [RelayCommand(CanExecute = nameof(HasDevices))]
    private void AddShortcut()
    {
        Bindings.Add(m_BindingFactory.Create(this));
        HasBindings = true;
    }

    #endregion

    #region Device list refresh

    private void OnCoordinatorTargetsChanged(object sender, EventArgs e)
    {
        RefreshFromState();
    }

    private void RefreshFromState()
    {
        // Bracket the target refresh on every binding.
        foreach (ShortcutBindingViewModel binding in Bindings)
        {
            binding.BeginTargetsUpdate();
        }

        try
        {
            Devices.Clear();

            // The picker only lists live surfaces — persisted bindings outlive absent devices and
            // are addressed by action-id string below.
            foreach (IDeviceControlSurface device in m_Coordinator.GetBindableDevices())
            {
                Devices.Add(device);
            }

            foreach (ShortcutBindingViewModel binding in Bindings)
            {
                binding.RefreshTargets();
            }
        }
        finally
        {
            // Every BeginTargetsUpdate gets its matching end call even if the device query or a
            // row refresh throws.
            foreach (ShortcutBindingViewModel binding in Bindings)
            {
                binding.EndTargetsUpdate();
            }
        }

        // Cancel any capture in progress on a binding whose target is no longer available.
        foreach (ShortcutBindingViewModel binding in Bindings.Where(candidate => candidate.IsTargetUnavailable))
        {
            binding.CancelCapture();
        }

        // Show persisted bindings that have no row yet; those whose device or action is absent
        // render disabled.
        MaterializePersistedBindings();

        // Report the current hotkey registration failures to every binding.
        IReadOnlyCollection<string> failed = m_ShortcutService.FailedActionIds;
        // This runs after MaterializePersistedBindings so rows it just added also receive the
        // failure set.
        foreach (ShortcutBindingViewModel binding in Bindings)
        {
            binding.ReportHotkeyRegistration(failed);
        }

        // Setting HasDevices also re-evaluates AddShortcutCommand's CanExecute.
        HasDevices = Devices.Count > 0;
        HasBindings = Bindings.Count > 0;
    }

    /// <summary>
    /// Creates a row for each persisted binding that is not yet represented by an existing binding:
    /// a live row when its device and action are present, otherwise a greyed-out one, so bindings
    /// survive their target being absent.
    /// </summary>
    private void MaterializePersistedBindings()
    {
        foreach (KeyValuePair<string, ShortcutBinding> entry in m_ShortcutManager.Bindings)
        {
            string actionId = entry.Key;
            ShortcutBinding binding = entry.Value;

            // Malformed/degenerate persisted actionId — nothing stable to show.
            if (!ShortcutActionId.TryParse(actionId, out string deviceClass, out string deviceKey, out string actionKey))
            {
                continue;
            }

            // This method runs on every targets change, so this check keeps a persisted binding
            // from getting a second row. Unassigned rows and draft rows never match.
            bool alreadyShown = Bindings.Any(existing => existing.AssignedActionId == actionId);

            // Skip bindings that already have a row.
            if (alreadyShown)
            {
                continue;
            }

            // If the device or action is absent, show a disabled row so the hotkey isn't
            // forgotten; otherwise rebuild it as a live binding.
            IDeviceControlSurface device = Devices.FirstOrDefault(candidate
                => candidate.DeviceClass == deviceClass && candidate.DeviceId == deviceKey);
            // The device must match on both class and id, and its actions are queried only when it
            // is present.
            DeviceAction action = device is null ? null : m_Coordinator.GetBindableActions(device)
                .FirstOrDefault(candidate => candidate.ActionId == actionKey);

            if (device is null || action is null)
            {
                m_Log.LogDebug("Persisted shortcut '{ActionId}' has no present target; showing it greyed out", actionId);
                Bindings.Add(m_BindingFactory.CreateUnavailable(this, actionId, binding));
                continue;
            }

            Bindings.Add(m_BindingFactory.Create(this, device, action, binding));
        }
    }
    #endregion

    #region Draft restore

    private void RestoreDrafts()
    {
        foreach (ShortcutDraft draft in m_DraftStore.Drafts)
        {
            // Validate the persisted selection against the current session: the device or action
            // may have disappeared between sessions, in which case the row is restored without it.
            IDeviceControlSurface device = Devices.FirstOrDefault(candidate
                => candidate.DeviceClass == draft.DeviceClass && candidate.DeviceId == draft.DeviceId);
            // A draft without an action id restores just its device.
            DeviceAction action = device is null || draft.ActionId is null
                ? null
                : m_Coordinator.GetBindableActions(device).FirstOrDefault(candidate => candidate.ActionId == draft.ActionId);

            ShortcutBindingViewModel binding = m_BindingFactory.Create(this);
            // The row joins Bindings before RestoreDraft runs, so owner calls made during the
            // restore already see it.
            Bindings.Add(binding);
            binding.RestoreDraft(device, action, draft.Shortcut);
        }

        HasBindings = Bindings.Count > 0;
    }

    #endregion
}
