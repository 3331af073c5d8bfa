using System.Runtime.CompilerServices;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

using LoggerExtensions = Microsoft.Extensions.Logging.LoggerExtensions;
using Obvoto.Studio.Common.Services.Statistics;

using Obvoto.Studio.Common;
using Obvoto.BaseClasses.Core.Logger;

using Obvoto.BaseClasses.WinUI.Wrappers;

using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the native camera Auto White Balance toggle.
/// This controls the camera's auto white balance property directly.
/// <para>
/// Controlled by: userInput (toggle).
/// </para>
/// </summary>
internal class AutoWhiteBalanceSettingViewModel :
 AutoToggleSettingViewModel
{
    #region Properties

    /// <inheritdoc />
    public override string PropertyId => "autoWhiteBalance";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_AutoWhiteBalanceTitle";

    #endregion

    #region Constructor

    public AutoWhiteBalanceSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// This is the auto toggle property, distinct from PROPERTY_WHITEBALANCE, which the temperature
    /// slider and the lock use.
    /// </summary>
    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_AUTO_WHITE_BALANCE_TEMP;

    #endregion

    #region Static Methods

    /// <summary>
    /// Creates a new <see cref="AutoWhiteBalanceSettingViewModel"/> if the current device supports the setting.
    /// </summary>
    public static async Task<AutoWhiteBalanceSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
    {
        const CAMERA_UVC_PROPERTY_ID propertyId = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_AUTO_WHITE_BALANCE_TEMP;

        var prop = await model.Camera_GetUVCPropertyUIAsync(propertyId);
        // Comparing with true treats a null query result the same as "not supported".
        bool supported = prop?.IsSupported == true;

        var logger = Log.LoggerFactory.CreateLogger<AutoWhiteBalanceSettingViewModel>();

        if (!supported)
        {
            // The logged reason separates a null query from a device that answered "not
            // supported".
            LoggerExtensions.LogDebug(logger,
                "Auto white balance unavailable on {Device}: {Property} {Reason}",
                model.Info?.Name,
                propertyId,
                prop == null ? "query returned null" : "reported as not supported");
            return null; // feature not supported on this model
        }

        // Supported: initialize from the property that was just read.
        LoggerExtensions.LogDebug(logger,
            "Auto white balance available on {Device}: {Property} value {Value}",
            model.Info?.Name,
            propertyId,
            prop!.Value);
        var vm = new AutoWhiteBalanceSettingViewModel(model, dispatcher, yearlyStatistics, audioVideoState);
        // prop is non-null here, because supported is only true for a non-null read. The ViewModel
        // is initialized from that read without querying again.
        vm.InitializeFromProperty(prop!);
        return vm;
    }

    #endregion
}
