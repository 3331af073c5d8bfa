#nullable enable

namespace Obvoto.Prompter.VoiceSync.Models;

/// <summary>
/// Orders version strings so that numeric runs are compared by magnitude rather
/// than character by character: "v1.10.0" sorts above "v1.9.0". Non-numeric
/// characters are compared case-insensitively.
/// </summary>
internal sealed class ExecutionProviderVersionComparer : IComparer<string>
{
    public static ExecutionProviderVersionComparer Instance { get; } = new();

    private ExecutionProviderVersionComparer()
    {
    }

    /// <summary>
    /// Nulls sort before any string; equal references are equal without scanning.
    /// </summary>
    public int Compare(string? x, string? y)
    {
        if (ReferenceEquals(x, y))
            return 0;
        if (x is null)
            return -1;
        if (y is null)
            return 1;

        var xIndex = 0;
        var yIndex = 0;

        while (xIndex < x.Length && yIndex < y.Length)
        {
            // Digit runs are compared only when both sides are at a digit; a digit against a
            // letter falls back to character order.
            if (char.IsAsciiDigit(x[xIndex]) && char.IsAsciiDigit(y[yIndex]))
            {
                var numericComparison = CompareNumericRuns(x, ref xIndex, y, ref yIndex);
                if (numericComparison != 0)
                    return numericComparison;
            }
            else
            {
                var characterComparison = char.ToLowerInvariant(x[xIndex]).CompareTo(char.ToLowerInvariant(y[yIndex]));
                if (characterComparison != 0)
                    return characterComparison < 0 ? -1 : 1;

                xIndex++;
                yIndex++;
            }
        }

        // When one string runs out the longer remainder sorts higher, e.g. "1.2" below "1.2.1".
        return (x.Length - xIndex).CompareTo(y.Length - yIndex);
    }

    /// <summary>
    /// Consumes the digit run starting at <paramref name="xIndex"/> in <paramref name="x"/>
    /// and the one starting at <paramref name="yIndex"/> in <paramref name="y"/>, then
    /// compares them by magnitude. The indices must reference an ASCII digit in each string.
    /// </summary>
    private static int CompareNumericRuns(string x, ref int xIndex, string y, ref int yIndex)
    {
        var xStart = xIndex;
        var yStart = yIndex;

        while (xIndex < x.Length && char.IsAsciiDigit(x[xIndex]))
            xIndex++;

        while (yIndex < y.Length && char.IsAsciiDigit(y[yIndex]))
            yIndex++;

        // Trimming zeroes makes "007" equal to "7"; an all-zero run trims to empty and equals "0".
        var xNumber = x.AsSpan(xStart, xIndex - xStart).TrimStart('0');
        var yNumber = y.AsSpan(yStart, yIndex - yStart).TrimStart('0');

        // Leading zeroes are insignificant, so a longer run is a larger number:
        // with no leading zeroes, a longer digit string exceeds a shorter one.
        if (xNumber.Length != yNumber.Length)
            return xNumber.Length < yNumber.Length ? -1 : 1;

        // Same length with no leading zeroes, so ordinal digit order matches numeric order.
        var digitComparison = xNumber.SequenceCompareTo(yNumber);
        if (digitComparison != 0)
            return digitComparison < 0 ? -1 : 1;

        return 0;
    }
}
