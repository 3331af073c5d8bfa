/*
 * A versioned JSON record that holds a period start and a totals object of any reference type.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Common.Services.Tracking;

public sealed class UsageTotalsData<TTotals> where TTotals : class
{
    public const int CurrentVersion = 1;

    [JsonPropertyName("version")]
    public int Version { get; set; } = CurrentVersion;

    [JsonPropertyName("periodStart")]
    public DateTimeOffset? PeriodStart { get; set; }

    [JsonPropertyName("totals")]
    public TTotals? Totals { get; set; }
}
