using System.Runtime.CompilerServices;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using LoggerExtensions = Microsoft.Extensions.Logging.LoggerExtensions;
using Obvoto.Studio.Common.Services.Statistics;

using Obvoto.Studio.Common;

using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for camera white balance temperature. Uses 100K snap steps.
/// Created via <see cref="TryCreateAsync"/>.
/// <para>
/// Controlled by: userInput (slider).
/// </para>
/// </summary>
internal class TemperatureSettingViewModel : SliderSettingViewModel
{
    #region Properties

    /// <inheritdoc />
    public override string PropertyId => "whiteBalance";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_CameraTemperatureTitle";

    /// <inheritdoc />
    protected override double MinimumStepSize => 100.0;

    #endregion

    #region Constructor

    /// <summary>
    /// This ViewModel is normally built by TryCreateAsync from the PROPERTY_WHITEBALANCE read, the
    /// same UVC property the white balance lock uses. MinimumStepSize makes the slider move in
    /// steps of at least 100 K, for example from 4500 K to 4600 K rather than to 4501 K.
    /// </summary>
    public TemperatureSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// Creates a new <see cref="TemperatureSettingViewModel"/> if the device supports the setting.
    /// </summary>
    public static Task<TemperatureSettingViewModel> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        => TryCreateSliderAsync(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP,
            (m, d, ui, ys, avs) => new TemperatureSettingViewModel(m, d, ui, ys, avs));

    #endregion
}
