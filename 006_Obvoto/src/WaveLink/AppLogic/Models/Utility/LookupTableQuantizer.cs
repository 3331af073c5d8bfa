using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models.Utility;

public static class LookupTableQuantizer
{
    /// <summary>
    /// The table must be sorted ascending by DisplayDB. An empty table returns the input unchanged,
    /// and values outside the table snap to the first or last entry.
    /// </summary>
    public static float QuantizeToNearest(
        IReadOnlyList<(double DisplayDB, double ApiDB)> table,
        float value)
    {
        if (table.Count == 0)
            return value;

        if (value <= table[0].DisplayDB)
            return (float)table[0].DisplayDB;
        if (value >= table[^1].DisplayDB)
            return (float)table[^1].DisplayDB;

        var nearestIndex = BinarySearchForNearest(table, value);
        return (float)table[nearestIndex].DisplayDB;
    }

    private static int BinarySearchForNearest(
        IReadOnlyList<(double DisplayDB, double ApiDB)> table,
        float value)
    {
        int lo = 0;
        int hi = table.Count - 1;

        // Finds the first index whose DisplayDB is at least the value, so the nearest entry is
        // either that one or the one before it.
        while (lo < hi)
        {
            int mid = lo + (hi - lo) / 2;
            if (table[mid].DisplayDB < value)
                lo = mid + 1;
            else
                hi = mid;
        }

        if (lo == 0)
            return 0;

        double dBelow = value - table[lo - 1].DisplayDB;
        double dAbove = table[lo].DisplayDB - value;
        // A tie goes to the lower entry. For example, with entries -6 and -3, an input of -4.5
        // returns -6.
        return dBelow <= dAbove ? lo - 1 : lo;
    }
}
