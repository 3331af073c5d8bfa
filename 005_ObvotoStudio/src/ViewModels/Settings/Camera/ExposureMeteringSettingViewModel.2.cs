/*
 * Exposure metering mode selection, bound to the UVC ExposureMetering property through the shared
 * option-list base. TryCreateAsync hands that property and a factory lambda to
 * TryCreateOptionAsync and may yield null, which the exposure group treats as the control being
 * absent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

using UvcPropertyId = Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID;

/// <summary>
/// ViewModel for exposure metering mode selection control.
/// </summary>
internal class ExposureMeteringSettingViewModel : CameraOptionSettingViewModel
{
    /// <summary>
    /// Single id shared by the constructor and TryCreateAsync, so both address the same UVC
    /// control.
    /// </summary>
    private const UvcPropertyId Property = UvcPropertyId.ExposureMetering;

    /// <summary>
    /// Table the base uses to map device option labels to localization keys; entries may map to
    /// null.
    /// </summary>
    protected override IReadOnlyDictionary<string, string?> LabelToLocalizationKey => CameraOptionLocalizationKeys.ExposureMetering;

    /// <summary>
    /// Gets the property identifier for telemetry.
    /// </summary>
    public override string PropertyId => "exposureMetering";

    /// <summary>
    /// Gets the localization key for the item.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_ExposureMeteringTitle";

    public ExposureMeteringSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState = null, UvcOptionList? optionList = null)
        : base(model, dispatcher, localizationManager, audioVideoState, Property, optionList)
    {
    }

    /// <summary>
    /// The lambda reorders the base's (avs, lm) arguments into the constructor's (lm, avs) order.
    /// </summary>
    public static Task<ExposureMeteringSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, ILocalizationManager localizationManager)
        => TryCreateOptionAsync(model, dispatcher, audioVideoState, localizationManager, Property, (m, d, avs, lm, optionList) => new ExposureMeteringSettingViewModel(m, d, lm, avs, optionList));
}
