/*
 * Offers the device's EDID modes as a selectable list. Instances come only from TryCreateAsync,
 * which checks that the device supports EDID mode and loads the current mode before returning.
 * Reads from the device set the backing field directly, so they never trigger the change handler.
 * Selections made in the view are written to the device on the dispatcher. After a deselection or
 * a failed write, the selection is read back from the device.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Video;

/// <summary>
/// ViewModel for the EDID Mode setting.
/// </summary>
internal partial class EDIDModeSettingViewModel : SettingItemViewModel
{
    /// <summary>
    /// The constructor is private, so creation goes through TryCreateAsync.
    /// </summary>
    private EDIDModeSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState) : base(model, dispatcher, audioVideoState)
    {
        // Passed as an exclusion list, so this value never appears in EDIDModes.
        var unspecifiedExcluded = new List<EGAVDS_EDID_MODE>
        {
            // We use -1 because EGAVDS_EDID_UNSPECIFIED doesn't exist in the enum
            (EGAVDS_EDID_MODE)(-1)
        };

        EDIDModes = EnumViewModel<EGAVDS_EDID_MODE>.CreateCollection(unspecifiedExcluded);
    }

    public ObservableCollection<EnumViewModel<EGAVDS_EDID_MODE>> EDIDModes { get; }

    /// <summary>
    /// Creates and initializes an EDIDModeSettingViewModel if EDID mode is supported by the device.
    /// </summary>
    public static async Task<EDIDModeSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
    {
        if (!await model.IsEDIDModeSupportedAsync())
        {
            return null;
        }

        var vm = new EDIDModeSettingViewModel(model, dispatcher, audioVideoState);
        await vm.UpdateFromModelAsync();
        return vm;
    }

    internal override async Task RestoreDefaultsAsync()
    {
        // The two facecam device types default to continuous auto mode, and every other type
        // defaults to auto once.
        var defaultMode = Model.Info.DeviceType is EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM or EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_MK2
            ? EGAVDS_EDID_MODE.EGAVDS_EDID_AUTO_CONTINUOUS : EGAVDS_EDID_MODE.EGAVDS_EDID_AUTO_ONCE;
        await Model.SetEDIDModeAsync(defaultMode);
        // Reading back shows the mode the device actually holds.
        await UpdateFromModelAsync();
    }

    private async Task UpdateFromModelAsync()
    {
        var newEDIDMode = await Model.GetEDIDModeAsync();
        // SetProperty only raises PropertyChanged and skips OnSelectedEDIDModeChanged, so loading
        // does not write back. The selection becomes null if the device mode is not in the list.
        SetProperty(ref _selectedEDIDMode, EDIDModes.FirstOrDefault(edidMode => edidMode.Value == newEDIDMode), nameof(SelectedEDIDMode));
    }

    [ObservableProperty]
    [NotNull]
    private EnumViewModel<EGAVDS_EDID_MODE>? _selectedEDIDMode;


    /// <summary>
    /// Called when the SelectedEDIDMode changes.
    /// </summary>
    partial void OnSelectedEDIDModeChanged(EnumViewModel<EGAVDS_EDID_MODE>? oldValue, EnumViewModel<EGAVDS_EDID_MODE>? newValue)
    {
        // Queued so that the async device write and any read-back run on the dispatcher.
        _dispatcher.TryEnqueue(async () =>
        {
            if (newValue is null)
            {
                // User deselected item
                await UpdateFromModelAsync();
                return;
            }
            else if (oldValue is not null)
            {
                var success = await Model.SetEDIDModeAsync(newValue.Value);
                if (!success)
                {
                    // Return to selection from Model, so we don't show no selection
                    await UpdateFromModelAsync();
                }
            }
        });
    }
}
