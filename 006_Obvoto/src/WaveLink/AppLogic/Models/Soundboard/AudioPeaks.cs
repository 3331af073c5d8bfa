using System;
using System.Collections.Immutable;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>Normalized waveform peaks for one sound clip.</summary>
/// <param name="Buckets">Per-bucket peak magnitudes normalized to <c>[0, 1]</c>.</param>
/// <param name="Duration">Playable duration of the clip.</param>
public sealed record AudioPeaks(float[] Buckets, TimeSpan Duration);

/// <summary>Result of decoding one clip into waveform peaks.</summary>
/// <param name="Outcome">Why decoding stopped (or did not stop).</param>
/// <param name="Peaks">Decoded peaks when <paramref name="Outcome"/> is <see cref="AudioPeaksOutcome.Decoded"/>.</param>
/// <param name="Duration">Playable duration, available even when decoding is skipped for length.</param>
public sealed record AudioPeaksResult(AudioPeaksOutcome Outcome, AudioPeaks? Peaks = null, TimeSpan? Duration = null)
{
    /// <summary>Shared result for clips that could not be decoded.</summary>
    public static readonly AudioPeaksResult Unreadable = new(AudioPeaksOutcome.Unreadable);

    /// <summary>Creates a decoded result from computed peaks.</summary>
    /// <param name="peaks">Decoded bucket magnitudes and duration.</param>
    public static AudioPeaksResult Decoded(AudioPeaks peaks) =>
        new(AudioPeaksOutcome.Decoded, peaks, peaks.Duration);

    /// <summary>Creates a too-long result carrying the duration without peaks.</summary>
    public static AudioPeaksResult TooLong(TimeSpan? duration) =>
        new(AudioPeaksOutcome.TooLong, Duration: duration);
}

/// <summary>Pure arithmetic for waveform peak computation — no audio engine or file I/O.</summary>
public static class WaveformPeaks
{
    /// <summary>Number of peak buckets produced per clip.</summary>
    public const int DefaultBucketCount = 320;

    /// <summary>Computes per-bucket peak magnitudes from PCM16 samples.</summary>
    /// <remarks>
    /// Bucket magnitude is <c>abs(sample) / 32768</c>, max-reduced per bucket, then globally
    /// max-normalized. Empty input returns all-zero buckets; a zero peak skips the divide.
    /// </remarks>
    /// <param name="samples">Interleaved PCM16 samples.</param>
    public static float[] FromPcm16(ReadOnlySpan<short> samples, int bucketCount = DefaultBucketCount)
    {
        if (bucketCount <= 0)
        {
            return Array.Empty<float>();
        }

        var buckets = new float[bucketCount];
        if (samples.Length == 0)
        {
            return buckets;
        }

        // peak must be max over *normalized* buckets, so the global
        // normalize step is applied after the per-bucket max-reduce.
        var maxPeak = 0f;
        for (var bucket = 0; bucket < bucketCount; bucket++)
        {
            // The long cast keeps Length * bucket from overflowing int for long clips. With 1000
            // samples and 320 buckets, bucket 1 spans 3..6, so spans differ by at most one sample.
            var start = (int)((long)samples.Length * bucket / bucketCount);
            var end = (int)((long)samples.Length * (bucket + 1) / bucketCount);
            // With fewer samples than buckets a span can be empty; it is widened to one sample so
            // each bucket still reads a value. With 100 samples, buckets 0 to 3 all take sample 0.
            if (end <= start)
            {
                end = Math.Min(start + 1, samples.Length);
            }

            var maxMagnitude = 0;
            for (var i = start; i < end; i++)
            {
                // Widening to int before Abs matters because Math.Abs(short.MinValue) throws; as
                // int, -32768 gives 32768, which normalizes to exactly 1.0.
                var magnitude = Math.Abs((int)samples[i]);
                if (magnitude > maxMagnitude)
                {
                    maxMagnitude = magnitude;
                }
            }

            var normalized = maxMagnitude / 32768f;
            buckets[bucket] = normalized;
            if (normalized > maxPeak)
            {
                maxPeak = normalized;
            }
        }

        // All-silent input keeps every bucket at zero instead of dividing by zero into NaN.
        if (maxPeak > 0f)
        {
            // After this pass the loudest bucket is exactly 1.0, so the display scale depends on
            // the clip's relative loudness, not its absolute level.
            for (var i = 0; i < buckets.Length; i++)
            {
                buckets[i] /= maxPeak;
            }
        }

        return buckets;
    }

