namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Lightweight probe: reads schema version without accessing the yearly statistics model.
/// </summary>
internal sealed class YearlyStatisticsHeader
{
    /// <summary>
    /// Stays 0 when the input being read carries no schema version.
    /// </summary>
    public int SchemaVersion
    {
        get;
        set;
    }
}
