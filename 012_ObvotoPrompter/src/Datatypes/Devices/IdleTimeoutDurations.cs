/*
 * Defines the allowed idle-timeout range of 5 to 120 minutes, the preset choices, a 15-minute
 * fallback, and helpers that check, clamp and insert durations.
 */
namespace Obvoto.Prompter.Datatypes.Devices;

internal static class IdleTimeoutDurations
{
    public static readonly TimeSpan Min = TimeSpan.FromMinutes(5);
    public static readonly TimeSpan Max = TimeSpan.FromMinutes(120);
    public static readonly TimeSpan[] Presets =
    {
        TimeSpan.FromMinutes(5),
        TimeSpan.FromMinutes(15),
        TimeSpan.FromMinutes(30),
        TimeSpan.FromMinutes(60),
        TimeSpan.FromMinutes(120),
    };
    public static readonly TimeSpan Fallback = TimeSpan.FromMinutes(15);

    public static bool IsInRange(TimeSpan value) => value >= Min && value <= Max;

    public static bool IsPreset(TimeSpan value) => Presets.Contains(value);

    public static TimeSpan Clamp(TimeSpan value)
    {
        if (value < Min)
        {
            return Min;
        }
        if (value > Max)
        {
            return Max;
        }
        return value;
    }

    /// <summary>
    /// Returns the index that keeps the list sorted, or -1 if the duration is already present. For
    /// the list 5,15,30: 20 gives 2, 15 gives -1 and 200 gives 3. The list must be in ascending
    /// order.
    /// </summary>
    public static int IndexToInsert(IReadOnlyList<TimeSpan> sortedDurations, TimeSpan duration)
    {
        for (int i = 0; i < sortedDurations.Count; i++)
        {
            if (sortedDurations[i] == duration)
            {
                return -1;
            }
            if (sortedDurations[i] > duration)
            {
                return i;
            }
        }
        return sortedDurations.Count;
    }
}
