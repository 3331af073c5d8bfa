/*
 * Names the three picture adjustments that GetPictureSettingAsync and SetPictureSettingAsync
 * address.
 */
namespace Obvoto.Studio.Models.VideoDevice;

internal enum CapturePictureSetting
{
    Brightness,
    Contrast,
    Saturation
}
