using System.Runtime.CompilerServices;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using LoggerExtensions = Microsoft.Extensions.Logging.LoggerExtensions;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services.Statistics;

using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the camera Vibrancy slider.
/// <para>
/// Created via <see cref="TryCreateAsync"/>.
/// </para>
/// </summary>
internal class VibrancySettingViewModel : SliderSettingViewModel
{
    #region Properties

    /// <inheritdoc />
    public override string PropertyId => "vibrancy";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_CameraVibrancyTitle";

    #endregion

    #region Constructor

    /// <summary>
    /// Private constructor - use <see cref="TryCreateAsync"/> instead.
    /// </summary>
    private VibrancySettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// Creates a new <see cref="VibrancySettingViewModel"/> if the current device supports the setting.
    /// </summary>
    public static Task<VibrancySettingViewModel> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        => TryCreateSliderAsync<VibrancySettingViewModel>(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIBRANCY,
            (m, d, ui, ys, avs) => new VibrancySettingViewModel(m, d, ui, ys, avs));

    #endregion
}
