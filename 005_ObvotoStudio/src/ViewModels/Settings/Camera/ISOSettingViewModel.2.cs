using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

using UvcPropertyId = Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID;

/// <summary>
/// ViewModel for ISO control with slider functionality.
/// </summary>
internal class ISOSettingViewModel : SliderSettingViewModel
{

    /// <summary>
    /// Gets the property identifier for telemetry.
    /// </summary>
    public override string PropertyId => "iso";

    /// <summary>
    /// Key for the localized title of the ISO slider.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_ISOTitle";

    /// <summary>
    /// Initializes a new instance of the <see cref="ISOSettingViewModel"/> class.
    /// </summary>
    public ISOSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, audioVideoState)
    {
    }

    /// <summary>
    /// Returns null when the device does not support ISO; the exposure group then omits the
    /// control.
    /// </summary>
    public static Task<ISOSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, UvcPropertyId.ISO, (m, d, ui, avs) => new ISOSettingViewModel(m, d, ui, avs));
}
