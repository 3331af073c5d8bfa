using System.Text.Json.Serialization;
using Obvoto.Studio.Common.Services.Tracking;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// The totals of recording sessions within a measurement period.
/// </summary>
/// <param name="Successful">The number of recordings that completed with a file.</param>
/// <param name="Failed">The number of recordings that stopped on an error.</param>
/// <param name="RecordedDurationSec">The total duration of the successful recordings, in seconds.</param>
internal sealed record RecordingTotals(
    [property: JsonPropertyName("successful")] int Successful,
    [property: JsonPropertyName("failed")] int Failed,
    [property: JsonPropertyName("recordedDurationSec")] long RecordedDurationSec) : IUsageTotals
{
    /// <summary>
    /// The zero totals a measurement period starts with.
    /// </summary>
    public static RecordingTotals Empty { get; } = new(0, 0, 0);

    /// <summary>
    /// Gets a value indicating whether no recording session has been counted.
    /// </summary>
    [JsonIgnore]
    public bool IsEmpty => Successful == 0 && Failed == 0;
}
