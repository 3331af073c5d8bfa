namespace Obvoto.Studio.ViewModels.Navigation;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Built-in view model for a single shortcut binding row: one device + one action + one captured
/// shortcut. Side effects run inside the handler of the property they hang off (inverted
/// dependency — this VM never reaches into shared state and pulls; it receives a
/// <see cref="IShortcutBindingOwner"/> at construction and pushes changes to it).
/// </summary>
internal sealed partial class ShortcutBindingViewModel : ObservableObject
{
    private readonly IShortcutManager _shortcutManager;
    private readonly IDeviceShortcutCoordinator _coordinator;
    private readonly IShortcutTargetInfoStore _targetInfoStore;
    private readonly IShortcutDisplayFormatter _displayFormatter;
    private readonly IShortcutBindingOwner _owner;

    /// <summary>Suppresses side effects while the initial/draft state is established.</summary>
    private bool _suppressSideEffects;

    /// <summary>
    /// Creates a binding row. With an initial device the given device, action and shortcut are
    /// taken over without side effects; if both an action and a shortcut are given, the row is
    /// marked as assigned to the matching action id. With no initial device (the "+ Add" row) it
    /// stays a draft until the user picks a device and action, at which point ApplyAssignment runs
    /// through the regular property-changed path.
    /// </summary>
    public ShortcutBindingViewModel(
        IShortcutManager shortcutManager,
        IDeviceShortcutCoordinator coordinator,
        IShortcutTargetInfoStore targetInfoStore,
        IShortcutDisplayFormatter displayFormatter,
        IShortcutBindingOwner owner,
        IDeviceControlSurface? initialDevice = null,
        DeviceAction? initialAction = null,
        ShortcutBinding? initialBinding = null)
    {
        _shortcutManager = shortcutManager;
        _coordinator = coordinator;
        _targetInfoStore = targetInfoStore;
        _displayFormatter = displayFormatter;
        _owner = owner;

        if (initialDevice == null)
        {
            return;
        }

        // With the flag set, the property handlers still rebuild Actions but skip ApplyAssignment,
        // so constructing a row never registers or unregisters a hotkey.
        _suppressSideEffects = true;
        try
        {
            SelectedDevice = initialDevice;
            SelectedAction = initialAction;
            CapturedShortcut = initialBinding;
            if (initialAction != null && initialBinding != null)
            {
                // Marks the row as bound without calling Assign; the registration for this id is
                // expected to exist already.
                AssignedActionId = ShortcutActionId.Format(initialDevice.DeviceClass, initialDevice.DeviceId, initialAction.ActionId);
            }
        }
        finally
        {
            _suppressSideEffects = false;
        }
    }

    /// <summary>Creates a row from a restored binding whose device or action is not currently resolvable.</summary>
    public ShortcutBindingViewModel(
        IShortcutManager shortcutManager,
        IDeviceShortcutCoordinator coordinator,
        IShortcutTargetInfoStore targetInfoStore,
        IShortcutDisplayFormatter displayFormatter,
        IShortcutBindingOwner owner,
        string assignedActionId,
        ShortcutTargetInfo unavailableTarget,
        ShortcutBinding binding)
    {
        _shortcutManager = shortcutManager;
        _coordinator = coordinator;
        _targetInfoStore = targetInfoStore;
        _displayFormatter = displayFormatter;
        _owner = owner;

        // Only the shortcut, id and label are set; SelectedDevice stays null, so Actions stays
        // empty until RefreshTargets resolves the device.
        _suppressSideEffects = true;

        try
        {
            CapturedShortcut = binding;
            AssignedActionId = assignedActionId;
            UnavailableTarget = unavailableTarget;
        }
        finally
        {
            _suppressSideEffects = false;
        }
    }

    /// <summary>Suppresses target-change handling while host-owned target collections are rebuilt.</summary>
    internal void BeginTargetsUpdate()
    {
        // Must be paired with EndTargetsUpdate; while set, selection changes made by collection
        // rebuilds never trigger assignment.
        _suppressSideEffects = true;
    }

    /// <summary>Resumes target-change handling after host-owned target collections were rebuilt.</summary>
    internal void EndTargetsUpdate()
    {
        _suppressSideEffects = false;
    }

