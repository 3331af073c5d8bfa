/*
 * Option-list setting for the camera's status LED mode, backed by the
 * CAMERA_UVC_PROP_XU_VIRT_LED_MODE property. TryCreateAsync passes a factory to the shared
 * TryCreateOptionAsync helper, which supplies the option list, and the constructor then selects an
 * initial option.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera;
using System.Collections.Generic;
using System.Threading.Tasks;
using WinRT;
using WinRT.Obvoto_StudioVtableClasses;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>
/// ViewModel for LED Indicator (Status LED) setting with three options:
/// - Off (LED_ALWAYS_OFF)
/// - On (LED_ON_WHEN_STREAMING)
/// - On Always (LED_ALWAYS_ON)
/// </summary>
[WinRTExposedType(typeof(Obvoto_Studio_ViewModels_Settings_Audio_AudioInputSettingViewModelWinRTTypeDetails))]
[WinRTRuntimeClassName("Microsoft.UI.Xaml.Data.INotifyPropertyChanged")]
internal class StatusLEDViewModel : CameraOptionSettingViewModel
{
    // Private

    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_LED_MODE;

    // Public

    public override string PropertyId => "statusLed";

    public override string LocalizationKey => "Settings_Device_StatusLED";

    /// <summary>
    /// Maps the three option labels to the resource keys used for their display text.
    /// </summary>
    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey { get; } = new Dictionary<string, string>
    {
        ["always_off"] = "CAMERA_LED_MODE_CAMERA_LED_MODE_ALWAYS_OFF",
        ["on_when_streaming"] = "CAMERA_LED_MODE_CAMERA_LED_MODE_ON_WHEN_STREAMING",
        ["always_on"] = "CAMERA_LED_MODE_CAMERA_LED_MODE_ALWAYS_ON"
    };

    public StatusLEDViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ILocalizationManager localizationManager, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null, UvcOptionList? optionList = null, int initialOptionIndex = 0)
        : base(model, dispatcher, localizationManager, yearlyStatistics, audioVideoState, Property, optionList)
    {
        // Out-of-range indexes fall back to the first option; for example, 5 with three options,
        // or -1, selects index 0. The base constructor has already run at this point, so Options
        // is filled from the option list.
        SelectedOptionIndex = initialOptionIndex >= 0 && initialOptionIndex < Options.Count ? initialOptionIndex : 0;
    }

    public static Task<StatusLEDViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState, ILocalizationManager localizationManager)
    {
        // The factory reorders the helper's arguments to match this constructor, where the
        // localization manager comes before the statistics recorder. It omits initialOptionIndex,
        // so instances created here start at option 0.
        return TryCreateOptionAsync<StatusLEDViewModel>(
            model, dispatcher, yearlyStatistics, audioVideoState, localizationManager, Property,
            (m, d, ys, avs, lm, optionList) => new StatusLEDViewModel(m, d, lm, ys, avs, optionList));
    }
}
