/*
 * Builds the WebSocket property table for a video device's recording state, keyed by property id
 * and frozen once built. Each getter reads controller.Controller at call time, so values follow
 * whichever controller is current and fall back to false or zero when there is none. Only
 * isRecording has a setter. That setter runs its work on the dispatcher queue and may create a
 * recording session when starting.
 */
using System.Collections.Frozen;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.ViewModels;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.Services.WebSocket.Devices;

internal static class VideoDeviceWebSocketRecordingProperties
{
    public static FrozenDictionary<string, IWebSocketProperty> Create(
        VideoDeviceWebSocketController controller,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        Func<Task<AudioVideoControllerViewModel>> ensureRecordingController,
        string deviceName)
    {
        // Derived values: recordDurationSec truncates, so 12.9 s gives 12, and usedDiskPercentage
        // scales the used-space fraction and rounds, so 0.456 gives 46, within the declared 0 to
        // 100 range.
        Dictionary<string, IWebSocketProperty> properties = new()
        {
            ["isRecording"] = new WebSocketProperty<bool>(
                propertyId: "isRecording",
                name: localization.Get("Device_Property_IsRecording"),
                getValue: () => controller.Controller?.IsRecording ?? false,
                setValue: async value =>
                {
                    // The whole start or stop sequence runs as one dispatcher work item at normal
                    // priority.
                    await dispatcher.EnqueueAsync(async () =>
                    {
                        // Starting calls ensureRecordingController, which may set up a session,
                        // while stopping only uses the controller that is already active.
                        AudioVideoControllerViewModel currentController = value
                            ? await ensureRecordingController()
                            : controller.Controller;
                        // A missing controller throws, with a message that says whether starting
                        // or stopping failed.
                        if (currentController is null)
                        {
                            throw new DeviceInvalidStateException(value
                                ? $"{deviceName} session could not be initialized for recording."
                                : $"{deviceName} controller is not active.");
                        }

                        // Asking for the state the controller already has does nothing, so a
                        // repeated start skips the allowed check below.
                        if (value == currentController.IsRecording)
                        {
                            return;
                        }

                        if (value && !currentController.IsRecordingAllowedForCurrentMediaCaptureMode)
                        {
                            throw new DeviceInvalidStateException($"Recording is not allowed in the current {deviceName.ToLowerInvariant()} state.");
                        }

                        // The same stop reason, Unknown, is passed whether recording is starting
                        // or stopping.
                        await currentController.SetIsRecordingAsync(value, RecordingStopReason.Unknown);
                        if (!value)
                        {
                            // Only a stop restores the requested media capture mode, and only
                            // after SetIsRecordingAsync has finished.
                            await currentController.RestoreRequestedMediaCaptureModeAsync();
                        }
                    }, DispatcherQueuePriority.Normal);
                },
                shortcutNames: new PropertyShortcutNames
                {
                    Toggle = localization.Get("Capture_Action_ToggleRecording")
                }),
            ["isRecordingAllowed"] = new WebSocketProperty<bool>(
                propertyId: "isRecordingAllowed",
                name: localization.Get("Device_Property_IsRecordingAllowed"),
                getValue: () => controller.Controller?.IsRecordingAllowedForCurrentMediaCaptureMode ?? false),
            ["isStreaming"] = new WebSocketProperty<bool>(
                propertyId: "isStreaming",
                name: localization.Get("Device_Property_IsStreaming"),
                getValue: () => controller.Controller?.IsStreaming ?? false),
            ["recordDurationSec"] = new WebSocketProperty<int>(
                propertyId: "recordDurationSec",
                name: localization.Get("Device_Property_RecordDuration"),
                getValue: () => (int)(controller.Controller?.RecordDuration.TotalSeconds ?? 0)),
            ["recordingSizeBytes"] = new WebSocketProperty<long>(
                propertyId: "recordingSizeBytes",
                name: localization.Get("Device_Property_RecordingSize"),
                getValue: () => controller.Controller?.RecordSizeBytes ?? 0),
            ["usedDiskPercentage"] = new WebSocketProperty<int>(
                propertyId: "usedDiskPercentage",
                name: localization.Get("Device_Property_UsedDisk"),
                getValue: () => (int)Math.Round((controller.Controller?.DiskSpace.UsedSpacePercentage ?? 0) * 100),
                getValueInfo: () => WebSocketValueInfo.Range(min: 0, max: 100, stepSize: 1, unit: "%"))
        };

        // Freezing after filling gives a read-only lookup for the life of the returned table.
        return properties.ToFrozenDictionary();
    }
}
