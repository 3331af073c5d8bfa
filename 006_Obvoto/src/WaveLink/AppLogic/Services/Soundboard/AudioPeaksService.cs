using System.Collections.Concurrent;
using System.IO.Abstractions;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.Extensions.Logging;
using Windows.Media.MediaProperties;
using Windows.Media.Transcoding;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <inheritdoc />
internal sealed class AudioPeaksService : IAudioPeaksService
{
    // The rate the decoder produces. The peaks are purely visual, so there is
    // no point in the precision of CD audio; at this rate a ten minute sound
    // is only just over nine megabytes to decode.
    private const uint PeakSampleRate = 8000;
    private const uint PeakChannels = 1;
    private const uint PeakBitsPerSample = 16;

    // Files decoding past this size have no peak data. The duration gate is
    // the same size at the decode rate above (about 35 minutes), so it can be
    // checked from the container headers before decoding anything.
    private static readonly TimeSpan MaxSourceDuration = TimeSpan.FromSeconds(2097.152);
    private const ulong MaxDecodedBytes = 32UL * 1024 * 1024;

    private readonly IFileSystem _fileSystem;
    private readonly ILogger<AudioPeaksService> _logger;

    /// <summary>
    /// Peaks are keyed on the file's last-write time and length, so the cache
    /// can tell when a sound was replaced on disk.
    /// <para />
    /// A timestamp and a length is cheaper than hashing the file, and a
    /// same-size in-place rewrite inside the timestamp resolution is not a
    /// realistic scenario for a sound on local disk.
    /// </summary>
    private readonly ConcurrentDictionary<string, CacheEntry> _cache =
        new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Initializes a new instance of the <see cref="AudioPeaksService"/> class.
    /// </summary>
    /// <param name="fileSystem">The file system, used to stat a file without decoding it.</param>
    /// <param name="logger">The logger.</param>
    public AudioPeaksService(IFileSystem fileSystem, ILogger<AudioPeaksService> logger)
    {
        _fileSystem = fileSystem;
        _logger = logger;
    }

    public async Task<AudioPeaksResult> GetPeaksAsync(
        string? filePath,
        CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();

        if (string.IsNullOrEmpty(filePath))
        {
            return AudioPeaksResult.Unreadable;
        }

        // Stat the file first, before even dispatching to the decoder, so that
        // a cache hit never pays for decoding.
        IFileInfo info;
        try
        {
            info = _fileSystem.FileInfo.New(filePath);
            if (!info.Exists)
            {
                return AudioPeaksResult.Unreadable;
            }
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Soundboard: cannot stat '{Path}' for waveform peaks", filePath);
            return AudioPeaksResult.Unreadable;
        }

        // A hit needs both write time and length to match the stat just taken; any change to
        // either means a fresh decode.
        if (_cache.TryGetValue(filePath, out var entry) &&
            entry.WriteTimeUtc == info.LastWriteTimeUtc &&
            entry.Length == info.Length)
        {
            return AudioPeaksResult.Decoded(entry.Peaks);
        }

        // Concurrent calls for the same path can both miss and both decode; the later write to the
        // cache simply wins.
        var outcome = await DecodePeaksAsync(filePath, cancellationToken).ConfigureAwait(false);
        var peaks = outcome.Peaks;
        // Only successful decodes are cached, so TooLong and Unreadable files are retried on every
        // call.
        if (peaks is not null)
        {
            // The stat happened before the (potentially seconds-long) decode, so
            // this keys the *input* the peaks were derived from. If the sound was
            // rewritten while decoding, the next check misses and simply decodes
            // again.
            _cache[filePath] = new CacheEntry(info.LastWriteTimeUtc, info.Length, peaks);
        }

        return outcome;
    }

