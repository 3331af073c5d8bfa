/*
 * Exposes the camera's extension-unit noise reduction control as a dropdown built on
 * CameraOptionSettingViewModel. TryCreateAsync passes the shared TryCreateOptionAsync path the
 * fixed XU noise reduction property id and a factory lambda. The lambda reorders its arguments for
 * the constructor, which takes the localization manager third and the statistics recorder fourth.
 * The constructor passes the same property id to the base class and sets no selection of its own.
 * Option labels are translated through the CameraOptionLocalizationKeys.NoiseReduction map.
 */
using System.Collections.Generic;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the camera noise reduction dropdown.
/// </summary>
internal class NoiseReductionSettingViewModel : CameraOptionSettingViewModel
{
 #region Fields

    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_NOISE_REDUCTION;

 #endregion

 #region Properties

    /// <summary>
    /// Label → localization key map for the noise reduction options.
    /// </summary>
    protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey =>
        CameraOptionLocalizationKeys.NoiseReduction;

    /// <inheritdoc />
    public override string PropertyId => "noiseReduction";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_NoiseReductionTitle";

 #endregion

 #region Constructor

    /// <summary>
    /// Initializes a new <see cref="NoiseReductionSettingViewModel"/>; normally created via <see cref="TryCreateAsync"/>.
    /// </summary>
    public NoiseReductionSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localizationManager,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null,
        UvcOptionList? optionList = null)
        : base(model, dispatcher, localizationManager, yearlyStatistics, audioVideoState, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_NOISE_REDUCTION, optionList)
    {
    }

 #endregion

 #region Static Methods

    /// <summary>
    /// Creates a new <see cref="NoiseReductionSettingViewModel"/> if the device
    /// supports this setting.
    /// </summary>
    public static Task<NoiseReductionSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState,
        ILocalizationManager localizationManager)
        => TryCreateOptionAsync<NoiseReductionSettingViewModel>(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            localizationManager,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_NOISE_REDUCTION,
            (m, d, ys, avs, lm, optionList) => new NoiseReductionSettingViewModel(m, d, lm, ys, avs, optionList));

 #endregion
}
