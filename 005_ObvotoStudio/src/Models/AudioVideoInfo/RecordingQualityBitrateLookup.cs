using System;
using System.Collections.Generic;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models.AudioVideoInfo;

/// <summary>
/// Target recording bitrates: H.264 at 30 fps per output height and quality preset, scaled by
/// frame rate and by how much less the other codecs need for the same quality. The recording
/// profile uses these in bitrate mode, and the settings show them as megabytes per minute.
/// </summary>
internal static class RecordingQualityBitrateLookup
{
    /// <summary>
    /// Megabits per second for H.264 at 30 fps, by height (ascending) and preset (Low, Standard,
    /// High, Maximum).
    /// </summary>
    private static readonly (uint Height, decimal[] Mbps)[] H264Table =
    [
        (480, [2.5m, 4m, 6m, 8m]),
        (720, [5m, 7.5m, 10m, 14m]),
        (1080, [8m, 12m, 18m, 25m]),
        (1440, [16m, 24m, 32m, 45m]),
        (2160, [35m, 50m, 70m, 100m]),
    ];

    private const decimal ReferenceFramerate = 30m;

    /// <summary>
    /// Bits per second for the given output height, preset, codec and frame rate. A height
    /// between two rows takes the next taller row; taller than the table takes the last row.
    /// </summary>
    public static uint GetBitsPerSecond(uint height, QualityPreset preset, EncodingFormat format, Fraction framerate)
    {
        decimal mbps = H264Table[^1].Mbps[PresetIndex(preset)];
        foreach (var row in H264Table)
        {
            if (height <= row.Height)
            {
                mbps = row.Mbps[PresetIndex(preset)];
                break;
            }
        }

        // Frame rates below the reference keep the reference bitrate; above it the bitrate grows
        // with the square root of the ratio, as motion between frames shrinks with more frames.
        decimal fps = framerate.ToDecimal();
        if (fps > ReferenceFramerate)
        {
            mbps *= (decimal)Math.Sqrt((double)(fps / ReferenceFramerate));
        }

        mbps *= format switch
        {
            EncodingFormat.HEVC => 0.65m,
            EncodingFormat.AV1 => 0.55m,
            _ => 1m
        };

        return (uint)Math.Round(mbps * 1_000_000m);
    }

    public static decimal GetEstimatedMegabytesPerMinute(uint height, QualityPreset preset, EncodingFormat format, Fraction framerate)
    {
        if (height == 0)
        {
            return 0;
        }

        // Bits per second times 60 seconds, divided by 8 bits and 10^6 bytes.
        return GetBitsPerSecond(height, preset, format, framerate) * 60m / 8m / 1_000_000m;
    }

    /// <summary>
    /// Rounds an estimate for display: to whole megabytes below 100, to tens above.
    /// </summary>
    public static decimal RoundEstimatedMegabytesPerMinute(decimal megabytesPerMinute) =>
        megabytesPerMinute < 100m
            ? Math.Round(megabytesPerMinute, MidpointRounding.AwayFromZero)
            : Math.Round(megabytesPerMinute / 10m, MidpointRounding.AwayFromZero) * 10m;

    private static int PresetIndex(QualityPreset preset) => Math.Clamp((int)preset, 0, 3);
}
