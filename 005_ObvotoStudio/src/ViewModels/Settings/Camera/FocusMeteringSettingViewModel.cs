using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Focus metering exposed as an enum picker; the option list and its labels are
/// both discovered at runtime from the device itself.
/// </summary>
internal class FocusMeteringSettingViewModel : CameraOptionSettingViewModel
{
    /// <summary>
    /// One constant feeds both the support check in TryCreateAsync and the base constructor, so the
    /// probed property and the edited one cannot diverge.
    /// </summary>
    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_AF_METERING;

    /// <summary>
    /// Maps the labels the device reports to localization keys for the picker.
    /// </summary>
    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey => CameraOptionLocalizationKeys.FocusMetering;

    public override string PropertyId => "focusMetering";

    public override string LocalizationKey => "Main_DeviceSettings_CameraFocusMeteringTitle";

    public FocusMeteringSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localizationManager,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null,
        UvcOptionList? optionList = null)
        : base(model, dispatcher, localizationManager, yearlyStatistics, audioVideoState, Property, optionList)
    {
    }

    /// <summary>
    /// Creates the view model when its option list is reported as supported.
    /// Returns <c>null</c> when the device does not support it.
    /// </summary>
    public static Task<FocusMeteringSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState,
        ILocalizationManager localizationManager) =>
        TryCreateOptionAsync(
            model, dispatcher, yearlyStatistics, audioVideoState, localizationManager, Property,
            (m, d, ys, avs, lm, optionList) => new FocusMeteringSettingViewModel(m, d, lm, ys, avs, optionList));
}
