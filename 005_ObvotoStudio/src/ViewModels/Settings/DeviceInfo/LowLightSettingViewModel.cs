/*
 * Maps the camera's binning bitfield to a three-option low-light selection. TryCreateAsync and
 * RefreshFromDeviceAsync read the bitfield, convert it with BitfieldToIndex and apply
 * SelectedIndex through ApplyFromModel, which suppresses a device write. A user selection is
 * checked against the option list, remembered as the last valid index and written back through
 * IndexToBitfield. If that write fails, the device is re-read so the selection reverts.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using WinRT;
using WinRT.Obvoto_StudioVtableClasses;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>
/// ViewModel for Low Light Mode setting with three options:
/// - Off (bitfield 0): normal operation
/// - Below 720p (bitfield 60): which is 0b00111100 binary
/// - Below 1080p (bitfield 62): which is 0b00111110 binary
/// </summary>
[WinRTExposedType(typeof(Obvoto_Studio_ViewModels_Settings_Audio_AudioInputSettingViewModelWinRTTypeDetails))]
[WinRTRuntimeClassName("Microsoft.UI.Xaml.Data.INotifyPropertyChanged")]
internal partial class LowLightSettingViewModel : SettingItemViewModel
{
    // Private

    private const ushort OffBitfield = 0;
    private const ushort Below720pBitfield = 60;
    private const ushort Below1080pBitfield = 62;

    /// <summary>
    /// Fallback used when the view pushes an index outside the option list; it is updated by every
    /// device read and by every accepted user selection.
    /// </summary>
    private int _lastValidSelectedIndex;

    // Public

    public ObservableCollection<string> LowLightModeOptions { get; init; }

    public LowLightSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
        LowLightModeOptions =
        [
            LocalizedString.Get("Main_DeviceSettings_LowLightMode_Off"),
            LocalizedString.Get("Main_DeviceSettings_LowLightMode_Below720p"),
            LocalizedString.Get("Main_DeviceSettings_LowLightMode_Below1080p")
        ];
    }

    public static async Task<LowLightSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState = null)
    {
        // The settings object is disposed when the method returns, after its bitfield has been
        // read; null means the device offers no binning control, so no setting is created.
        using var binningSettings = await model.Camera_GetBinningModeAsync();
        if (binningSettings == null)
        {
            return null;
        }

        var vm = new LowLightSettingViewModel(model, dispatcher, audioVideoState);
        var index = BitfieldToIndex(binningSettings.bitfield);
        // Applied as a model update so that construction does not write the value back to the
        // device.
        vm.ApplyFromModel(() => { vm.SelectedIndex = index; });
        vm._lastValidSelectedIndex = index;

        return vm;
    }

    [ObservableProperty] public partial int SelectedIndex { get; set; }

    /// <summary>
    /// On failure the device is re-read, so SelectedIndex returns to the device's actual mode.
    /// </summary>
    private async Task SetBinningModeAsync(int optionIndex)
    {
        if (!await Model.Camera_SetBinningModeAsync(IndexToBitfield(optionIndex)))
        {
            await RefreshFromDeviceAsync();
        }
    }

    // SettingItemViewModel overrides

    protected override CAMERA_UVC_PROPERTY_ID? RefreshPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_BINNING_MODE;

    protected override async Task RefreshFromDeviceAsync()
    {
        using var s = await Model.Camera_GetBinningModeAsync();
        if (s == null)
        {
            return;
        }

        var index = BitfieldToIndex(s.bitfield);
        ApplyFromModel(() => { SelectedIndex = index; });
        _lastValidSelectedIndex = index;
    }

    // Private

    internal static ushort IndexToBitfield(int index) => index switch
    {
        1 => Below720pBitfield,
        2 => Below1080pBitfield,
        _ => OffBitfield, // 0 = Off
    };

    /// <summary>
    /// For example, index 3 with three options, or index -1, returns lastValidIndex.
    /// </summary>
    internal static int GetValidSelectedIndex(int index, int lastValidIndex, int optionCount)
    {
        if (index >= 0 && index < optionCount)
        {
            return index;
        }
        return lastValidIndex;
    }

    internal static int BitfieldToIndex(ushort bitfield)
    {
        if (bitfield == OffBitfield)
        {
            return 0; // Off
        }

        if (bitfield == Below720pBitfield)
        {
            return 1; // Below 720p
        }

        if (bitfield == Below1080pBitfield)
        {
            return 2; // Below 1080p
        }

        // Unknown bitfield: bit 1 is the discriminator between the two "On" states
        // (Below 720p = 60, Below 1080p = 62 — they differ only at bit 1).
        var is720p = (bitfield & 0x02) == 0;
        // For example, 56 has bit 1 clear and maps to Below 720p, while 58 has it set and maps to
        // Below 1080p.
        return is720p ? 1 : 2;
    }

    // Property-changed

    partial void OnSelectedIndexChanged(int value)
    {
        if (IsApplyingFromModel)
        {
            return;
        }

        var validIndex = GetValidSelectedIndex(value, _lastValidSelectedIndex, LowLightModeOptions.Count);

        // An invalid index is silently replaced with the last valid one, without a device write.
        if (value != validIndex)
        {
            ApplyFromModel(() => { SelectedIndex = validIndex; });
            return;
        }

        _lastValidSelectedIndex = value;
        // The handler is synchronous, so the write task is discarded and runs fire-and-forget.
        _ = SetBinningModeAsync(value);
    }
}
