using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// One calendar year's usage summary. Serialized as pretty-printed JSON.
/// </summary>
/// <remarks>
/// <para>
/// Every "which hour of the day" rollup is summed per <b>hour slot of the week</b>
/// (7 × 24 = 168 entries) rather than per hour-of-day alone.
/// </para>
/// <para>
/// All bucket arrays are dense: every array holds one entry per hour slot of the
/// week, even when no time was recorded in that slot.
/// </para>
/// </remarks>
public sealed class YearlyStatistics
{
	/// <summary>
	/// Version of the document layout.
	/// </summary>
	public int SchemaVersion { get; set; } = 1;

	/// <summary>The calendar year this document covers.</summary>
	public int Year { get; set; }

	/// <summary>
	/// The platform that wrote this file.
	/// </summary>
	public string Platform { get; set; } = string.Empty;

	/// <summary>
	/// First moment of data collection for this file. <c>null</c> when unknown.
	/// </summary>
	public DateTimeOffset? CollectingSince { get; set; }

	/// <summary>
	/// App version at the first save for this file.
	/// </summary>
	public string? AppVersionFirst { get; set; }

	/// <summary>
	/// App version at the most recent save.
	/// </summary>
	public string? AppVersionLast { get; set; }

	/// <summary>
	/// Per-day breakdown keyed by calendar day.
	/// </summary>
	public SortedDictionary<string, DayStatistics> Days { get; set; } = new();

	/// <summary>
	/// Total active minutes per hour-slot-of-week, summed across every day in this
	/// document.
	/// </summary>
	public int[] ActiveMinByHourOfWeek { get; set; } = new int[StatisticsConstants.BucketsPerWeek];

	/// <summary>
	/// Total minutes spent recording, per hour-slot-of-week.
	/// </summary>
	public int[] RecordingMinByHourOfWeek { get; set; } = new int[StatisticsConstants.BucketsPerWeek];

	/// <summary>
	/// Total minutes spent in live preview, per hour-slot-of-week.
	/// </summary>
	public int[] PreviewMinByHourOfWeek { get; set; } = new int[StatisticsConstants.BucketsPerWeek];

	/// <summary>
	/// Total minutes with the prompter engaged, per hour-slot-of-week.
	/// </summary>
	public int[] PromptingMinByHourOfWeek { get; set; } = new int[StatisticsConstants.BucketsPerWeek];

	/// <summary>
	/// Per-device totals for this year.
	/// </summary>
	public SortedDictionary<string, DeviceStatistics> Devices { get; set; } = new();

	/// <summary>
	/// Capture summary. See <see cref="CaptureStatistics"/>.
	/// </summary>
	public CaptureStatistics Capture { get; set; } = new();

	/// <summary>
	/// Camera summary. See <see cref="CameraStatistics"/>.
	/// </summary>
	public CameraStatistics Camera { get; set; } = new();

	/// <summary>
	/// Prompter summary. See <see cref="PrompterStatistics"/>.
	/// </summary>
	public PrompterStatistics Prompter { get; set; } = new();

	/// <summary>
	/// Control activity summary. See <see cref="ControlStatistics"/>.
	/// </summary>
	public ControlStatistics Controls { get; set; } = new();
}

/// <summary>
/// Source-generated JSON context for <see cref="YearlyStatistics"/>. Output is
/// pretty-printed (indented) with camel-case property names.
/// </summary>
/// <remarks>
/// Besides the full <see cref="YearlyStatistics"/> model, the context also covers
/// <see cref="YearlyStatisticsHeader"/>.
/// </remarks>
[JsonSourceGenerationOptions(
	PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
	WriteIndented = true,
	AllowTrailingCommas = true,
	ReadCommentHandling = JsonCommentHandling.Skip)]
[JsonSerializable(typeof(YearlyStatistics))]
[JsonSerializable(typeof(YearlyStatisticsHeader))]
internal sealed partial class YearlyStatisticsJsonContext : JsonSerializerContext
{
}
