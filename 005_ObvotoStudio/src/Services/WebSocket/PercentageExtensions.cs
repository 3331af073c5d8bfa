namespace Obvoto.Studio.Services.WebSocket;

/// <summary>
/// A class containing extensions to turn float and ints to percentages, and percentages to floats and ints.
/// </summary>
internal static class PercentageExtensions
{
    /// <summary>
    /// Converts an integer between 0 and 100 to a double (0.0-1.0).
    /// </summary>
    /// <param name="value">The integer between 0 and 100</param>
    /// <returns>A double representation of the percentage</returns>
    internal static double ToPercentage(this int value)
    {
        value = int.Clamp(value, 0, 100);
        // The 100.0 literal forces floating-point division, so 42 gives 0.42 instead of 0.
        return value / 100.0;
    }

    /// <summary>
    /// Converts a double (0.0-1.0) to an integer between 0 and 100.
    /// </summary>
    /// <param name="value">The double between 0.0 and 1.0</param>
    /// <returns>An integer representation of the percentage</returns>
    internal static int ToIntPercentage(this double value)
    {
        // Math.Round defaults to banker's rounding, so an exact half goes to the even neighbour:
        // 0.125 gives 12.5, which rounds to 12, not 13.
        return (int)(Math.Round(value * 100));
    }

    /// <summary>
    /// Converts a float (0.0-1.0) to an integer between 0 and 100.
    /// </summary>
    /// <param name="value">The float between 0.0 and 1.0</param>
    /// <returns>An integer representation of the percentage</returns>
    internal static int ToIntPercentage(this float value)
    {
        // The float product is widened to double for Math.Round, so it rounds the same way as the
        // double overload.
        return (int)(Math.Round(value * 100));
    }
}
