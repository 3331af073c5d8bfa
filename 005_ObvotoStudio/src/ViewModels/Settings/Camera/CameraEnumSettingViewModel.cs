using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base for camera enum settings. The selected option is tracked by index,
/// written to the device through the setting's UVC property, and exposed to
/// WebSocket clients by index together with the options' labels.
/// </summary>
/// <typeparam name="TEnum">Option enum type.</typeparam>
internal abstract class CameraEnumSettingViewModel<TEnum> : CameraSettingViewModel where TEnum : struct, Enum
{
    protected CameraEnumSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    protected abstract IReadOnlyList<EnumViewModel<TEnum>> Options { get; }

    /// <summary>
    /// Index within <see cref="Options"/> of the currently selected option.
    /// </summary>
    protected abstract int SelectedOptionIndex { get; set; }

    /// <summary>
    /// Applies a resolved UI projection; one that cannot highlight an option leaves the current selection untouched.
    /// </summary>
    protected void ApplyUiIndex(CameraUiProperty uiProperty)
    {
        // A null projection changes nothing, not even the enabled flags.
        if (uiProperty == null)
        {
            return;
        }
        // Availability is applied even when the projection is not index-based.
        ApplyDeviceEnabled(uiProperty.IsEnabled);
        if (!uiProperty.IsOptionIndex)
        {
            return;
        }

        var index = uiProperty.CurrentOptionIndex;
        // An out-of-range index keeps the current selection; with three options, index 3 is
        // ignored.
        if (index >= 0 && index < Options.Count)
        {
            ApplyFromModel(() => SelectedOptionIndex = index);
        }
    }

    /// <summary>Re-writes the selected option index to the device.</summary>
    public void RestoreSelection()
    {
        if (SelectedOptionIndex >= 0 && SelectedOptionIndex < Options.Count)
        {
            // The write is not awaited; a rejected write is handled inside WriteOptionIndexAsync
            // by a refresh.
            _ = WriteOptionIndexAsync(SelectedOptionIndex);
        }
    }

    /// <summary>
    /// Writes an option index to the setting's UVC property as its device value. Refreshes from the device when the write fails.
    /// </summary>
    protected async Task WriteOptionIndexAsync(int optionIndex)
    {
        // The option's position itself is sent as the UI value: the third option writes 2.0.
        if (!await SetUiValueAsync(UvcPropertyId, optionIndex))
        {
            // Brings the selection back in line with the device after a rejected write.
            await RefreshFromDeviceAsync();
        }
    }

    protected override async Task RefreshFromDeviceAsync()
    {
        ApplyUiIndex(await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId));
    }

    internal override async Task RestoreDefaultsAsync()
    {
        var property = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        // An unreadable property is left untouched.
        if (property == null)
        {
            return;
        }
        // The write's result is ignored because the following refresh shows whatever the device
        // actually holds.
        await SetUiValueAsync(UvcPropertyId, property.DefaultValue);
        await RefreshFromDeviceAsync();
    }

    /// <summary>
    /// Builds the WebSocket property exposing the selected option index (-1 when none) and the options as index/label pairs. Clients select an option by its index.
    /// </summary>
    public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
    {
        // -1 stands for no valid selection; a null request from a client throws
        // ArgumentNullException.
        return new WebSocketProperty<int?>(PropertyId, localizedName,
            getValue: () => GetSelectedIndex() ?? -1,
            setValue: async value => await SetSelectedIndexAsync(value ?? throw new ArgumentNullException(nameof(value), "The requested camera enum value cannot be null.")),
            getReadOnly: () => IsReadOnly,
            getValueInfo: () => WebSocketValueInfo.EnumValues(
                Options.Select((option, index) => new WebSocketEnumValue(index, option.ToString())).ToArray()));
    }

    private int? GetSelectedIndex() =>
        SelectedOptionIndex >= 0 && SelectedOptionIndex < Options.Count ? SelectedOptionIndex : null;

    /// <param name="index">The requested option index.</param>
    private void SetSelectedIndex(int index)
    {
        // Out-of-range requests throw instead of clamping, so a remote caller sees the rejection.
        if (index < 0 || index >= Options.Count)
        {
            throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera enum index is not supported by this device.");
        }

        SelectedOptionIndex = index;
    }

    /// <summary>
    /// Selects an option by index. Override only for settings whose device-side apply has effects beyond this setting's own property write.
    /// </summary>
    protected virtual Task SetSelectedIndexAsync(int index)
    {
        SetSelectedIndex(index);
        return Task.CompletedTask;
    }
}
