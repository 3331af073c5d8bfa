/*
 * Builds the group of camera-only device settings: low-light, status LED and LED brightness.
 * CreateSettingsAsync returns null for non-camera devices. Otherwise it starts the three
 * TryCreateAsync calls together, waits for all of them, and passes each result, which may be null,
 * to the private constructor. HasSettings tells whether any of them was created, and Dispose
 * releases whichever ones exist.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.ViewModels.Settings.Format;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

using CommunityToolkit.Mvvm.ComponentModel;

internal class CameraDeviceInfoSettingGroupViewModel : ObservableObject, IDisposable
{
    private CameraDeviceInfoSettingGroupViewModel(LowLightSettingViewModel? lowLightSettingVm,
        StatusLEDViewModel? statusLedVm, LEDBrightnessViewModel? ledBrightnessVm)
    {
        LowLightSettingVm = lowLightSettingVm;
        StatusLEDVm = statusLedVm;
        LEDBrightnessVm = ledBrightnessVm;
    }

    public LowLightSettingViewModel? LowLightSettingVm { get; }
    public StatusLEDViewModel? StatusLEDVm { get; }
    public LEDBrightnessViewModel? LEDBrightnessVm { get; }

    /// <summary>
    /// False when every TryCreateAsync returned null; the group itself is still non-null for any
    /// camera device.
    /// </summary>
    public bool HasSettings => LowLightSettingVm   is not null
                               || StatusLEDVm      is not null
                               || LEDBrightnessVm  is not null;

    public static async Task<CameraDeviceInfoSettingGroupViewModel?> CreateSettingsAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, ILocalizationManager localizationManager)
    {
        if (!model.IsCameraDevice)
            return null;

        var lowLightSettingVm      = LowLightSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        var statusLedVm            = StatusLEDViewModel.TryCreateAsync(model, dispatcher, audioVideoState, localizationManager);
        var ledBrightnessSettingVm = LEDBrightnessViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        await Task.WhenAll(lowLightSettingVm, statusLedVm, ledBrightnessSettingVm);

        // After WhenAll each task has already finished, so these awaits only unwrap the results,
        // in constructor order.
        return new CameraDeviceInfoSettingGroupViewModel(await lowLightSettingVm, await statusLedVm, await ledBrightnessSettingVm);
    }

    public void Dispose()
    {
        LowLightSettingVm?.Dispose();
        StatusLEDVm?.Dispose();
        LEDBrightnessVm?.Dispose();
    }
}
