using System.Linq;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Extension methods for <see cref="ISettingsService"/>.
/// </summary>
public static class CommonSettingsServiceExtensions
{
    /// <summary>
    /// Gets a value indicating whether a device has been onboarded
    /// </summary>
    /// <param name="settingsService"></param>
    /// <param name="deviceId"></param>
    /// <returns></returns>
    public static bool GetIsDeviceOnboarded(this ISettingsService settingsService, string deviceId)
    {
        // Matching is case-insensitive, the same rule SetIsDeviceOnboarded uses, so "ABC" stored
        // is found for "abc".
        var deviceIds = settingsService.Get<IList<string>>(CommonSettings.OnboardedDeviceIDs);
        return deviceIds.Contains(deviceId, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Sets a device to onboarded
    /// </summary>
    /// <remarks>
    /// Intentionally non-thread-safe (read-modify-write of the list). Caller must
    /// ensure this is only invoked from a single thread or with external synchronization.
    /// </remarks>
    /// <param name="settingsService"></param>
    /// <param name="deviceId"></param>
    /// <param name="isOnboarded"></param>
    public static void SetIsDeviceOnboarded(this ISettingsService settingsService, string deviceId, bool isOnboarded)
    {
        IList<string> deviceIds = settingsService.Get<IList<string>>(CommonSettings.OnboardedDeviceIDs);
        // Keep the stored spelling so Remove drops that exact entry, since Remove does not use the
        // case-insensitive rule.
        string? current = deviceIds.FirstOrDefault(id => string.Equals(id, deviceId, StringComparison.OrdinalIgnoreCase));

        // Adding only when no match exists keeps at most one entry per ID, ignoring case.
        if (isOnboarded && current is null)
        {
            deviceIds.Add(deviceId);
        }
        else if (!isOnboarded && current is not null)
        {
            deviceIds.Remove(current);
        }

        // Always written back, even when neither branch changed the list.
        settingsService.Set(CommonSettings.OnboardedDeviceIDs, deviceIds);
    }
}
