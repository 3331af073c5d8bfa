using System;
using System.Collections.Generic;
using Obvoto.Studio.DataTypes;
using Windows.Media.MediaProperties;

namespace Obvoto.Studio.Models.AudioVideoInfo;

/// <summary>
/// What a recording is made with: the output format, HDR, codec and quality, and the encoding
/// profile built from them.
/// </summary>
internal sealed record RecordingInfoModel(
    VideoFormat VideoFormat,
    bool IsHDR,
    EncodingFormat EncodingFormat,
    QualityPreset QualityPreset,
    RecordingQualityMode QualityMode)
{
    /// <summary>CODECAPI_AVEncCommonRateControlMode (codecapi.h).</summary>
    private static readonly Guid RateControlModeProperty = new("1c0608e9-370c-4710-8a58-cb6181c42423");

    /// <summary>CODECAPI_AVEncCommonQuality (codecapi.h).</summary>
    private static readonly Guid QualityProperty = new("fcbf57a3-7ea5-4b0c-9644-69b40c39c391");

    /// <summary>eAVEncCommonRateControlMode_Quality.</summary>
    private const uint RateControlModeQuality = 3;

    public uint QualityPercentage => QualityPreset.ToQualityPercentage();

    /// <summary>
    /// Target bitrate of the video stream in bits per second.
    /// </summary>
    public uint Bitrate => RecordingQualityBitrateLookup.GetBitsPerSecond(VideoFormat.Height, QualityPreset, EncodingFormat, VideoFormat.Framerate);

    /// <summary>
    /// Estimated size of a minute of recording in megabytes.
    /// </summary>
    public decimal EstimatedBitrateValue => RecordingQualityBitrateLookup.GetEstimatedMegabytesPerMinute(VideoFormat.Height, QualityPreset, EncodingFormat, VideoFormat.Framerate);

    public MediaEncodingProfile GetMediaEncodingProfile()
    {
        var profile = EncodingFormat switch
        {
            EncodingFormat.HEVC => MediaEncodingProfile.CreateHevc(VideoEncodingQuality.Auto),
            _ => MediaEncodingProfile.CreateMp4(VideoEncodingQuality.Auto)
        };

        // AV1 goes into the same MP4 container as H.264 with the AV1 subtype (its FourCC, as
        // MFVideoFormat_AV1), which this SDK has no named member for.
        if (EncodingFormat == EncodingFormat.AV1)
        {
            profile.Video.Subtype = "AV01";
        }

        profile.Video.Width = VideoFormat.Width;
        profile.Video.Height = VideoFormat.Height;
        profile.Video.FrameRate.Numerator = VideoFormat.Framerate.Numerator;
        profile.Video.FrameRate.Denominator = VideoFormat.Framerate.Denominator;
        profile.Video.PixelAspectRatio.Numerator = 1;
        profile.Video.PixelAspectRatio.Denominator = 1;
        profile.Video.Bitrate = Bitrate;
        return profile;
    }

    /// <summary>
    /// Snapshots are captured uncompressed, in the recording's size and the photo stream's pixel format.
    /// </summary>
    public ImageEncodingProperties GetImageEncodingProfile(MediaPixelFormat pixelFormat)
    {
        var properties = ImageEncodingProperties.CreateUncompressed(pixelFormat);
        properties.Width = VideoFormat.Width;
        properties.Height = VideoFormat.Height;
        return properties;
    }

    /// <summary>
    /// In quality mode the encoder is switched to constant quality at the preset's percentage;
    /// in bitrate mode the profile's bitrate is used and nothing is added.
    /// </summary>
    public IReadOnlyDictionary<Guid, object> GetAdditionalEncoderProperties() =>
        QualityMode == RecordingQualityMode.Quality
            ? new Dictionary<Guid, object>
            {
                [RateControlModeProperty] = RateControlModeQuality,
                [QualityProperty] = QualityPercentage,
            }
            : new Dictionary<Guid, object>();

    public static string ProfileToString(MediaEncodingProfile profile) =>
        $"{profile.Container?.Subtype} {profile.Video?.Subtype} {profile.Video?.Width}x{profile.Video?.Height}" +
        $"@{profile.Video?.FrameRate.Numerator}/{profile.Video?.FrameRate.Denominator} {profile.Video?.Bitrate} bit/s, " +
        $"audio {profile.Audio?.Subtype} {profile.Audio?.SampleRate} Hz";
}
