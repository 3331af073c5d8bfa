using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

using UvcPropertyId = Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID;

/// <summary>
/// ViewModel for shutter speed control with slider functionality.
/// </summary>
internal class ShutterSpeedSettingViewModel : SliderSettingViewModel
{
    /// <summary>
    /// Gets the property identifier for telemetry.
    /// </summary>
    public override string PropertyId => "shutterSpeed";

    /// <summary>
    /// Key for the localized title of the shutter speed slider.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_ShutterSpeedTitle";

    /// <summary>
    /// Initializes a new instance of the <see cref="ShutterSpeedSettingViewModel"/> class.
    /// </summary>
    public ShutterSpeedSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, audioVideoState)
    {
    }

    /// <summary>
    /// Returns null when the device does not support shutter speed; the group then omits it and
    /// shows ISO without it.
    /// </summary>
    public static Task<ShutterSpeedSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, UvcPropertyId.ShutterSpeed, (m, d, ui, avs) => new ShutterSpeedSettingViewModel(m, d, ui, avs));
}
