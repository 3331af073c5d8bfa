/*
 * Builds the camera settings shown on the device-info screen: low-light mode, status LED and LED
 * brightness. CreateSettingsAsync returns null for non-camera devices. Otherwise it probes all
 * three settings concurrently and wraps whatever each factory produced; a factory can yield null
 * when the device lacks that setting. Dispose releases the child view models it holds.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Audio;
using System;
using System.Threading.Tasks;
using WinRT;
using WinRT.Obvoto_StudioVtableClasses;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>Platform-agnostic settings group containing Camera-specific settings for the DeviceInfo screen.</summary>
[WinRTExposedType(typeof(Obvoto_Studio_ViewModels_Settings_Audio_AudioInputSettingViewModelWinRTTypeDetails))]
[WinRTRuntimeClassName("Microsoft.UI.Xaml.Data.INotifyPropertyChanged")]
internal class CameraDeviceInfoSettingGroupViewModel : ObservableObject, IDisposable
{
    // Public

    public LowLightSettingViewModel LowLightSettingVm { get; }

    public StatusLEDViewModel? StatusLEDVm { get; }

    public LEDBrightnessViewModel? LEDBrightnessVm { get; }

    /// <summary>
    /// Private, so instances come only from CreateSettingsAsync.
    /// </summary>
    private CameraDeviceInfoSettingGroupViewModel(
        LowLightSettingViewModel lowLightSettingVm,
        StatusLEDViewModel? statusLedVm,
        LEDBrightnessViewModel? ledBrightnessVm)
    {
        LowLightSettingVm = lowLightSettingVm;
        StatusLEDVm = statusLedVm;
        LEDBrightnessVm = ledBrightnessVm;
    }

    /// <summary>
    /// True when at least one child setting was created.
    /// </summary>
    public bool HasSettings => LowLightSettingVm != null
        || StatusLEDVm != null || LEDBrightnessVm != null;

    public static async Task<CameraDeviceInfoSettingGroupViewModel?> CreateSettingsAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState,
        ILocalizationManager localizationManager)
    {
        if (!model.IsCameraDevice)
        {
            return null;
        }

        // Create all three settings in parallel
        var lowLightSettingVm = LowLightSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
        // Each call starts its device query without being awaited, so the three queries run at the
        // same time.
        var statusLedVm = StatusLEDViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, localizationManager);
        var ledBrightnessSettingVm = LEDBrightnessViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);

        // Wait for all to complete
        await Task.WhenAll(lowLightSettingVm, statusLedVm, ledBrightnessSettingVm);

        // The tasks are already complete after WhenAll, so these awaits only unwrap the results;
        // if any factory faulted, the WhenAll await has already thrown.
        var lowLight = await lowLightSettingVm;
        var statusLed = await statusLedVm;
        var ledBrightness = await ledBrightnessSettingVm;

        return new CameraDeviceInfoSettingGroupViewModel(lowLight, statusLed, ledBrightness);
    }

    public void Dispose()
    {
        // Null-conditional calls because each child may be missing.
        LowLightSettingVm?.Dispose();
        StatusLEDVm?.Dispose();
        LEDBrightnessVm?.Dispose();
    }
}
