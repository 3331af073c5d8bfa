using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

using UvcPropertyId = Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID;

/// <summary>
/// ViewModel for exposure compensation control.
/// Displays a slider control for adjusting exposure bias.
/// </summary>
internal class ExposureCompensationSettingViewModel : SliderSettingViewModel
{
    /// <summary>
    /// Gets the property identifier for telemetry.
    /// </summary>
    public override string PropertyId => "exposureCompensation";

    /// <summary>
    /// Gets the localization key for the control.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_ExposureCompensationTitle";

    /// <summary>
    /// Slider option labels are formatted as exposure stops in the current UI unit, so the raw
    /// device value is never shown directly.
    /// </summary>
    protected override string GetOptionDisplayName(int index, int rawValue)
        => ExposureCompensationFormatter.FormatStops(rawValue, UiUnit);

    /// <summary>
    /// Typed input is parsed back from stops in the same unit, keeping what the user types
    /// consistent with the displayed labels.
    /// </summary>
    protected override bool TryParseTypedValue(string text, out double value)
        => ExposureCompensationFormatter.TryParseStops(text, UiUnit, out value);

    /// <summary>
    /// Initializes a new instance of the <see cref="ExposureCompensationSettingViewModel"/> class.
    /// Use TryCreateAsync instead.
    /// </summary>
    public ExposureCompensationSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, audioVideoState)
    {
    }

    /// <summary>
    /// Returns null when the device does not support exposure compensation, which lets the group
    /// omit the control entirely.
    /// </summary>
    public static Task<ExposureCompensationSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(model, dispatcher, audioVideoState, UvcPropertyId.ExposureCompensation, (m, d, ui, avs) => new ExposureCompensationSettingViewModel(m, d, ui, avs));
}
