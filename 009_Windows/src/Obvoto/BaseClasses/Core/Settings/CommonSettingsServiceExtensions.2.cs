using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Convenience helpers over <see cref="ISettingsService"/> focused on the
/// onboarded-device list, so callers can ask or set a device's onboarded
/// state by id without going through the generic
/// <c>Get&lt;IList&lt;string&gt;&gt;</c>/<c>Set</c> + <c>Value</c> calls.
/// </summary>
public static class CommonSettingsServiceExtensions
{
    /// <summary>Returns true if <paramref name="deviceId"/> is in the onboarded list (case-insensitive).</summary>
    public static bool GetIsDeviceOnboarded(this ISettingsService settingsService, string deviceId)
    {
        // Matching ignores case, so "ABC" and "abc" count as the same device.
        return settingsService.Get<IList<string>>(CommonSettings.OnboardedDeviceIDs)
            .Contains(deviceId, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>Adds or removes <paramref name="deviceId"/> from the onboarded list and persists the change.</summary>
    public static void SetIsDeviceOnboarded(this ISettingsService settingsService, string deviceId, bool isOnboarded)
    {
        var onboardedDeviceIds = settingsService.Get<IList<string>>(CommonSettings.OnboardedDeviceIDs);
        // The stored spelling is kept so removal hits the exact entry regardless of the caller's
        // casing.
        var currentId = onboardedDeviceIds.FirstOrDefault(id => string.Equals(id, deviceId, StringComparison.OrdinalIgnoreCase));

        // Adding only when no case-insensitive match exists keeps the list free of casing
        // duplicates.
        if (isOnboarded && currentId is null)
        {
            onboardedDeviceIds.Add(deviceId);
        }
        else if (!isOnboarded && currentId is not null)
        {
            onboardedDeviceIds.Remove(currentId);
        }

        // The list is written back even when unchanged, so a Set happens on every call.
        settingsService.Set(CommonSettings.OnboardedDeviceIDs, onboardedDeviceIds);
    }
}
