using System.Text.Json.Serialization;
using Obvoto.Studio.Common.Services.Tracking;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Successful, failed and time of the recorded videos since the last summary.
/// Safe to serialize as the persistent store of <see cref="PersistentUsageTotals{T}"/>.
/// </summary>
internal sealed record RecordingTotals(
    [property: JsonPropertyName("successful")] int Successful,
    [property: JsonPropertyName("failed")] int Failed,
    [property: JsonPropertyName("recordedDurationSec")] long RecordedDurationSec) : IUsageTotals
{
    /// <summary>Neutral starting value of a new record.</summary>
    public static RecordingTotals Empty { get; } = new(0, 0, 0);

    /// <summary>
    /// <see langword="true"/> when no recording has been counted yet.
    /// The recorded duration is not considered.
    /// </summary>
    [JsonIgnore]
    public bool IsEmpty => Successful == 0 && Failed == 0;
}
