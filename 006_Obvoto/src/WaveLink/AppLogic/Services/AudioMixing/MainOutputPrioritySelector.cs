using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// Pure "highest priority present device" decision for the Main Output Auto Mode.
/// </summary>
public static class MainOutputPrioritySelector
{
    /// <summary>
    /// Returns the highest-priority entry of <paramref name="priorityList"/> whose device is present, or
    /// <c>null</c> when no priority list is available or no listed device is present.
    /// </summary>
    /// <param name="priorityList">Ordered priority list (most preferred first). May be <c>null</c>.</param>
    /// <param name="isPresent">Presence check queried against the list entries in order.</param>
    /// <returns>The selected entry, or <c>null</c>.</returns>
    public static MainOutputPriorityEntrySettings? SelectHighestPriorityPresentDevice(
        IReadOnlyList<MainOutputPriorityEntrySettings>? priorityList,
        Func<string, bool> isPresent)
    {
        // Checked before the list so a missing callback throws even when the list is null.
        ArgumentNullException.ThrowIfNull(isPresent);

        if (priorityList == null)
        {
            return null;
        }

        // Returns the first present entry, so list order is the priority; an empty list yields
        // null.
        return priorityList.FirstOrDefault(entry => isPresent(entry.Id));
    }
}