    /// <summary>Finds the <c>data</c> sub-chunk of a RIFF/WAVE buffer by walking the chunk table.</summary>
    /// <remarks>
    /// Never trusts a fixed <c>44</c>-byte header: real-world WAVs routinely have <c>LIST</c>,
    /// <c>fact</c>, or <c>PEAK</c> chunks before <c>data</c>, and a 44-byte offset would silently
    /// feed those bytes into peak analysis.
    /// <para>
    /// The declared <c>data</c> size is clamped to the bytes actually present; a negative
    /// declared chunk size stops the walk.
    /// </para>
    /// </remarks>
    /// <param name="wav">Complete WAV file contents.</param>
    /// <param name="offset">Byte offset of the <c>data</c> payload when found; clipped to <paramref name="wav"/> length.</param>
    /// <param name="length">Payload length when found; clipped to the bytes remaining after <paramref name="offset"/>.</param>
    /// <returns><c>true</c> when a non-empty <c>data</c> chunk was found; <c>false</c> otherwise.</returns>
    public static bool TryFindDataChunk(ReadOnlySpan<byte> wav, out int offset, out int length)
    {
        offset = 0;
        length = 0;
        // Twelve bytes covers the RIFF tag, the overall size and the WAVE tag; the overall size
        // field is never read.
        if (wav.Length < 12 || !Matches(wav, 0, "RIFF") || !Matches(wav, 8, "WAVE"))
        {
            return false;
        }

        var cursor = 12;
        // The loop needs a full 8-byte chunk header; a trailing partial header ends the walk
        // without a match.
        while (cursor + 8 <= wav.Length)
        {
            // The size is read as a signed int, so a declared size of 2^31 or more comes back
            // negative.
            var chunkSize = ReadInt32(wav, cursor + 4);
            if (chunkSize < 0)
            {
                return false;
            }

            var payload = cursor + 8;
            if (Matches(wav, cursor, "data"))
            {
                offset = payload;
                // A truncated file still yields the bytes it has. A declared size of 1000 with
                // only 600 bytes after the header gives length 600.
                length = Math.Min(chunkSize, wav.Length - payload);
                return length > 0;
            }

            // RIFF chunks are word-aligned: odd-sized payloads carry a pad byte the next header must skip.
            var next = (long)payload + chunkSize + (chunkSize & 1);
            if (next > wav.Length)
            {
                return false;
            }

            cursor = (int)next;
        }

        return false;
    }

    /// <summary>Builds a symmetric gap-free outline (negative then positive) for waveform rendering.</summary>
    /// <param name="buckets">Normalized peak magnitudes in <c>[0, 1]</c>.</param>
    /// <param name="minimumAmplitude">Floor so flat input still contributes a visible shape.</param>
    public static (double X, double Y)[] BuildOutline(System.Collections.Generic.IReadOnlyList<float> buckets, double minimumAmplitude)
    {
        if (buckets is null || buckets.Count == 0)
        {
            return Array.Empty<(double, double)>();
        }

        // Negative inputs clamp to 0 and values above 1 clamp to 1 before the floor is applied, so
        // the floor wins for quiet buckets.
        var illustrativeAmplitudes = new double[buckets.Count];
        for (var i = 0; i < buckets.Count; i++)
        {
            illustrativeAmplitudes[i] = Math.Max(minimumAmplitude, Math.Clamp(buckets[i], 0f, 1f));
        }

        // The second half walks buckets in reverse, so the points trace one closed loop: left to
        // right along the bottom, then right to left along the top. Two buckets give
        // (0,-a0),(1,-a1),(1,a1),(0,a0).
        var points = new (double X, double Y)[illustrativeAmplitudes.Length * 2];
        for (var i = 0; i < illustrativeAmplitudes.Length; i++)
        {
            points[i] = (i, -illustrativeAmplitudes[i]);
        }

        for (var i = 0; i < illustrativeAmplitudes.Length; i++)
        {
            var bucket = illustrativeAmplitudes.Length - 1 - i;
            points[illustrativeAmplitudes.Length + i] = (bucket, illustrativeAmplitudes[bucket]);
        }

        return points;
    }

    /// <summary>Converts little-endian PCM16 bytes to shorts; a trailing odd byte is ignored.</summary>
    public static short[] ToPcm16(ReadOnlySpan<byte> data)
    {
        // Integer division drops a trailing odd byte.
        var samples = new short[data.Length / 2];
        for (var i = 0; i < samples.Length; i++)
        {
            // The low byte comes first. Casting to short reinterprets the top bit as the sign, so
            // bytes 0x00,0x80 give -32768.
            samples[i] = (short)(data[i * 2] | (data[i * 2 + 1] << 8));
        }

        return samples;
    }

    private static bool Matches(ReadOnlySpan<byte> buffer, int offset, string fourCc) =>
        offset + 4 <= buffer.Length
        && buffer[offset] == fourCc[0]
        && buffer[offset + 1] == fourCc[1]
        && buffer[offset + 2] == fourCc[2]
        && buffer[offset + 3] == fourCc[3];

    /// <summary>
    /// The fourth byte is shifted into the sign bit, so sizes of 2^31 or more come out negative,
    /// which the chunk walk treats as a stop.
    /// </summary>
    private static int ReadInt32(ReadOnlySpan<byte> buffer, int offset) =>
        buffer[offset] | (buffer[offset + 1] << 8) | (buffer[offset + 2] << 16) | (buffer[offset + 3] << 24);
}