    /// <summary>Reconnects this row to its reusable target options after a host-owned collection reload.</summary>
    internal void RefreshTargets()
    {
        (string? deviceClass, string? deviceKey, string? actionKey) = CurrentTargetKeys();

        // Matching is by identifiers rather than by reference because the host rebuilt its
        // collections, so the old instances are no longer in Devices or Actions.
        SelectedDevice = Devices.FirstOrDefault(device => device.DeviceClass == deviceClass && device.DeviceId == deviceKey);
        // This runs against Actions as rebuilt by the device change above; if no device matched,
        // Actions is empty and the action resolves to null.
        SelectedAction = Actions.FirstOrDefault(action => action.ActionId == actionKey);

        // A draft row has nothing restored to describe, so it never gets an unavailable-target
        // label.
        if (AssignedActionId == null)
        {
            return;
        }

        if (SelectedDevice != null && SelectedAction != null)
        {
            UnavailableTarget = null;
            return;
        }

        // Preserve an identifying label if one already exists, but never leave a restored binding
        // without a target description.
        if (UnavailableTarget == null)
        {
            // A remembered label is preferred; the fallback built from raw identifiers uses empty
            // strings for any part the keys could not supply.
            ShortcutTargetInfo fallback = _targetInfoStore.TryGet(AssignedActionId) ?? ShortcutTargetInfo.Fallback(
                deviceClass ?? string.Empty,
                deviceKey ?? string.Empty,
                actionKey ?? string.Empty);

            UnavailableTarget = fallback;
        }
    }

    /// <summary>
    /// Resolves the device/action identifiers for whatever target this row currently represents:
    /// the assigned shortcut first (a restored binding's target always originates there), then
    /// whatever is currently selected in the combos.
    /// </summary>
    private (string? DeviceClass, string? DeviceKey, string? ActionKey) CurrentTargetKeys()
    {
        // The assigned id wins over the combos so a restored binding keeps pointing at its own
        // target even while its device is offline and nothing is selected.
        if (AssignedActionId != null && ShortcutActionId.TryParse(AssignedActionId, out string deviceClass, out string deviceKey, out string actionKey))
        {
            return (deviceClass, deviceKey, actionKey);
        }

        if (SelectedDevice != null)
        {
            return (SelectedDevice.DeviceClass, SelectedDevice.DeviceId, SelectedAction?.ActionId);
        }

        return (null, null, null);
    }

    /// <summary>Snapshots this row's device/action/shortcut selection for transfer to another screen.</summary>
    internal ShortcutDraft ToDraft() => new(SelectedDevice?.DeviceClass, SelectedDevice?.DeviceId, SelectedAction?.ActionId, CapturedShortcut);

    /// <summary>
    /// Restores a transferred draft into this already-created row. The device, action and shortcut
    /// picked on the source screen are kept so the user can finish editing without re-filling the
    /// row; assignment is only attempted once all three are present.
    /// </summary>
    internal void RestoreDraft(IDeviceControlSurface? device, DeviceAction? action, ShortcutBinding? shortcut)
    {
        // Set before the selections so NeedsCompletion is already true while the row is
        // incomplete; it is cleared only by a successful assignment.
        IsRestoredDraft = true;

        _suppressSideEffects = true;

        try
        {
            SelectedDevice = device;
            SelectedAction = action;
            CapturedShortcut = shortcut;
        }
        finally
        {
            _suppressSideEffects = false;
        }

        // ApplyAssignment clears AssignmentError on success and sets a new one on failure; when
        // the draft is incomplete it is skipped so any prior error stays untouched.
        if (device != null && action != null && shortcut != null)
        {
            ApplyAssignment();
        }
    }

    /// <summary>Stops a pending capture without changing the assigned shortcut.</summary>
    internal void CancelCapture()
    {
        // Guarded so an idle row does not raise a change and make the owner refresh hotkeys
        // needlessly.
        if (IsCapturing)
        {
            IsCapturing = false;
        }
    }

    /// <summary>
    /// Called after a (re)registration batch: if this row's assigned action is among the ids whose
    /// registration just failed, surface that on the row; if a previous RegistrationFailed error is
    /// no longer reported (e.g. the shortcut passed registration on a retry), clear it.
    /// </summary>
    internal void ReportHotkeyRegistration(IReadOnlyCollection<string> failedActionIds)
    {
        // A failure for this row replaces whatever error it had; other kinds of error are left
        // alone when the row is not among the failed ids.
        if (AssignedActionId != null && failedActionIds.Contains(AssignedActionId))
        {
            AssignmentError = new ShortcutAssignmentError(ShortcutAssignmentErrorKind.RegistrationFailed);
            return;
        }

        if (AssignmentError?.Kind == ShortcutAssignmentErrorKind.RegistrationFailed)
        {
            AssignmentError = null;
        }
    }

    [RelayCommand]
    private void Remove()
    {
        // Unassigns before leaving the owner so the registration is released while the owner can
        // still refresh hotkeys for this row.
        UnassignCurrent();
        _owner.Remove(this);
    }

