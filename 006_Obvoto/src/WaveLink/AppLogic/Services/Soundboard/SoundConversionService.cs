namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

using System.IO.Abstractions;
using Microsoft.Extensions.Logging;
using NVorbis;
using Windows.Media;
using Windows.Media.MediaProperties;
using Windows.Media.Transcoding;
using Windows.Storage;

/// <summary>
///     Decodes compressed audio to plain WAV for use where WAV is required.
/// </summary>
/// <remarks>
///     Trimming only works on WAV sources, and compressed audio cannot be re-encoded or sliced
///     without a native codec anyway. Decoded WAVs go to the output folder given at construction,
///     created lazily on the first conversion; each file is named after its source, with a
///     <c>(2)</c>, <c>(3)</c>... suffix when the name is already taken.
///     OGG Vorbis is decoded by NVorbis; anything else goes through Windows media transcoding, which
///     covers what the OS has codecs for — MP3, AAC/M4A, FLAC and WMA.
/// </remarks>
internal sealed class SoundConversionService : ISoundConversionService
{
    private readonly IFileSystem _fileSystem;
    private readonly string _outputFolder;
    private readonly ILogger<SoundConversionService> _logger;

    /// <summary>Largest WAV this service will write.</summary>
    internal const long MaxWavBytes = 256L * 1024 * 1024;

    /// <summary>Size of the canonical PCM WAV header written ahead of the data chunk.</summary>
    private const int WavHeaderBytes = 44;

    /// <summary>Transcodes at most this many frames per read; bounds the per-read buffers.</summary>
    private const int FramesPerRead = 4096;

    public SoundConversionService(IFileSystem fileSystem, string outputFolder,
        ILogger<SoundConversionService> logger)
    {
        this._fileSystem = fileSystem;
        this._outputFolder = outputFolder;
        this._logger = logger;
    }

    /// <summary>
    /// True only for .ogg, which decides the NVorbis path; a false result still sends the file to
    /// the Windows transcoder.
    /// </summary>
    public bool CanConvert(string filePath)
    {
        // OGG Vorbis is the one format that needs no OS codec; everything else goes through the
        // Windows media transcoder and is accepted if the local codecs can decode it at all.
        return string.Equals(Path.GetExtension(filePath), ".ogg", StringComparison.OrdinalIgnoreCase);
    }

    public bool RequiresWavForTrim(string filePath)
    {
        return !string.Equals(Path.GetExtension(filePath), ".wav", StringComparison.OrdinalIgnoreCase);
    }

    public Task<string?> ConvertToWavAsync(string sourcePath, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        // NVorbis decoding is synchronous, so it runs on the thread pool; the transcoder path is
        // already asynchronous.
        return this.CanConvert(sourcePath)
            ? Task.Run(() => this.Convert(sourcePath, cancellationToken), cancellationToken)
            : this.TranscodeAsync(sourcePath, cancellationToken);
    }

