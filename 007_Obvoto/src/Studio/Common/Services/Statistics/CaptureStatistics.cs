using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// What the capture cards and monitors were used for, kept per year.
/// </summary>
public sealed class CaptureStatistics
{
    /// <summary>The <see cref="RecordedSecByDynamicRange"/> key for HDR.</summary>
    public const string HdrKey = "hdr";

    /// <summary>The <see cref="RecordedSecByDynamicRange"/> key for SDR.</summary>
    public const string SdrKey = "sdr";

    public int Recordings { get; set; }

    /// <summary>
    /// Recording time. May exceed the year's elapsed seconds when more than one source records at
    /// once.
    /// </summary>
    public long RecordedSec { get; set; }

    /// <summary>Bytes written.</summary>
    public long RecordedBytes { get; set; }

    /// <summary>The single longest recording.</summary>
    public DurationRecord LongestRecording { get; set; }

    /// <summary>Bytes of the largest recording.</summary>
    public long LargestRecordingBytes { get; set; }

    /// <summary>Screenshots taken.</summary>
    public int Screenshots { get; set; }

    /// <summary>
    /// Preview time. May exceed the year's elapsed seconds when more than one source is
    /// previewing.
    /// </summary>
    public long PreviewSec { get; set; }

    /// <summary><see cref="RecordedSec"/> by the file's container format.</summary>
    public SortedDictionary<string, long> RecordedSecByFormat { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary><see cref="RecordedSec"/> by dynamic range.</summary>
    public SortedDictionary<string, long> RecordedSecByDynamicRange { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary><see cref="RecordedSec"/> by the capture device each recording came out of.</summary>
    public SortedDictionary<string, long> RecordedSecByDevice { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>The capture cards and monitors, keyed by device name.</summary>
    public Dictionary<string, SourceStatistics> Sources { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>
    /// Brings a capture document back to the sorted form writing it out would leave it in.
    /// </summary>
    internal void Normalize()
    {
        // Each map is assigned what SortedMap.Ordinal returns, so a map parsed with another
        // comparer is replaced, not fixed in place. Ordinal keys are case-sensitive, so "hdr" and
        // "HDR" count apart.
        RecordedSecByFormat = SortedMap.Ordinal(RecordedSecByFormat);
        RecordedSecByDynamicRange = SortedMap.Ordinal(RecordedSecByDynamicRange);
        RecordedSecByDevice = SortedMap.Ordinal(RecordedSecByDevice);
        // Sources is an unsorted Dictionary, so it is only recreated when null, not re-sorted. A
        // new one keeps the ordinal comparer.
        Sources ??= new Dictionary<string, SourceStatistics>(System.StringComparer.Ordinal);
    }
}

/// <summary>
/// One capture card or monitor, split into what it recorded and what it only previewed.
/// </summary>
public sealed class SourceStatistics
{
    /// <summary>
    /// Together with PreviewSec this makes CapValue. For example, 600 recorded and 120 previewed
    /// give 720.
    /// </summary>
    public long RecordedSec { get; set; }

    public long PreviewSec { get; set; }

    public string Manufacturer { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    /// <summary>The summed recording and preview seconds.</summary>
    [JsonIgnore]
    internal long CapValue => RecordedSec + PreviewSec;
}
