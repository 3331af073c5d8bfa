/*
 * Exposes the device's white balance tint control as a slider setting, with the "tint" property id
 * and a localized title key. Creation goes through the shared slider factory using the XU white
 * balance tint property, and the constructor only forwards to the base class.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Owns the white balance tint UVC control bound to the controls panel tint slider.
/// </summary>
internal class TintSettingViewModel : SliderSettingViewModel
{
  public override string PropertyId => "tint";
  public override string LocalizationKey => "Main_DeviceSettings_CameraTintTitle";

  public TintSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState audioVideoState = null)
    : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
  {
  }

  /// <summary>
  /// The task may yield null, and the white balance group treats that null as the device lacking a
  /// tint control.
  /// </summary>
  public static Task<TintSettingViewModel> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState audioVideoState) =>
    TryCreateSliderAsync(model, dispatcher, yearlyStatistics, audioVideoState, CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_WHITE_BALANCE_TINT,
      (m, d, ui, ys, avs) => new TintSettingViewModel(m, d, ui, ys, avs));
}
