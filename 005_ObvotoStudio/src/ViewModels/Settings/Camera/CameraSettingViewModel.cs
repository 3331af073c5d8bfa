using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Ui.Converters;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base class for a setting tied to a single camera UVC property. It carries the
/// UVC property ID, the WebSocket metadata, and yearly statistics for every camera
/// setting. Concrete subclasses project the
/// <see cref="CameraUiProperty"/> onto UI values, write those values back through
/// the device APIs, and produce the matching
/// <see cref="WebSocketProperty{T}"/> for remote control.
///
/// When a write is accepted by the device, the setting records the change in the
/// yearly statistics.
/// </summary>
internal abstract class CameraSettingViewModel : SettingItemViewModel, IWebSocketSetting
{
    /// <summary>
    /// One static logger for every camera setting; subclasses log under this class's category.
    /// </summary>
    private static readonly ILogger Log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<CameraSettingViewModel>();
    private static readonly bool DeviceWritesSuppressed = false;
    /// <summary>
    /// IsEnabled is the AND of this device flag and the context flag; both start true.
    /// </summary>
    private bool _isEnabledByDevice = true;
    private bool _isEnabledByContext = true;

    protected CameraSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
        YearlyStatistics = yearlyStatistics;
    }

    /// <summary>Records yearly statistics for accepted setting changes.</summary>
    protected IYearlyStatisticsRecorder YearlyStatistics { get; }

    /// <summary>The setting refreshes when its own UVC property changes.</summary>
    protected sealed override CAMERA_UVC_PROPERTY_ID? RefreshPropertyId => UvcPropertyId;

    /// <summary>True when the setting cannot currently be changed.</summary>
    protected virtual bool IsReadOnly => !_isEnabledByDevice || !IsEnabled || !IsShown;

    /// <summary>False when default restore must leave this setting untouched.</summary>
    internal virtual bool CanRestoreDefaults => true;

    /// <summary>Applies the device availability supplied with a resolved value read.</summary>
    protected void ApplyDeviceEnabled(bool value)
    {
        // IsEnabledByDevice is raised only on a real change, but the effective state is recomputed
        // on every call.
        if (_isEnabledByDevice != value)
        {
            _isEnabledByDevice = value;
            OnPropertyChanged(nameof(IsEnabledByDevice));
        }
        UpdateEffectiveEnabled();
    }

    /// <summary>True when the most recently resolved device value reported availability.</summary>
    internal bool IsEnabledByDevice => _isEnabledByDevice;

    /// <summary>Applies non-device ownership, such as a disabled Auto parent.</summary>
    internal void ApplyContextEnabled(bool value)
    {
        // No notification of its own; the change surfaces through IsEnabled.
        _isEnabledByContext = value;
        UpdateEffectiveEnabled();
    }

    private void UpdateEffectiveEnabled() => IsEnabled = _isEnabledByDevice && _isEnabledByContext;

    /// <summary>
    /// Writes a UI-scaled value to the device. Returns true on success and false if the underlying API rejected it. Logs the outcome so a failed or rejected write is visible without reproducing under a debugger.
    /// </summary>
    protected async Task<bool> SetUiValueAsync(CAMERA_UVC_PROPERTY_ID propertyId, double value)
    {
        // Short-circuits: when suppressed, the device is never called and success is false.
        var success = !DeviceWritesSuppressed && await Model.Camera_SetUVCValueUIAsync(propertyId, value);
        // Every attempt is logged, including rejected ones.
        LogCameraSettingWrite(propertyId.ToString(), value, success);
        if (success && !DeviceWritesSuppressed)
        {
            // Recorded under the setting's WebSocket PropertyId, not the UVC id passed in.
            YearlyStatistics.CameraSettingChanged(PropertyId);
        }
        return success;
    }

    protected void LogCameraSettingWrite(string setting, object value, bool succeeded)
    {
        // Device name logs as null when Info is null.
        Log.LogInformation("Camera setting write: {Setting} = {Value} on {Device}; success: {Succeeded}",
            setting, value, Model.Info?.Name, succeeded);
    }

    /// <summary>
    /// Short unit suffix carried in a setting's WebSocket info so companion apps can
    /// show the correct unit. Delegates to the shared formatter mapping so the two never drift apart.
    /// </summary>
    protected static string WebSocketUnitTag(CAMERA_UI_UNIT unit) => SliderDisplayFormat.UnitSuffix(unit);

    public abstract string PropertyId { get; }

    public abstract string LocalizationKey { get; }

    public abstract string ValuePropertyName { get; }

    public abstract IWebSocketProperty CreateWebSocketProperty(string localizedName);

    /// <summary>Which camera UVC property this setting drives.</summary>
    protected abstract CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }
}
