using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Studio.Common.Configuration;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Keeps already-stored per-device settings reachable when a device's settings key differs
/// from its device path.
/// </summary>
internal static class DeviceSettingsMigration
{
    /// <summary>
    /// Moves every stored value from the device path scope to the settings key scope. A value
    /// already stored at the new key wins; the old value is then left in place.
    /// </summary>
    public static void Migrate(ISettingsService settings, VideoDeviceInfo info, ILogger? log = null)
    {
        var from = info.Id;
        var to = info.SettingsKey;
        // Paths that already equal the key need no move. The comparison is ordinal, so a change in
        // case still counts as a different key.
        if (string.Equals(from, to, StringComparison.Ordinal))
        {
            return;
        }

        int moved = 0;
        moved += Move(settings, Settings.RecordingsQuality, from, to);
        moved += Move(settings, Settings.AudioSourceSelection, from, to);
        moved += Move(settings, Settings.MicrophonePreviewMuted, from, to);
        // Camera devices keep their max framerate under a separate setting, so only the one
        // matching the device kind is moved.
        moved += Move(settings, info.IsCameraDevice ? Settings.CameraRecordingsMaxFramerate : Settings.RecordingsMaxFramerate, from, to);
        moved += Move(settings, Settings.RecordingQualityMode, from, to);
        moved += Move(settings, Settings.RecordingsResolution, from, to);
        moved += Move(settings, Settings.RecordingsFormat, from, to);
        moved += Move(settings, Settings.HdrRecordingsFormat, from, to);
        moved += Move(settings, Settings.IsHdrEnabled, from, to);
        moved += Move(settings, Settings.CameraOutputFormat, from, to);
        moved += Move(settings, Settings.EnableHardwareTonemappingOnExit, from, to);
        moved += Move(settings, Settings.CameraHud, from, to);
        moved += Move(settings, Settings.IsPreviewRequested, from, to);
        moved += Move(settings, Settings.IsPreviewAudioMuted, from, to);
        moved += Move(settings, Settings.PreviewAudioVolume, from, to);
        moved += Move(settings, Settings.DeviceName, from, to);
        moved += Move(settings, Settings.PendingColdBootFirmwareVersion, from, to);

        // Staying expanded is visual state, but cheap to keep and annoying to lose.
        foreach (var section in new[] { "Recording", "Device", "Format" })
        {
            // Expanded sections are scoped as "section.device", for example "Recording.{path}"
            // moving to "Recording.{key}".
            moved += Move(settings, StudioCommonSettings.ExpandedSections, $"{section}.{from}", $"{section}.{to}");
        }

        // Nothing is logged when no value moved, for example on a repeat run after a full
        // migration.
        if (moved > 0 && log is not null)
        {
            log.LogInformation(
                "Moved {Count} device settings from {Path} to {IdentityKey}",
                moved,
                from,
                to);
        }
    }

    /// <summary>
    /// Returns 1 only when a value was copied to the new scope and removed from the old one. It
    /// returns 0 when the source is absent or the destination already holds a value.
    /// </summary>
    private static int Move<T>(ISettingsService settings, ScopedSetting<T> setting, string from, string to)
    {
        var source = setting.WithScope(from);
        if (!settings.TryGet(source, out T? value))
        {
            return 0;
        }

        var destination = setting.WithScope(to);
        if (settings.TryGet(destination, out _))
        {
            return 0;
        }

        // Set comes before Reset, so a failure in between leaves the value in both scopes rather
        // than in neither.
        settings.Set(destination, value!);
        settings.Reset(source);
        return 1;
    }
}