    private void ApplyAssignment()
    {
        IDeviceControlSurface? device = SelectedDevice;
        DeviceAction? action = SelectedAction;
        string? actionId = (device != null && action != null)
            ? ShortcutActionId.Format(device.DeviceClass, device.DeviceId, action.ActionId)
            : null;

        if (actionId == null || device == null || action == null || CapturedShortcut == null)
        {
            // Incomplete — clear any prior error (e.g. from a previously-captured but then
            // changed shortcut) and drop any assignment this row had.
            AssignmentError = null;
            UnassignCurrent();
            _owner.OnAssignmentSettled();
            return;
        }

        // Checked before touching the manager, so a duplicate never unregisters another row's
        // binding, only this row's own.
        if (_owner.IsActionIdUsedByOther(this, actionId))
        {
            UnassignCurrent();
            AssignmentError = new ShortcutAssignmentError(ShortcutAssignmentErrorKind.Duplicate);
            return;
        }

        string? previousActionId = AssignedActionId;
        // When the target changed, the old id is released first so the row never holds two
        // registrations.
        if (previousActionId != null && previousActionId != actionId)
        {
            Unassign(previousActionId);
        }

        // The captured binding is re-stamped with the current action id and forced enabled,
        // whatever it carried before.
        ShortcutBinding candidate = CapturedShortcut.Value with { ActionId = actionId, Enabled = true };
        bool assigned = _shortcutManager.Assign(actionId, candidate);

        if (assigned)
        {
            AssignedActionId = actionId;
            AssignmentError = null;
            IsRestoredDraft = false;
            _targetInfoStore.Remember(actionId, ShortcutTargetInfo.From(device, action));
        }
        else
        {
            // The failed attempt targeted the row's own action: drop its old assignment as well.
            if (previousActionId == actionId)
            {
                Unassign(previousActionId);
            }

            AssignedActionId = null;
            // The error is described from the candidate after the failed Assign, so reserved-key
            // checks take priority over conflicts.
            AssignmentError = DescribeAssignFailure(candidate);
        }

        // Runs on success and failure alike so the owner re-registers hotkeys and reports failures
        // back through ReportHotkeyRegistration.
        _owner.RefreshHotkeys();
        _owner.OnAssignmentSettled();
    }

    /// <summary>
    /// Whether the last assignment failed because another binding holds the action or the keys;
    /// the owner retries such rows once an assignment settles.
    /// </summary>
    internal bool IsBlockedByOtherBinding => AssignmentError?.Kind is ShortcutAssignmentErrorKind.Duplicate
        or ShortcutAssignmentErrorKind.Conflict or ShortcutAssignmentErrorKind.ConflictUnknown;

    /// <summary>Tries the assignment again with the row's current selection.</summary>
    internal void RetryAssignment() => ApplyAssignment();

    private void UnassignCurrent()
    {
        if (AssignedActionId == null)
        {
            return;
        }

        Unassign(AssignedActionId);
        AssignedActionId = null;
        _owner.RefreshHotkeys();
    }

    private void Unassign(string actionId)
    {
        _shortcutManager.Unassign(actionId);
        _targetInfoStore.Forget(actionId);
    }

    private ShortcutAssignmentError DescribeAssignFailure(ShortcutBinding candidate)
    {
        if (_shortcutManager.IsReservedByOS(candidate))
        {
            return new ShortcutAssignmentError(ShortcutAssignmentErrorKind.ReservedByOs);
        }

        string? conflictActionId = _shortcutManager.GetConflict(candidate);

        // A conflict whose owner can no longer be described falls through to ConflictUnknown
        // rather than naming a blank device or action.
        if (conflictActionId != null && _coordinator.TryDescribeAction(conflictActionId, out string? otherDeviceName, out string? otherActionName))
        {
            return new ShortcutAssignmentError(ShortcutAssignmentErrorKind.Conflict, ConflictingDeviceName: otherDeviceName, ConflictingActionName: otherActionName);
        }

        return new ShortcutAssignmentError(ShortcutAssignmentErrorKind.ConflictUnknown);
    }

