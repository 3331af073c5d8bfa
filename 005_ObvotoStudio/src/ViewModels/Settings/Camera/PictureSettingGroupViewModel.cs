/*
 * Groups the camera's picture controls for brightness, contrast, saturation and vibrancy under the
 * "Picture" group. TryCreateAsync probes the four settings concurrently, keeps whichever exist and
 * registers them with the base group, yielding no group when none exist. Restoring defaults walks
 * the present settings in a fixed order.
 */
namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

internal partial class PictureSettingGroupViewModel : CameraSettingGroupViewModel
{
    /// <summary>
    /// The "Picture" name and the settings service are passed on to the base group.
    /// </summary>
    public PictureSettingGroupViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, "Picture", settingsService, audioVideoState)
    {
    }

    public BrightnessSettingViewModel? BrightnessSettingVm { get; private set; }
    public ContrastSettingViewModel? ContrastSettingVm { get; private set; }
    public SaturationSettingViewModel? SaturationSettingVm { get; private set; }
    public VibrancySettingViewModel? VibrancySettingVm { get; private set; }

    public static async Task<PictureSettingGroupViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState,
        ISettingsService settingsService)
    {
        // Fan the four capability probes out in parallel.
        var brightnessTask = BrightnessSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
        var contrastTask = ContrastSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
        var saturationTask = SaturationSettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
        var vibrancyTask = VibrancySettingViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);

        // Once WhenAll has finished, reading Result below does not block; if any probe faults,
        // WhenAll throws and no group is returned.
        await Task.WhenAll(brightnessTask, contrastTask, saturationTask, vibrancyTask);

        // A group is built if even one setting exists: a camera exposing only brightness gets a
        // group with one entry.
        if (brightnessTask.Result is null && contrastTask.Result is null && saturationTask.Result is null && vibrancyTask.Result is null)
        {
            return null;
        }

        var groupVm = new PictureSettingGroupViewModel(model, dispatcher, settingsService, audioVideoState)
        {
            BrightnessSettingVm = brightnessTask.Result,
            ContrastSettingVm = contrastTask.Result,
            SaturationSettingVm = saturationTask.Result,
            VibrancySettingVm = vibrancyTask.Result,
        };

        // All four are passed, including any that are null.
        groupVm.AddSettings(groupVm.BrightnessSettingVm, groupVm.ContrastSettingVm, groupVm.SaturationSettingVm, groupVm.VibrancySettingVm);
        return groupVm;
    }

    /// <summary>
    /// Awaits each present setting in turn (brightness, contrast, saturation, vibrancy), so each
    /// restore completes before the next begins.
    /// </summary>
    protected override async Task RestoreGroupDefaultsAsync()
    {
        if (this.BrightnessSettingVm is not null)
        {
            await this.BrightnessSettingVm.RestoreDefaultsAsync();
        }

        if (this.ContrastSettingVm is not null)
        {
            await this.ContrastSettingVm.RestoreDefaultsAsync();
        }

        if (this.SaturationSettingVm is not null)
        {
            await this.SaturationSettingVm.RestoreDefaultsAsync();
        }

        if (this.VibrancySettingVm is not null)
        {
            await this.VibrancySettingVm.RestoreDefaultsAsync();
        }
    }
}
