namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// The outcome of <see cref="YearlyStatisticsStore.Load"/>.
/// </summary>
/// <param name="State">Why the in-memory document exists (or not).</param>
/// <param name="Statistics">
/// The year's document; <see langword="null"/> unless <see cref="State"/> is
/// <see cref="YearFileState.Loaded"/>.
/// </param>
internal readonly record struct YearFile(YearFileState State, YearlyStatistics Statistics)
{
    /// <summary>Whether writes may replace the file, so an unreadable or newer one survives.</summary>
    public bool IsWritable => State is not (YearFileState.ReadOnly or YearFileState.Unreadable);
}
