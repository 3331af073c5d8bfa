/*
 * Builds the picture settings for non-camera devices that support them, in the order brightness,
 * contrast, saturation. Only settings whose view model could be created are kept.
 */
namespace Obvoto.Studio.ViewModels.Settings.Picture;

using BaseClasses.WinUI.Localization;
using BaseClasses.WinUI.Wrappers;
using Models.VideoDevice;

internal sealed partial class PictureSettingCategoryViewModel : CaptureSettingCategoryViewModel
{
    public PictureSettingCategoryViewModel(IEnumerable<SettingItemViewModel> settings) : base(settings) { }

    public static async Task<IReadOnlyList<SettingItemViewModel>> CreateSettingsAsync(
        IVideoDeviceModel       model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState        audioVideoState,
        ILocalizationManager    localization)
    {
        if (model.IsCameraDevice || !await model.IsPictureSettingsSupportedAsync())
            return [];

        var settings = new List<SettingItemViewModel>(3);
        // Select is lazy, so each TryCreateAsync starts only when the loop reaches it. The three
        // creations therefore run one after another, not at the same time.
        foreach (var item in new[]
                 {
                     CapturePictureSetting.Brightness,
                     CapturePictureSetting.Contrast,
                     CapturePictureSetting.Saturation
                 }
                 .Select(setting =>
                     CapturePictureSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState,
                         localization, setting)))
        {
            // Null results are dropped, so the list holds zero to three entries.
            if (await item is { } vm)
                settings.Add(vm);
        }
        return settings;
    }
}