    private async Task<string?> TranscodeAsync(string sourcePath, CancellationToken cancellationToken)
    {
        // Kept outside the try so every failure branch can delete a file that was already created.
        string? target = null;
        try
        {
            StorageFile source = await StorageFile.GetFileFromPathAsync(sourcePath).AsTask(cancellationToken);
            MediaEncodingProfile? source_profile = await MediaEncodingProfile.CreateFromFileAsync(source).AsTask(cancellationToken);
            AudioEncodingProperties? audio = source_profile?.Audio;
            // A zero sample rate would make the size estimate and the PCM profile meaningless.
            if (audio == null || audio.SampleRate == 0)
            {
                return null;
            }

            // Output is mono or stereo.
            uint channels = Math.Min(audio.ChannelCount, 2);
            TimeSpan duration = (await source.Properties.GetMusicPropertiesAsync().AsTask(cancellationToken)).Duration;
            // Estimate from the reported duration at 2 bytes a sample; 60 s at 48 kHz stereo is
            // 11,520,000 bytes. The written size is checked again after transcoding because the
            // estimate may be off.
            double wavBytes = duration.TotalSeconds * audio.SampleRate * channels * 2;
            if (wavBytes > MaxWavBytes)
            {
                this._logger.LogDebug("Soundboard: '{Path}' is too long to convert to WAV ({Duration})", sourcePath, duration);

                return null;
            }

            this._fileSystem.Directory.CreateDirectory(this._outputFolder);
            StorageFile destination;
            // Creating the file claims the unique name before the transcoder opens it.
            using (this.CreateUniqueFile(sourcePath, out target))
            {
                // The transcoder needs a WinRT handle on an existing empty target; the stream
                // closes again so the write is not blocked by a lock.
            }

            MediaEncodingProfile profile = MediaEncodingProfile.CreateWav(AudioEncodingQuality.High);
            // Keeps the source sample rate, so the output differs from the source only in channel
            // count and sample format.
            profile.Audio = AudioEncodingProperties.CreatePcm(audio.SampleRate, channels, 16);
            destination = await StorageFile.GetFileFromPathAsync(target).AsTask(cancellationToken);

            PrepareTranscodeResult prepared = await new MediaTranscoder()
                .PrepareFileTranscodeAsync(source, destination, profile).AsTask(cancellationToken);
            if (!prepared.CanTranscode)
            {
                this._logger.LogDebug("Soundboard: cannot convert '{Path}' to WAV ({Reason})", sourcePath, prepared.FailureReason);
                this.DeleteQuietly(target);

                return null;
            }

            await prepared.TranscodeAsync().AsTask(cancellationToken);
            // Second size check against the real output, in case the duration under-reported.
            if (this._fileSystem.FileInfo.New(target).Length > MaxWavBytes)
            {
                this._logger.LogDebug("Soundboard: '{Path}' is too long to convert to WAV", sourcePath);
                this.DeleteQuietly(target);

                return null;
            }

            return target;
        }
        catch (OperationCanceledException)
        {
            this.DeleteQuietly(target);
            throw;
        }
        catch (Exception ex)
        {
            this._logger.LogDebug(ex, "Soundboard: cannot convert '{Path}' to WAV", sourcePath);
            this.DeleteQuietly(target);

            return null;
        }
    }

    private string? Convert(string sourcePath, CancellationToken cancellationToken)
    {
        string? target = null;
        try
        {
            using Stream source = this._fileSystem.File.OpenRead(sourcePath);
            using VorbisReader reader = new(source, false);
            int channels = reader.Channels;
            int sampleRate = reader.SampleRate;
            // The header and the PCM interleaving here only handle mono or stereo; other layouts
            // yield null.
            if (channels is < 1 or > 2 || sampleRate <= 0)
            {
                return null;
            }

            this._fileSystem.Directory.CreateDirectory(this._outputFolder);
            bool written;
            // The destination must be closed before DeleteQuietly runs, which is why the result is
            // carried out of the using block.
            using (Stream destination = this.CreateUniqueFile(sourcePath, out target))
            {
                written = WriteWav(reader, destination, channels, sampleRate, cancellationToken);
            }

            if (!written)
            {
                this._logger.LogDebug("Soundboard: '{Path}' is too long to convert to WAV", sourcePath);
                this.DeleteQuietly(target);

                return null;
            }

            return target;
        }
        catch (OperationCanceledException)
        {
            this.DeleteQuietly(target);
            throw;
        }
        catch (Exception ex)
        {
            this._logger.LogDebug(ex, "Soundboard: cannot convert '{Path}' to WAV", sourcePath);
            this.DeleteQuietly(target);

            return null;
        }
    }

