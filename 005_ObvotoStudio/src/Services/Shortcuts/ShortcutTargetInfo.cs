/*
 * Keeps, per shortcut action id, a description of the device and action that a shortcut targets,
 * persisted through the settings service. ShortcutTargetInfo is the in-memory record, and
 * ShortcutTargetInfoData with ShortcutTargetInfoDto is its stored JSON form. The store loads the
 * stored list on first access and then serves TryGet, Remember and Forget from a dictionary. After
 * each effective change it writes the whole list back to settings.
 */
using System.Text.Json.Serialization;

using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;

using Settings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Record value equality lets Remember skip a write when an identical entry is already stored.
/// </summary>
internal sealed record ShortcutTargetInfo(
    string DeviceClass,
    string DeviceId,
    string DeviceName,
    Uri? DeviceImageUri,
    string ActionId,
    string ActionName)
{
    /// <summary>
    /// Copies the device's class, id, name and image and the action's id and display name as they
    /// are at the time of the call.
    /// </summary>
    public static ShortcutTargetInfo From(IDeviceControlSurface device, DeviceAction action)
        => new(device.DeviceClass, device.DeviceId, device.Name, device.ImageUri, action.ActionId, action.DisplayName);

    /// <summary>
    /// Target info built from the ids alone, for when no device action is available.
    /// </summary>
    public static ShortcutTargetInfo Fallback(string deviceClass, string deviceId, string actionId)
        => new(deviceClass, deviceId, deviceClass + " " + deviceId, null, actionId, actionId);
}

/// <summary>
/// Stored form of the whole store, holding one DTO per shortcut action id.
/// </summary>
public sealed class ShortcutTargetInfoData
{
    [JsonPropertyName("version")]
    public int Version { get; set; } = 1;

    [JsonPropertyName("targets")]
    public List<ShortcutTargetInfoDto> Targets { get; set; } = [];
}

/// <summary>
/// Flat, string-only form of one entry; the image URI is kept as text and parsed again on load.
/// </summary>
public sealed class ShortcutTargetInfoDto
{
    [JsonPropertyName("shortcutActionId")]
    public string ShortcutActionId { get; set; } = string.Empty;

    [JsonPropertyName("deviceClass")]
    public string DeviceClass { get; set; } = string.Empty;

    [JsonPropertyName("deviceId")]
    public string DeviceId { get; set; } = string.Empty;

    [JsonPropertyName("deviceName")]
    public string DeviceName { get; set; } = string.Empty;

    [JsonPropertyName("deviceImageUri")]
    public string? DeviceImageUri { get; set; }

    [JsonPropertyName("actionId")]
    public string ActionId { get; set; } = string.Empty;

    [JsonPropertyName("actionName")]
    public string ActionName { get; set; } = string.Empty;
}

internal sealed class ShortcutTargetInfoStore : IShortcutTargetInfoStore
{
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Null until first access; Entries then loads it once from settings, and later calls reuse the
    /// same dictionary.
    /// </summary>
    private Dictionary<string, ShortcutTargetInfo>? _entries;

    public ShortcutTargetInfoStore(ISettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    private Dictionary<string, ShortcutTargetInfo> Entries => _entries ??= Load();

    public ShortcutTargetInfo? TryGet(string shortcutActionId)
        => Entries.TryGetValue(shortcutActionId, out var target) ? target : null;

    public void Remember(string shortcutActionId, ShortcutTargetInfo target)
    {
        ArgumentNullException.ThrowIfNull(target);

        // Skips the settings write when an equal record is already stored under this id.
        if (Entries.TryGetValue(shortcutActionId, out var existing) && existing == target)
        {
            return;
        }

        Entries[shortcutActionId] = target;
        Save();
    }

    public void Forget(string shortcutActionId)
    {
        // Settings are written only if an entry was actually removed.
        if (Entries.Remove(shortcutActionId))
        {
            Save();
        }
    }

    private Dictionary<string, ShortcutTargetInfo> Load()
    {
        var data = _settingsService.Get<ShortcutTargetInfoData>(Settings.ShortcutTargetInfos);
        var entries = new Dictionary<string, ShortcutTargetInfo>();

        // Missing settings yield an empty store. Entries without a shortcut action id are dropped,
        // and a later duplicate id overwrites an earlier one.
        foreach (var target in data?.Targets ?? [])
        {
            if (string.IsNullOrEmpty(target.ShortcutActionId))
            {
                continue;
            }

            // An absent or non-absolute image URI string becomes null instead of failing the load.
            entries[target.ShortcutActionId] = new ShortcutTargetInfo(
                target.DeviceClass,
                target.DeviceId,
                target.DeviceName,
                Uri.TryCreate(target.DeviceImageUri, UriKind.Absolute, out var imageUri) ? imageUri : null,
                target.ActionId,
                target.ActionName);
        }

        return entries;
    }

    /// <summary>
    /// Rewrites the full target list on each call, so every effective Remember or Forget serializes
    /// all entries.
    /// </summary>
    private void Save()
    {
        _settingsService.Set(
            Settings.ShortcutTargetInfos,
            new ShortcutTargetInfoData
            {
                Targets = Entries.Select(entry => new ShortcutTargetInfoDto
                {
                    ShortcutActionId = entry.Key,
                    DeviceClass = entry.Value.DeviceClass,
                    DeviceId = entry.Value.DeviceId,
                    DeviceName = entry.Value.DeviceName,
                    DeviceImageUri = entry.Value.DeviceImageUri?.ToString(),
                    ActionId = entry.Value.ActionId,
                    ActionName = entry.Value.ActionName,
                }).ToList()
            });
    }
}
