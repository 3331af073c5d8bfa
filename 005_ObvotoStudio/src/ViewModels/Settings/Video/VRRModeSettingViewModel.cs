/*
 * Exposes the device's EDID VRR mode as a selectable setting, built only through TryCreateAsync,
 * which returns null unless the model reports that a VRR switch is required. User selections are
 * written to the device on the dispatcher queue. A cleared selection or a rejected write reloads
 * the mode from the model.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Video;

/// <summary>
/// ViewModel de VRRMode para dispositivos que requieran el switch de VRR
/// </summary>
internal partial class VRRModeSettingViewModel : SettingItemViewModel
{
    [ObservableProperty]
    private EnumViewModel<EGAVDS_EDID_VRR_MODE> _selectedMode;

    #pragma warning disable CS8618
    /// <summary>
    /// Private, so every instance comes from TryCreateAsync, which also loads the initial
    /// selection.
    /// </summary>
    private VRRModeSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState) : base(model, dispatcher, audioVideoState)
    {
        Modes = EnumViewModel<EGAVDS_EDID_VRR_MODE>.CreateCollection();
    }
    #pragma warning restore CS8618

    #region Public properties

    public ObservableCollection<EnumViewModel<EGAVDS_EDID_VRR_MODE>> Modes { get; }

    #endregion

    public static async Task<VRRModeSettingViewModel> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
    {
        if (await model.RequiresVRRSwitchAsync())
        {
            VRRModeSettingViewModel vm = new VRRModeSettingViewModel(model, dispatcher, audioVideoState);
            await vm.UpdateFromModelAsync();
            return vm;
        }

        return null;
    }

    #region Private methods

    private async Task UpdateFromModelAsync()
    {
        // Setting the backing field through SetProperty raises change notification without calling
        // OnSelectedModeChanged, so loading never writes back to the device. A mode missing from
        // Modes leaves the selection null.
        EGAVDS_EDID_VRR_MODE selectedVrrMode = await Model.GetEDIDVRRModeAsync();
        
        // Update selected values
        SetProperty(ref _selectedMode, Modes.FirstOrDefault(c => c.Value == selectedVrrMode), nameof(SelectedMode));
    }

    #endregion

    partial void OnSelectedModeChanged(EnumViewModel<EGAVDS_EDID_VRR_MODE> oldValue, EnumViewModel<EGAVDS_EDID_VRR_MODE> newValue)
    {
        _ = _dispatcher.TryEnqueue(async () =>
        {
            if (newValue == null)
            {
                await UpdateFromModelAsync();
                return;
            }

            // A change away from no selection is not sent to the device.
            if (oldValue != null)
            {
                bool setResult = await Model.SetEDIDVRRModeAsync(newValue.Value);
                // Reload so the shown mode matches the device again.
                if (!setResult)
                {
                    // Restore
                    await UpdateFromModelAsync();
                }
            }
        });
    }
}
