/*
 * Builds the picture setting items for a capture device. It returns an empty list for camera
 * devices and for devices that report no support for picture settings. Otherwise it tries
 * brightness, contrast and saturation in that order and keeps only the items whose first read from
 * the device succeeded.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Settings.Picture;

/// <summary>
/// The "Picture" tiles on the capture settings screen: brightness, contrast and saturation.
/// Hidden for cameras and for devices that do not support picture settings.
/// </summary>
internal sealed class PictureSettingCategoryViewModel
    : CaptureSettingCategoryViewModel
{
    public PictureSettingCategoryViewModel(IEnumerable<SettingItemViewModel> settings) : base(settings)
    {
    }

    public static async Task<IReadOnlyList<SettingItemViewModel>> CreateSettingsAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState,
        ILocalizationManager localization)
    {
        // The camera check comes first, so support is queried only for devices that are not
        // cameras.
        if (model.IsCameraDevice || !await model.IsPictureSettingsSupportedAsync())
        {
            return [];
        }

        var settings = new List<SettingItemViewModel>(3);
        foreach (var setting in new[]
        {
            CapturePictureSetting.Brightness,
            CapturePictureSetting.Contrast,
            CapturePictureSetting.Saturation,
        })
        {
            // A null result from TryCreateAsync means the first read failed, and that setting is
            // left out.
            if (await CapturePictureSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState, localization, setting) is { } vm)
            {
                settings.Add(vm);
            }
        }
        return settings;
    }
}
