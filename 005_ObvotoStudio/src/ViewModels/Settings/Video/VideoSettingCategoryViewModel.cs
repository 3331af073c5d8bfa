using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera;

namespace Obvoto.Studio.ViewModels.Settings.Video;

/// <summary>
/// ViewModel for the video settings category that combines camera settings and EDID settings.
/// </summary>
internal class VideoSettingCategoryViewModel : CaptureSettingCategoryViewModel
{
    public VideoSettingCategoryViewModel(ICollection<SettingItemViewModel> settings) : base(settings) { }

    /// <summary>
    /// Asynchronously builds the collection of setting view models supported by the provided video device.
    /// </summary>
    /// <param name="model">The video device model representing the capture device for which to create settings.</param>
    /// <param name="dispatcher">The dispatcher queue for marshaling UI updates.</param>
    /// <param name="edidModelFactory">The EDID model factory for creating EDID models.</param>
    /// <param name="yearlyStatistics">The yearly statistics recorder for tracking settings changes.</param>
    /// <param name="audioVideoState">The audio/video state service.</param>
    /// <param name="settingsService">The application settings service for restoring persisted settings.</param>
    /// <param name="localizationManager">The localization manager for loading localized strings.</param>
    /// <param name="regionalSettings">The regional settings provider for localized decimal parsing.</param>
    /// <returns>A task containing the supported settings, or an empty list if none are supported.</returns>
    public static async Task<IReadOnlyList<SettingItemViewModel>> CreateSettingsAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IEDIDModelFactory edidModelFactory, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState audioVideoState, ISettingsService settingsService, ILocalizationManager localizationManager, IRegionalSettingsProvider regionalSettings)
    {
        List<SettingItemViewModel> videoDeviceSettings;

        // Camera devices get the picture groups; all other devices get the capture card settings.
        if (model.IsCameraDevice)
        {
            // The tasks are started without awaiting so that all groups are created concurrently
            // and joined by the WhenAll below.
            var frameSettingGroupVM = FrameSettingGroupViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, settingsService, localizationManager);
            var exposureSettingGroupVM = ExposureSettingGroupViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, settingsService, localizationManager);
            var focusSettingGroupVM = FocusSettingGroupViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, settingsService, localizationManager, regionalSettings);
            var whiteBalanceSettingGroupVM = WhiteBalanceSettingGroupViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, settingsService);
            var pictureSettingGroupVM = PictureSettingGroupViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, settingsService);
            var detailSettingGroupVM = DetailSettingGroupViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState, settingsService, localizationManager);
            var saveSettingsTask = SaveSettingsViewModel.TryCreateAsync(model, dispatcher, yearlyStatistics, audioVideoState);
            await Task.WhenAll(frameSettingGroupVM, exposureSettingGroupVM, focusSettingGroupVM, whiteBalanceSettingGroupVM, pictureSettingGroupVM, detailSettingGroupVM, saveSettingsTask);

            // These tasks are already complete, so awaiting them again only reads their results.
            // Either group may be null when the device does not support it.
            var antiFlickerVm = (await detailSettingGroupVM)?.AntiFlickerSettingVm;
            if (antiFlickerVm is not null)
            {
                // Anti-flicker follows the auto exposure state, which needs both groups to exist
                // first.
                antiFlickerVm.SubscribeToAutoExposureState((await exposureSettingGroupVM)?.AutoExposureVm);
            }

            // The order of these calls is the order the groups are listed in.
            videoDeviceSettings = [];
            Add(videoDeviceSettings, await frameSettingGroupVM);
            Add(videoDeviceSettings, await exposureSettingGroupVM);
            Add(videoDeviceSettings, await focusSettingGroupVM);
            Add(videoDeviceSettings, await whiteBalanceSettingGroupVM);
            Add(videoDeviceSettings, await pictureSettingGroupVM);
            Add(videoDeviceSettings, await detailSettingGroupVM);
            Add(videoDeviceSettings, await saveSettingsTask);
        }
        else
        {
            var colorRangeTask = ColorRangeSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
            var edidModeTask = EDIDModeSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
            var customEdidTask = CustomEDIDSettingViewModel.TryCreateAsync(model, dispatcher, edidModelFactory, audioVideoState);
            var vrrModeTask = VRRModeSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);

            await Task.WhenAll(colorRangeTask, edidModeTask, customEdidTask, vrrModeTask);

            videoDeviceSettings = new List<SettingItemViewModel>(5);
            Add(videoDeviceSettings, await colorRangeTask);
            Add(videoDeviceSettings, await edidModeTask);
            Add(videoDeviceSettings, await customEdidTask);
            Add(videoDeviceSettings, await vrrModeTask);
        }

        // When no setting is supported, a fresh empty collection is returned instead of the built
        // list.
        return videoDeviceSettings is { Count: > 0 } ? videoDeviceSettings : [];
    }

    /// <summary>
    /// Adds viewModel to configure video device settings if not null.
    /// </summary>
    internal static void Add(List<SettingItemViewModel> settings, SettingItemViewModel? setting)
    {
        // TryCreateAsync returns null for unsupported settings, so those are skipped.
        if (setting is not null)
        {
            settings.Add(setting);
        }
    }
}