    private async Task<AudioPeaksResult> DecodePeaksAsync(
        string filePath,
        CancellationToken cancellationToken)
    {
        try
        {
            var source = await StorageFile.GetFileFromPathAsync(filePath).AsTask(cancellationToken).ConfigureAwait(false);

            // Length comes from the container headers, so there is nothing to
            // decode when it fails the gate below.
            var music = await source.Properties.GetMusicPropertiesAsync().AsTask(cancellationToken).ConfigureAwait(false);
            // 2097.152 s at 8000 samples/s mono 16-bit is 16000 bytes/s, exactly 33554432 bytes,
            // the same limit as MaxDecodedBytes.
            if (music.Duration > MaxSourceDuration)
            {
                _logger.LogDebug("Soundboard: '{Path}' is too long to draw a waveform for ({Duration})",
                    filePath, music.Duration);
                return AudioPeaksResult.TooLong(music.Duration);
            }

            var profile = MediaEncodingProfile.CreateWav(AudioEncodingQuality.Low);
            profile.Audio = AudioEncodingProperties.CreatePcm(PeakSampleRate, PeakChannels, PeakBitsPerSample);

            // Decode stream-to-stream, which avoids a temp file.
            using var destination = new InMemoryRandomAccessStream();

            // The file stream opened for input here is handed to the transcoder and disposed
            // when this method returns.
            using var input = await source.OpenReadAsync().AsTask(cancellationToken).ConfigureAwait(false);
            var transcoder = new MediaTranscoder();
            var prepareResult = await transcoder.PrepareStreamTranscodeAsync(
                input,
                destination,
                profile).AsTask(cancellationToken).ConfigureAwait(false);

            if (!prepareResult.CanTranscode)
            {
                // Log the reason, so that undecodable files can be told apart.
                _logger.LogDebug("Soundboard: cannot decode '{Path}' for waveform peaks ({Reason})",
                    filePath, prepareResult.FailureReason);
                return AudioPeaksResult.Unreadable;
            }

            await prepareResult.TranscodeAsync().AsTask(cancellationToken).ConfigureAwait(false);

            // Second gate for files whose header duration was missing or understated; the overrun
            // is still decoded before this check.
            if (destination.Size > MaxDecodedBytes)
            {
                _logger.LogDebug("Soundboard: '{Path}' is too long to draw a waveform for ({Bytes} bytes)",
                    filePath, destination.Size);
                // 8000 × 1 × 2 = 16000 bytes per second, so 40000000 bytes reports as 2500
                // seconds. The size includes the WAV header, so this is approximate.
                const uint bytesPerSecond = PeakSampleRate * PeakChannels * (PeakBitsPerSample / 8);
                return AudioPeaksResult.TooLong(TimeSpan.FromSeconds((double)destination.Size / bytesPerSecond));
            }

            var encoded = await ReadAllBytesAsync(destination, cancellationToken).ConfigureAwait(false);

            if (!WaveformPeaks.TryFindDataChunk(encoded, out var start, out var length))
            {
                _logger.LogDebug("Soundboard: decoded '{Path}' has no RIFF data chunk", filePath);
                return AudioPeaksResult.Unreadable;
            }

            // The data chunk is located rather than skipping a fixed 44-byte header, since the
            // decoder's WAV header size is not assumed.
            var samples = WaveformPeaks.ToPcm16(encoded.AsSpan(start, length));
            // Always 320 peaks, independent of duration.
            var peaks = WaveformPeaks.FromPcm16(samples, 320);

            // Measured against what was actually decoded, rather than trusting
            // the container header that told us it was short enough to bother.
            var duration = TimeSpan.FromSeconds(samples.Length / (double)PeakSampleRate);

            return AudioPeaksResult.Decoded(new AudioPeaks(peaks, duration));
        }
        catch (OperationCanceledException)
        {
            // Cancellation propagates to the caller rather than being reported as Unreadable like
            // other failures.
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Soundboard: failed to decode '{Path}' for waveform peaks", filePath);
            return AudioPeaksResult.Unreadable;
        }
    }

    /// <summary>
    /// Reads a stream that may no longer have its read position at the start.
    /// </summary>
    private static async Task<byte[]> ReadAllBytesAsync(
        IRandomAccessStream stream,
        CancellationToken cancellationToken)
    {
        stream.Seek(0);

        // The size fits in uint because MaxDecodedBytes is 32 MiB, checked before this is called.
        var size = (uint)stream.Size;
        using var reader = new DataReader(stream)
        {
            InputStreamOptions = InputStreamOptions.None,
        };

        // With InputStreamOptions.None, LoadAsync waits for the full requested size before
        // ReadBytes fills the buffer.
        await reader.LoadAsync(size).AsTask(cancellationToken).ConfigureAwait(false);

        var buffer = new byte[(int)size];
        reader.ReadBytes(buffer);

        // The destination stream is owned by the caller; detach so disposing
        // this reader does not dispose it out from under them.
        reader.DetachStream();
        return buffer;
    }

    private sealed record CacheEntry(DateTime WriteTimeUtc, long Length, AudioPeaks Peaks);
}
