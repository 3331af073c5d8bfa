namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// The longest single stretch of something and the day it ended on.
/// </summary>
public sealed class DurationRecord
{
    /// <summary>The date the stretch ended on.</summary>
    public string Date { get; set; } = string.Empty;

    /// <summary>The stretch, in seconds.</summary>
    public long Sec { get; set; }
}
