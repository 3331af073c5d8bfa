/*
 * Collects a usage snapshot and sends it as a single tracking event. SendAsync awaits the prompter
 * snapshot, then fills a SettingsSnapshotData with enabled shortcut bindings from GetShortcuts,
 * the prompter's script count, connected chat platforms and changed appearance settings, and the
 * setting names from GetChangedRecordingSettings. Recording settings are compared with their
 * defaults, per video device for scoped ones, and only their snake_case names are added. An
 * exception at any step is logged as a warning instead of being thrown, and then nothing is sent.
 */
using System.Text.Json;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.EventTracking;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Enumeration;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Sends a snapshot of the enabled shortcuts, prompter options and the names of
/// recording settings changed from their defaults. Recording setting values are not sent.
/// </summary>
internal sealed partial class SettingsSnapshotTracker(
    IShortcutManager shortcutManager,
    ISettingsService settings,
    IDeviceRegistry deviceRegistry,
    IPrompterSettingsSnapshotSource prompterSnapshotSource,
    IEventTrackerService eventTracker,
    ILogger<SettingsSnapshotTracker> log)
{
    /// <summary>
    /// Takes a snapshot and sends it.
    /// </summary>
    public async Task SendAsync()
    {
        // The lazy shortcut enumeration and the device queries also run inside this try, so a
        // failure at any step drops the whole event rather than sending part of it.
        try
        {
            // Take snapshot
            var prompter = await prompterSnapshotSource.GetSnapshotAsync();

            // Send data
            using var data = new SettingsSnapshotData();

            // Shortcuts
            foreach (var (deviceClass, action, shortcut) in GetShortcuts())
            {
                data.AddShortcut(deviceClass, action, shortcut);
            }

            // The script count is set only when the prompter reports one; otherwise the field
            // keeps its initial value.
            if (prompter.ScriptCount is { } scriptCount)
            {
                data.mScriptCount = scriptCount;
            }

            // Connected chat platforms
            foreach (var platform in prompter.ConnectedChatPlatforms)
            {
                data.AddConnectedChatPlatform(platform);
            }

            // Appearance changed
            foreach (var setting in prompter.AppearanceChanged)
            {
                data.AddAppearanceChanged(setting);
            }

            // Recording settings changed
            foreach (var setting in GetChangedRecordingSettings())
            {
                data.AddRecordingSettingChanged(setting);
            }

            // The event is built only after every field is filled; data and snapshot are disposed
            // when the method ends, after TrackEvent returns.
            using var snapshot = EventDataFactory.SettingsSnapshot(data);
            eventTracker.TrackEvent(snapshot);
        }
        catch (Exception ex)
        {
            LogSnapshotFailed(ex);
        }
    }

    /// <summary>
    /// Enumerates the enabled bindings of recognized control actions.
    /// </summary>
    private IEnumerable<(ControlDeviceClass DeviceClass, string Action, string Shortcut)> GetShortcuts()
    {
        foreach (var (actionString, binding) in shortcutManager.Bindings)
        {
            // A binding is skipped when it is disabled, when its action string does not parse, or
            // when its context maps to no tracking device class; the second parsed value is
            // discarded.
            if (!binding.Enabled ||
                !ShortcutActionId.TryParse(actionString, out var context, out _, out var actionName) ||
                ControlActionCounter.ToTrackingDeviceClass(context) is not { } deviceClass)
            {
                continue;
            }

            yield return (deviceClass, actionName, binding.ToString());
        }
    }

    /// <summary>
    /// Returns the names of settings changed from their default value.
    /// </summary>
    private List<string> GetChangedRecordingSettings()
    {
        // Only devices that have a WinRtDevice are kept, because its Id is the scope key for
        // per-device settings; the null-forgiving access in CheckScopedSetting depends on this
        // filter.
        var videoDevices =
            deviceRegistry.GetDevices(DeviceCategory.VideoCapture)
                .Concat(deviceRegistry.GetDevices(DeviceCategory.Camera))
                .Where(device => device.WinRtDevice is not null)
                .ToList();

        var changed = new List<string>();

        // Unscoped settings
        CheckSetting(Settings.RecordingsDirectory);
        CheckSetting(Settings.RecordingsFileName);
        CheckSetting(Settings.RecordingsFileNameSuffix);
        CheckSetting(Settings.SuspendScreenSaverWhileRecording);

        // Per-device settings, checked in the scope of each video device
        CheckScopedSetting(_ => Settings.RecordingsQuality);
        // A Camera device is checked against CameraRecordingsMaxFramerate and a VideoCapture
        // device against RecordingsMaxFramerate, so either name can be added.
        CheckScopedSetting(device => device.Category == DeviceCategory.Camera
            ? Settings.CameraRecordingsMaxFramerate
            : Settings.RecordingsMaxFramerate);
        CheckScopedSetting(_ => Settings.RecordingQualityMode);
        CheckScopedSetting(_ => Settings.RecordingsResolution);
        CheckScopedSetting(_ => Settings.RecordingsFormat);
        CheckScopedSetting(_ => Settings.HdrRecordingsFormat);
        CheckScopedSetting(_ => Settings.IsHdrEnabled);
        CheckScopedSetting(_ => Settings.CameraOutputFormat);

        return changed;

        // Local functions

        void CheckSetting<T>(Setting<T> setting)
        {
            // A name is added only when the stored value differs from the default under
            // EqualityComparer<T>.Default.
            if (!EqualityComparer<T>.Default.Equals(settings.Get(setting), setting.DefaultValue))
            {
                // Names are converted to snake_case, so a name such as RecordingsFileName becomes
                // recordings_file_name.
                changed.Add(JsonNamingPolicy.SnakeCaseLower.ConvertName(setting.Name));
            }
        }

        void CheckScopedSetting<T>(Func<DeviceDescriptor, ScopedSetting<T>> getSetting)
        {
            foreach (var device in videoDevices)
            {
                var scoped = getSetting(device).WithScope(device.WinRtDevice!.Id);
                if (!EqualityComparer<T>.Default.Equals(settings.Get(scoped), scoped.DefaultValue))
                {
                    changed.Add(JsonNamingPolicy.SnakeCaseLower.ConvertName(scoped.Name));
                    // Returning at the first differing device adds each scoped name at most once,
                    // even if several devices changed it; with no video devices nothing is added.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The logging source generator implements this method, and it logs the exception with a fixed
    /// warning message.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Warning, Message = "Could not send the settings snapshot")]
    private partial void LogSnapshotFailed(Exception ex);
}