    /// <summary>Display string of the captured shortcut, produced by the display formatter.</summary>
    public string ShortcutDisplayText => _displayFormatter.Format(CapturedShortcut.GetValueOrDefault());

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasSelectedDevice), nameof(DeviceSortKey), nameof(MissingParts))]
    public partial IDeviceControlSurface? SelectedDevice { get; set; }

    public bool HasSelectedDevice => SelectedDevice != null;

    partial void OnSelectedDeviceChanged(IDeviceControlSurface? value)
    {
        // Actions is rebuilt even while side effects are suppressed, so a restored or refreshed
        // row still gets the action list for its device before SelectedAction is matched against
        // it.
        Actions.Clear();

        IReadOnlyList<DeviceAction> availableActions = value != null
            ? _coordinator.GetBindableActions(value)
            : Array.Empty<DeviceAction>();

        foreach (DeviceAction action in availableActions)
        {
            Actions.Add(action);
        }

        if (_suppressSideEffects)
        {
            return;
        }

        // A previously selected action belongs to the previous device's capability set — clear it
        // and let the user pick again rather than silently keeping a now-meaningless selection.
        if (SelectedAction != null)
        {
            // Setting SelectedAction to null re-enters OnSelectedActionChanged, which runs
            // ApplyAssignment with an incomplete row and drops any existing assignment; returning
            // here avoids a second attempt.
            SelectedAction = null;
            return;
        }

        // Reached only when no action was selected, so this call finds the row incomplete and just
        // clears the error and any assignment.
        ApplyAssignment();
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ActionSortKey), nameof(MissingParts))]
    public partial DeviceAction? SelectedAction { get; set; }

    partial void OnSelectedActionChanged(DeviceAction? value)
    {
        if (!_suppressSideEffects)
        {
            ApplyAssignment();
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShortcutDisplayText), nameof(ShortcutSortKey), nameof(MissingParts))]
    public partial ShortcutBinding? CapturedShortcut { get; set; }

    partial void OnCapturedShortcutChanged(ShortcutBinding? value)
    {
        if (!_suppressSideEffects)
        {
            ApplyAssignment();
        }
    }

    [ObservableProperty]
    public partial bool IsCapturing { get; set; }

    partial void OnIsCapturingChanged(bool value)
    {
        if (_suppressSideEffects)
        {
            return;
        }

        if (value)
        {
            _owner.OnCaptureStarted(this);
        }
        else
        {
            // Ending a capture refreshes hotkeys in case registration was paused while the capture
            // was running.
            _owner.RefreshHotkeys();
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasError), nameof(IsIncomplete), nameof(NeedsCompletion))]
    public partial ShortcutAssignmentError? AssignmentError { get; set; }

    /// <summary>The fullest description of which parts of this binding are missing, for the host's own status copy.</summary>
    public ShortcutBindingGap MissingParts
    {
        get
        {
            ShortcutBindingGap gap = ShortcutBindingGap.None;

            if (SelectedDevice == null)
            {
                gap |= ShortcutBindingGap.Device;
            }

            if (SelectedAction == null)
            {
                gap |= ShortcutBindingGap.Action;
            }

            if (CapturedShortcut == null)
            {
                gap |= ShortcutBindingGap.Shortcut;
            }

            return gap;
        }
    }

    /// <summary>True while an assignment attempt for this row failed or collides.</summary>
    public bool HasError => AssignmentError != null;

    /// <summary>
    /// True while this row hasn't finished configuring — the catalog-view signal that this row
    /// needs the user's attention before it does anything.
    /// </summary>
    public bool IsIncomplete => AssignedActionId == null && AssignmentError == null;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NeedsCompletion))]
    public partial bool IsRestoredDraft { get; private set; }

    /// <summary>Description of a restored binding's target that is currently not available.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsTargetAvailable), nameof(IsTargetUnavailable), nameof(DeviceSortKey), nameof(ActionSortKey))]
    public partial ShortcutTargetInfo? UnavailableTarget { get; private set; }

    public bool IsTargetAvailable => UnavailableTarget == null;

    public bool IsTargetUnavailable => UnavailableTarget != null;

    /// <summary>True for a restored draft that is still incomplete.</summary>
    public bool NeedsCompletion => IsRestoredDraft && IsIncomplete;

    /// <summary>True while no action is assigned to this row.</summary>
    internal bool IsDraft => AssignedActionId == null;

    /// <summary>Devices the row's owner exposes — pass-through so inlined XAML (which can only bind within this VM) can populate the device combo.</summary>
    public ObservableCollection<IDeviceControlSurface> Devices => _owner.Devices;

    /// <summary>Actions for the currently selected device — owned by this VM and rebuilt on every device pick.</summary>
    public ObservableCollection<DeviceAction> Actions { get; } = new();

    /// <summary>
    /// The assigned action id while bound — cleared (back to <see langword="null"/>) whenever the
    /// row is still a draft or its last assignment attempt failed.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsIncomplete), nameof(NeedsCompletion))]
    public partial string? AssignedActionId { get; private set; }

    public string DeviceSortKey => UnavailableTarget?.DeviceName ?? SelectedDevice?.Name ?? string.Empty;

    public string ActionSortKey => UnavailableTarget?.ActionName ?? SelectedAction?.DisplayName ?? string.Empty;

    public string ShortcutSortKey => ShortcutDisplayText;
}
