using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>
/// View model for the Low Light Mode camera setting.
/// Options: Off (0), Below 720p (60), Below 1080p (62)
/// </summary>
internal partial class LowLightSettingViewModel : SettingItemViewModel
{
    private const ushort OffBitfield = 0;
    private const ushort Below720pBitfield = 60;
    private const ushort Below1080pBitfield = 62;

    /// <summary>
    /// Holds the last index that was in range. An out-of-range SelectedIndex reverts to this value.
    /// </summary>
    private int _lastValidSelectedIndex;

    public ObservableCollection<string> LowLightModeOptions { get; init; }

    public LowLightSettingViewModel(IVideoDeviceModel? model, IDispatcherQueueWrapper? dispatcher, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
        LowLightModeOptions = new ObservableCollection<string>
        {
            LocalizedString.Get("Main_DeviceSettings_LowLightMode_Off"),
            LocalizedString.Get("Main_DeviceSettings_LowLightMode_Below720p"),
            LocalizedString.Get("Main_DeviceSettings_LowLightMode_Below1080p")
        };
    }

    public static async Task<LowLightSettingViewModel?> TryCreateAsync(IVideoDeviceModel? model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
    {
        using var settings = await model.Camera_GetBinningModeAsync();
        if (settings is null)
        {
            return null;
        }

        var vm = new LowLightSettingViewModel(model, dispatcher, audioVideoState);

        // An unrecognised bitfield still lands in a valid bucket, so the dropdown always has a
        // selection.
        var index = BitfieldToIndex(settings.bitfield);
        // Applied as a model update so that setting the initial index does not write it back to
        // the camera.
        vm.ApplyFromModel(() => vm.SelectedIndex = index);
        vm._lastValidSelectedIndex = index;

        return vm;
    }

    [ObservableProperty]
    public partial int SelectedIndex { get; set; }

    [ExcludeFromCodeCoverage(Justification = "Partial method implementation")]
    partial void OnSelectedIndexChanged(int value)
    {
        // Changes pushed from the device or a revert must not trigger another write.
        if (IsApplyingFromModel)
        {
            return;
        }

        // For example, with three options an index of -1 or 3 falls back to the last valid index.
        var validIndex = GetValidSelectedIndex(value, _lastValidSelectedIndex, LowLightModeOptions.Count);
        if (value != validIndex)
        {
            // The revert is applied as a model update so it does not cause a second write.
            ApplyFromModel(() => SelectedIndex = validIndex);
            return;
        }

        _lastValidSelectedIndex = value;
        // Fire-and-forget. A failed write is handled inside SetBinningModeAsync by re-reading the
        // device.
        _ = SetBinningModeAsync(value);
    }

    private async Task SetBinningModeAsync(int optionIndex)
    {
        var success = await Model.Camera_SetBinningModeAsync(IndexToBitfield(optionIndex));
        if (!success)
        {
            // Resyncs the dropdown with the device's actual state instead of leaving the rejected
            // choice shown.
            await RefreshFromDeviceAsync();
        }
    }

    protected override CAMERA_UVC_PROPERTY_ID? RefreshPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_BINNING_MODE;

    protected override async Task RefreshFromDeviceAsync()
    {
        using var settings = await Model.Camera_GetBinningModeAsync();
        if (settings is null)
        {
            return;
        }

        var index = BitfieldToIndex(settings.bitfield);
        ApplyFromModel(() => SelectedIndex = index);
        // Keeps the fallback in step with the device, so a later invalid index reverts to the
        // device's value.
        _lastValidSelectedIndex = index;
    }

    /// <summary>
    /// Maps a dropdown index to the UVC binning bitfield value.
    /// </summary>
    internal static ushort IndexToBitfield(int index) => index switch
    {
        1 => Below720pBitfield,
        2 => Below1080pBitfield,
        _ => OffBitfield
    };

    /// <summary>
    /// Returns <paramref name="index"/> if it falls within the valid option range,
    /// otherwise returns <paramref name="lastValidIndex"/> as a fallback.
    /// </summary>
    internal static int GetValidSelectedIndex(int index, int lastValidIndex, int optionCount) =>
        index >= 0 && index < optionCount ? index : lastValidIndex;

    /// <summary>
    /// Maps a UVC binning bitfield value to the corresponding dropdown index.
    /// Exact matches are handled first; the bit-mask fallback ensures any other
    /// non-zero value falls into a valid bucket.
    /// </summary>
    internal static int BitfieldToIndex(ushort bitfield)
    {
        // Exact values are matched before the mask test. For example, 62 also has bit 1 set, but
        // it matches here first.
        if (bitfield == OffBitfield)
        {
            return 0;
        }

        if (bitfield == Below720pBitfield)
        {
            return 1;
        }

        if (bitfield == Below1080pBitfield)
        {
            return 2;
        }

        // Fallback: values with bit 1 set are >=1080p
        return (bitfield & (1 << 1)) != 0 ? 2 : 1;
    }
}
