using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// The focus preset slot control: Near / Mid / Far segments plus explicit
/// Save and Discard transient actions.
///
/// Selecting a segment recalls that preset immediately; Save writes the
/// displayed focus into the selected slot only when explicitly invoked.
/// The two operations share the device's own focus state but stay distinct —
/// a recall changes the focus, a save overwrites slot memory.
/// </summary>
internal partial class FocusPresetsViewModel : CameraEnumSettingViewModel<CAMERA_FOCUS_PRESET>
{
    /// <summary>
    /// The selected preset slot, or -1 while none is known.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedSegmentIndex))]
    [NotifyPropertyChangedFor(nameof(ActivePresetIndex), nameof(IsNearDirty), nameof(IsMidDirty), nameof(IsFarDirty))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand), nameof(DiscardCommand))]
    public partial int SelectedIndex { get; set; } = -1;

    /// <summary>
    /// Two-way binding target for the segmented control. A user click arrives
    /// as a state change and recalls the preset; any other index change (a
    /// save confirming, a discard reverting, reload) does not.
    /// </summary>
    public int SelectedSegmentIndex
    {
        get => SelectedIndex;
        set
        {
            // Ignore out-of-range values and no-ops — the callback fires for
            // both the programmatic selection changes below and user clicks.
            if (value < 0 || value >= FocusPresetOptions.Count || value == SelectedIndex)
            {
                return;
            }

            var previousIndex = SelectedIndex;
            var wasDirty = IsDirty;
            // Cleared before SelectedIndex changes so the notifications it raises already see a
            // clean state. wasDirty keeps the old value for a rollback.
            IsDirty = false;
            SelectedIndex = value;
            // Not awaited, since a setter cannot await. The new slot shows at once, and
            // SelectPresetAsync reverts it if the device rejects the recall.
            _ = SelectPresetAsync(previousIndex, wasDirty, value);
        }
    }

    /// <summary>
    /// True while the displayed focus has not been committed by a recall or a save.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ActivePresetIndex), nameof(IsNearDirty), nameof(IsMidDirty), nameof(IsFarDirty))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand), nameof(DiscardCommand))]
    public partial bool IsDirty { get; private set; }

    /// <summary>
    /// Per-segment dirty state, so each segment can show it independently
    /// of the others.
    /// </summary>
    public bool IsNearDirty => IsDirty && SelectedIndex == 0;

    public bool IsMidDirty => IsDirty && SelectedIndex == 1;

    public bool IsFarDirty => IsDirty && SelectedIndex == 2;

    /// <summary>
    /// -1 while the displayed position does not match any preset; otherwise
    /// the 0-based position.
    /// </summary>
    public int ActivePresetIndex => IsDirty ? -1 : SelectedIndex;

    public ObservableCollection<EnumViewModel<CAMERA_FOCUS_PRESET>> FocusPresetOptions { get; init; }

    /// <summary>
    /// Awaited before a save so that a pending focus write completes first.
    /// </summary>
    internal Func<Task> WhenFocusWrittenAsync { get; set; } = () => Task.CompletedTask;

    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_SIMPLE_FOCUS;

    protected override IReadOnlyList<EnumViewModel<CAMERA_FOCUS_PRESET>> Options => FocusPresetOptions;

    protected override int SelectedOptionIndex
    {
        // Reports -1 to the base while the display is dirty. The setter moves the selection
        // without recalling a preset or touching IsDirty.
        get => ActivePresetIndex;
        set => SelectedIndex = value;
    }

    protected override async Task SetSelectedIndexAsync(int index)
    {
        if (index < 0 || index >= FocusPresetOptions.Count)
        {
            throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera focus preset is not supported.");
        }

        // A clean match is a no-op, but a dirty display on the same slot is recalled again to
        // revert it.
        if (index == SelectedIndex && !IsDirty)
        {
            return;
        }

        if (!await RecallPresetAsync(index))
        {
            throw new DeviceInvalidStateException("The camera focus preset could not be applied.");
        }

        // Moved only after the device accepts; RecallPresetAsync has already cleared IsDirty.
        SelectedIndex = index;
    }

    public override string PropertyId => "focusPreset";

    public override string LocalizationKey => "Main_DeviceSettings_CameraFocusPresetTitle";

    public override string ValuePropertyName => nameof(ActivePresetIndex);

    private FocusPresetsViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CAMERA_UVC_PROPERTY focusProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
        ApplyDeviceEnabled(focusProperty.isEnabled);

        FocusPresetOptions = EnumViewModel<CAMERA_FOCUS_PRESET>.CreateCollection([
            CAMERA_FOCUS_PRESET.CAMERA_FOCUS_PRESET_INVALID
        ]);
    }

    public static async Task<FocusPresetsViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState)
    {
        var focusProperty = await model.Camera_GetUVCPropertyAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_SIMPLE_FOCUS);
        // A null query result and an unsupported property both mean no control is created.
        if (focusProperty is not { isSupported: true })
        {
            return null;
        }

        return new FocusPresetsViewModel(model, dispatcher, focusProperty, yearlyStatistics, audioVideoState);
    }

    /// <summary>
    /// Entry point for external changes: display whatever preset the device
    /// now holds, and treat it as known.
    /// </summary>
    internal void ApplyDeviceMatch(CAMERA_FOCUS_PRESET preset)
    {
        // The enum value is used directly as a list position, so option order must follow the
        // enum's numbering.
        var index = (int)preset;
        // An unmatched preset keeps the current selection. It marks the display dirty only when a
        // slot is selected, so with none (-1) nothing shows as dirty.
        if (index >= 0 && index < FocusPresetOptions.Count)
        {
            SelectedIndex = index;
            IsDirty = false;
        }
        else
        {
            // UNKNOWN or a value outside the known presets.
            IsDirty = SelectedIndex >= 0;
        }
    }

    private async Task SelectPresetAsync(int oldIndex, bool wasDirty, int newIndex)
    {
        if (!await RecallPresetAsync(newIndex))
        {
            // A newer selection may have superseded this attempt; leave its state alone.
            if (SelectedIndex == newIndex)
            {
                SelectedIndex = oldIndex;
                IsDirty = wasDirty;
            }
        }
    }

    private async Task<bool> RecallPresetAsync(int index)
    {
        var preset = FocusPresetOptions[index].Value;
        var applied = await Model.Camera_SetFocusPresetAsync(preset);
        LogCameraSettingWrite("FocusPreset", preset, applied);
        // IsDirty and the recall statistic change only when the device applied the preset.
        if (applied)
        {
            IsDirty = false;
            YearlyStatistics.CameraPresetRecalled(StatisticsPresetKey(index));
        }
        return applied;
    }

    /// <summary>
    /// Whether there is a displayed position and a slot to save it into (or
    /// to revert out of). Only a dirty display needs either command.
    /// </summary>
    private bool CanSaveOrDiscard() => IsDirty && SelectedIndex >= 0 && SelectedIndex < FocusPresetOptions.Count;

    [RelayCommand(CanExecute = nameof(CanSaveOrDiscard))]
    private async Task Save()
    {
        // Captured up front so the write targets the slot selected when the
        // command was invoked.
        var preset = FocusPresetOptions[SelectedIndex].Value;
        // Wait for any pending focus write before saving.
        await WhenFocusWrittenAsync();
        var saved = await Model.Camera_SaveFocusPresetAsync(preset);
        LogCameraSettingWrite("SaveFocusPreset", preset, saved);
        // On failure IsDirty stays true, so Save and Discard remain enabled for a retry.
        if (saved)
        {
            IsDirty = false;
            YearlyStatistics.CameraPresetSaved();
        }
    }

    /// <summary>
    /// Statistics key for a preset slot, numbered from 1.
    /// </summary>
    internal static string StatisticsPresetKey(int index) => $"focus.{index + 1}";

    [RelayCommand(CanExecute = nameof(CanSaveOrDiscard))]
    private Task Discard() => RecallPresetAsync(SelectedIndex);

    protected override async Task RefreshFromDeviceAsync()
    {
        // Only the enabled state is refreshed; the selected slot is not re-read here.
        var property = await Model.Camera_GetUVCPropertyAsync(UvcPropertyId);
        if (property is not null)
        {
            ApplyDeviceEnabled(property.isEnabled);
        }
    }

    /// <summary>
    /// Restoring defaults does nothing here, and CanRestoreDefaults reports it as unavailable, so
    /// slot memory is left as it is.
    /// </summary>
    internal override Task RestoreDefaultsAsync() => Task.CompletedTask;

    internal override bool CanRestoreDefaults => false;
}
