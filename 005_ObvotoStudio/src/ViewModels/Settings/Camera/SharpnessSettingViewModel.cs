using System.Runtime.CompilerServices;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using LoggerExtensions = Microsoft.Extensions.Logging.LoggerExtensions;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services.Statistics;

using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the camera Sharpness slider.
/// <para>
/// Created via <see cref="TryCreateAsync"/>.
/// </para>
/// </summary>
internal class SharpnessSettingViewModel : SliderSettingViewModel
{
    #region Properties

    /// <inheritdoc />
    public override string PropertyId => "sharpness";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_CameraSharpnessTitle";

    #endregion

    #region Constructor

    /// <summary>
    /// Private constructor - use <see cref="TryCreateAsync"/> instead.
    /// </summary>
    private SharpnessSettingViewModel(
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
    /// Creates a new <see cref="SharpnessSettingViewModel"/> if the current device supports the setting.
    /// </summary>
    public static Task<SharpnessSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        => TryCreateSliderAsync<SharpnessSettingViewModel>(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_SHARPNESS,
            (m, d, ui, ys, avs) => new SharpnessSettingViewModel(m, d, ui, ys, avs));

    #endregion
}
