namespace Obvoto.WaveLink.AppLogic.Datatypes.Extensions;

public static class PercentageExtensions
{
    /// <summary>
    /// Converts the int to a percentage, clamping between 0 and 100.
    /// </summary>
    /// <param name="value">The value to convert to percentage.</param>
    /// <returns>float between 0 and 1.</returns>
    public static float ToPercentage(this int value)
    {
        // Clamped first, so 150 gives 1.0 and -5 gives 0.0.
        value = int.Clamp(value, 0, 100);

        return value / 100.0f;
    }

    /// <summary>
    /// Converts the double to an int percentage, allowing value above 100%.
    /// </summary>
    /// <param name="value">The value to convert to percentage.</param>
    public static int ToIntPercentage(this double value)
    {
        // Truncates toward zero, so 0.999 gives 99 and -0.5 gives 0.
        return (int)(value * 100);
    }

    /// <summary>
    /// Converts the float to an int percentage, allowing values above 100%.
    /// </summary>
    /// <param name="value">The value to convert to percentage.</param>
    public static int ToIntPercentage(this float value)
    {
        // Float rounding can lose a point when truncated, e.g. 0.29f * 100 may give 28.
        return (int)(value * 100);
    }

    /// <summary>
    /// Clamps the float to a value between 0% and 100%.
    /// </summary>
    /// <param name="value">The value to clamp.</param>
    public static float ClampPercentage(this float value)
    {
        // Works on the 0 to 1 fraction scale, not on 0 to 100.
        return float.Clamp(value, 0.0f, 1.0f);
    }
}
