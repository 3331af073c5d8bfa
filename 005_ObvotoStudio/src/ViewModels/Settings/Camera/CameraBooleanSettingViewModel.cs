using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Shared base for boolean-valued camera settings (toggles), exposing the value
/// to WebSocket clients.
/// </summary>
internal abstract class CameraBooleanSettingViewModel : CameraSettingViewModel
{
    protected CameraBooleanSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>The current boolean value of the setting, written when the UI toggles it.</summary>
    protected abstract bool BooleanValue { get; set; }

    /// <summary>Name of the property on this setting that reflects <see cref="BooleanValue"/>, raised for WebSocket change notifications.</summary>
    protected abstract string BooleanValuePropertyName { get; }

    /// <summary>Names the WebSocket channel for this setting's boolean value.</summary>
    public override string ValuePropertyName => BooleanValuePropertyName;

    /// <summary>
    /// Encapsulates reading and writing this setting's boolean value for WebSocket access, read-only while the setting cannot be changed.
    /// </summary>
    public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
    {
        // All three lambdas are evaluated per request, so remote clients see the live value and
        // read-only state. Remote writes go through SetBooleanValueAsync so overrides apply to
        // them as well.
        return new WebSocketProperty<bool>(PropertyId, localizedName,
            getValue: () => BooleanValue,
            setValue: value => SetBooleanValueAsync(value),
            getReadOnly: () => IsReadOnly);
    }

    /// <summary>
    /// Writes a boolean value to the setting. Override only for settings whose device-side apply has effects beyond this setting's own property write.
    /// </summary>
    protected virtual Task SetBooleanValueAsync(bool value)
    {
        // Uses the same property setter as the UI toggle. The returned task is already complete
        // and does not await any device work that setter starts.
        BooleanValue = value;
        return Task.CompletedTask;
    }
}