    /// <summary>
    ///     Writes the decoded samples as 16-bit PCM WAV.
    /// </summary>
    /// <returns><see langword="false" /> when the audio decodes to more than <see cref="MaxWavBytes" />.</returns>
    private static bool WriteWav(VorbisReader reader, Stream destination, int channels, int sampleRate,
        CancellationToken cancellationToken)
    {
        using BinaryWriter writer = new(destination, System.Text.Encoding.ASCII, leaveOpen: true);
        // The real header needs the data length, so 44 zero bytes reserve its place until the end.
        writer.Write(new byte[WavHeaderBytes]); // placeholder, written once the final length is known

        // ReadSamples counts interleaved samples, so the buffer holds FramesPerRead frames of
        // every channel.
        float[] samples = new float[FramesPerRead * channels];
        byte[] pcm = new byte[samples.Length * 2];
        long dataBytes = 0;

        int read;
        while ((read = reader.ReadSamples(samples, 0, samples.Length)) > 0)
        {
            cancellationToken.ThrowIfCancellationRequested();
            for (int i = 0; i < read; i++)
            {
                // NVorbis decodes into -1..1 floats; PCM16 takes that across its full range.
                short value = (short)Math.Clamp((int)MathF.Round(samples[i] * short.MaxValue), short.MinValue, short.MaxValue);
                // Low byte first: WAV samples are little-endian.
                pcm[i * 2] = (byte)value;
                pcm[(i * 2) + 1] = (byte)(value >> 8);
            }

            dataBytes += read * 2L;
            // Checked before writing the block, so the file never grows past MaxWavBytes plus the
            // header.
            if (dataBytes > MaxWavBytes)
            {
                return false;
            }

            writer.Write(pcm, 0, read * 2);
        }

        writer.Flush();
        // Only valid because the destination stream is seekable; the header overwrites the
        // placeholder in place.
        destination.Seek(0, SeekOrigin.Begin);
        WriteHeader(writer, dataBytes, channels, sampleRate);

        return true;
    }

    private static void WriteHeader(BinaryWriter writer, long dataBytes, int channels, int sampleRate)
    {
        int blockAlign = channels * 2;
        writer.Write("RIFF"u8);
        // RIFF size excludes the 8-byte "RIFF"+size prefix; MaxWavBytes keeps both casts inside
        // int range.
        writer.Write((int)((dataBytes + WavHeaderBytes) - 8));
        writer.Write("WAVE"u8);
        writer.Write("fmt "u8);
        writer.Write(16); // PCM subchunk size
        writer.Write((short)1); // PCM
        writer.Write((short)channels);
        writer.Write(sampleRate);
        writer.Write(sampleRate * blockAlign);
        writer.Write((short)blockAlign);
        writer.Write((short)16); // bits per sample
        writer.Write("data"u8);
        writer.Write((int)dataBytes);
        writer.Flush();
    }

    /// <summary>
    ///     Creates the exclusive WAV file for <paramref name="sourcePath" />, trying successive
    ///     numbered names until one is free.
    /// </summary>
    /// <remarks>
    ///     Exclusive creation is the test-and-set: a name another conversion has just taken throws
    ///     <see cref="IOException" />, so two concurrent conversions of same-named sources cannot
    ///     settle on the same file.
    /// </remarks>
    private Stream CreateUniqueFile(string sourcePath, out string path)
    {
        string baseName = Path.GetFileNameWithoutExtension(sourcePath);
        // No upper bound: it loops until a free name is found or a different IOException escapes.
        for (int attempt = 1;; attempt++)
        {
            string fileName = attempt == 1 ? baseName + ".wav" : $"{baseName} ({attempt}).wav";
            string candidate = this._fileSystem.Path.Combine(this._outputFolder, fileName);
            try
            {
                Stream stream = this._fileSystem.File.Open(candidate, FileMode.CreateNew, FileAccess.ReadWrite);
                path = candidate;

                return stream;
            }
            catch (IOException) when (this._fileSystem.File.Exists(candidate))
            {
                // Taken either by an existing file or by a concurrent conversion — try the next name.
            }
        }
    }

    private void DeleteQuietly(string? path)
    {
        // Null means no file was created yet, so nothing to remove.
        if (path == null)
        {
            return;
        }

        try
        {
            this._fileSystem.File.Delete(path);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            this._logger.LogDebug(ex, "Soundboard: could not remove partial conversion '{Path}'", path);
        }
    }
}
