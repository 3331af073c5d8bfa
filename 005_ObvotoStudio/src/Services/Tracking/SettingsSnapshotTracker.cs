/*
 * Sends one settings snapshot event built from the prompter snapshot, the enabled shortcut
 * bindings and the names of recording settings whose stored value differs from their default.
 * Global settings are compared once. Per-device settings are compared for every camera and capture
 * device that has a WinRT device, and each setting name is added at most once. The whole
 * collection runs inside one try block, so a failure in any step, including the prompter call and
 * sending, ends in a logged warning and no event is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.EventTracking;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Enumeration;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Configuration;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Collects the current state of the app's configurable settings and sends them as a
/// settings snapshot.
/// </summary>
internal sealed partial class SettingsSnapshotTracker
{
    private readonly IShortcutManager shortcutManager;
    private readonly ISettingsService settings;
    private readonly IDeviceRegistry deviceRegistry;
    private readonly IPrompterSettingsSnapshotSource prompterSnapshotSource;
    private readonly IEventTrackerService eventTracker;
    private readonly ILogger<SettingsSnapshotTracker> log;

    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsSnapshotTracker"/> class.
    /// </summary>
    public SettingsSnapshotTracker(
        IShortcutManager shortcutManager,
        ISettingsService settings,
        IDeviceRegistry deviceRegistry,
        IPrompterSettingsSnapshotSource prompterSnapshotSource,
        IEventTrackerService eventTracker,
        ILogger<SettingsSnapshotTracker> log)
    {
        this.shortcutManager = shortcutManager;
        this.settings = settings;
        this.deviceRegistry = deviceRegistry;
        this.prompterSnapshotSource = prompterSnapshotSource;
        this.eventTracker = eventTracker;
        this.log = log;
    }

    /// <summary>
    /// Collects the settings and sends them as one settings snapshot. Logs a warning if
    /// collecting or sending fails.
    /// </summary>
    public async Task SendAsync()
    {
        try
        {
            // The prompter snapshot is awaited before anything is built. If this call throws, no
            // snapshot data is created and nothing is sent.
            var prompterSnapshot = await prompterSnapshotSource.GetSnapshotAsync();

            using var data = new SettingsSnapshotData();
            foreach (var (deviceClass, actionCategory, actionParameter) in GetShortcuts())
            {
                data.AddShortcut(deviceClass, actionCategory, actionParameter);
            }

            // ScriptCount is nullable. When it is null, mScriptCount is left unset.
            if (prompterSnapshot.ScriptCount is { } scriptCount)
            {
                data.mScriptCount = scriptCount;
            }

            foreach (var platform in prompterSnapshot.ConnectedChatPlatforms)
            {
                data.AddConnectedChatPlatform(platform);
            }

            foreach (var category in prompterSnapshot.AppearanceChanged)
            {
                data.AddAppearanceChanged(category);
            }

            foreach (var name in GetChangedRecordingSettings())
            {
                data.AddRecordingSettingChanged(name);
            }

            // Both objects are using declarations, so at the end of the try block trackingData is
            // disposed before data, in reverse declaration order.
            using var trackingData = EventDataFactory.SettingsSnapshot(data);

            eventTracker.TrackEvent(trackingData);
        }
        catch (Exception ex)
        {
            // Every exception type is caught here, including failures from TrackEvent, so
            // SendAsync reports failures only through this log entry.
            LogSnapshotFailed(ex);
        }
    }

    [LoggerMessage(Level = LogLevel.Warning, Message = "Could not send the settings snapshot")]
    private partial void LogSnapshotFailed(Exception ex);

    /// <summary>
    /// Yields lazily while SendAsync enumerates it. It skips disabled bindings, ids that
    /// ShortcutActionId cannot parse, and categories for which ToTrackingDeviceClass returns null.
    /// </summary>
    private IEnumerable<(Obvoto.EventTracking.ControlDeviceClass DeviceClass, string ActionCategory, string ActionParameter)> GetShortcuts()
    {
        foreach (var (id, binding) in shortcutManager.Bindings)
        {
            if (!binding.Enabled || !ShortcutActionId.TryParse(id, out var category, out _, out var parameter)
                || ControlActionCounter.ToTrackingDeviceClass(category) is not { } deviceClass)
            {
                continue;
            }

            // The parsed parameter fills the ActionCategory slot of the tuple, and the binding's
            // string form fills ActionParameter.
            yield return (deviceClass, parameter, binding.ToString());
        }
    }

    private List<string> GetChangedRecordingSettings()
    {
        // Devices without a WinRtDevice are dropped. The result is materialized once because every
        // AddIfChangedInAnyDevice call walks it again.
        var videoDevices = deviceRegistry.GetDevices(DeviceCategory.Camera)
            .Concat(deviceRegistry.GetDevices(DeviceCategory.Capture))
            .Where(device => device.WinRtDevice is not null)
            .ToList();
        var changed = new List<string>();

        // These four settings are read without a device scope, so each is compared once.
        AddIfChanged(Obvoto.Studio.Configuration.Settings.RecordingsDirectory, changed);
        AddIfChanged(Obvoto.Studio.Configuration.Settings.RecordingsFileName, changed);
        AddIfChanged(Obvoto.Studio.Configuration.Settings.RecordingsFileNameSuffix, changed);
        AddIfChanged(Obvoto.Studio.Configuration.Settings.SuspendScreenSaverWhileRecording, changed);

        // The device argument is ignored here, so every device is checked against the same scoped
        // setting under its own scope.
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.RecordingsQuality, videoDevices, changed);
        // Cameras are checked against CameraRecordingsMaxFramerate and capture devices against
        // RecordingsMaxFramerate. Only the name of the first differing one is added, never both.
        AddIfChangedInAnyDevice(device => device.Category == DeviceCategory.Camera
            ? Obvoto.Studio.Configuration.Settings.CameraRecordingsMaxFramerate
            : Obvoto.Studio.Configuration.Settings.RecordingsMaxFramerate, videoDevices, changed);
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.RecordingQualityMode, videoDevices, changed);
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.RecordingsResolution, videoDevices, changed);
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.RecordingsFormat, videoDevices, changed);
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.HdrRecordingsFormat, videoDevices, changed);
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.IsHdrEnabled, videoDevices, changed);
        AddIfChangedInAnyDevice(_ => Obvoto.Studio.Configuration.Settings.CameraOutputFormat, videoDevices, changed);

        // The list is empty when every compared setting still holds its default, and then
        // SendAsync adds no recording setting names.
        return changed;
    }

    /// <summary>
    /// Adds the setting to the changed settings if its value differs from the default.
    /// </summary>
    private void AddIfChanged<T>(Setting<T> setting, List<string> changed)
    {
        // The stored value is compared with the default using EqualityComparer<T>.Default, which
        // uses T's own Equals when T implements IEquatable<T>.
        if (!EqualityComparer<T>.Default.Equals(settings.Get(setting), setting.DefaultValue))
        {
            // The name is converted to lower snake case. For example, a Name of
            // "RecordingsDirectory" would be reported as "recordings_directory".
            changed.Add(JsonNamingPolicy.SnakeCaseLower.ConvertName(setting.Name));
        }
    }

    /// <summary>
    /// Adds the setting, given its scoped form, if any of the video devices has changed
    /// its value.
    /// </summary>
    private void AddIfChangedInAnyDevice<T>(
        Func<DeviceDescriptor, ScopedSetting<T>> getSetting,
        List<DeviceDescriptor> videoDevices,
        List<string> changed)
    {
        foreach (var device in videoDevices)
        {
            // Scoping by the device's SettingsKey reads that device's own stored value instead of
            // the unscoped one.
            var setting = getSetting(device).WithScope(device.SettingsKey);
            if (!EqualityComparer<T>.Default.Equals(settings.Get(setting), setting.DefaultValue))
            {
                changed.Add(JsonNamingPolicy.SnakeCaseLower.ConvertName(setting.Name));
                // Returning at the first differing device keeps the name from being added once per
                // device. With an empty device list, nothing is added.
                return;
            }
        }
    }
}
