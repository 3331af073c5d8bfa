/*
 * Reports which video encoders are installed and whether a given encoding format can be encoded,
 * and holds fixed subtype lists used when choosing a preview format.
 */
using System.Collections.Immutable;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Services;

internal class MediaFoundationInfo : IMediaFoundationInfo
{
    /// <summary>
    /// The codec information is created on the first encoder query and reused after that, but
    /// InstalledEncoders calls GetVideoEncoders again on every read.
    /// </summary>
    private readonly Lazy<MediaFoundationCodecInfo> _codecInfo = new(() => new MediaFoundationCodecInfo());
    public IReadOnlyList<MediaFoundationVideoEncoderInfo> InstalledEncoders => _codecInfo.Value.GetVideoEncoders();
    public IReadOnlyList<VideoSubtype> SubtypePreference { get; } = [VideoSubtype.Preview, VideoSubtype.Prev, VideoSubtype.IYUV, VideoSubtype.I420, VideoSubtype.NV12];
    public IReadOnlyList<VideoSubtype> SpecialSubtypes { get; } = [VideoSubtype.Preview, VideoSubtype.Prev];

    public bool IsEncodingFormatSupported(EncodingFormat encodingFormat)
    {
        var mediaSubtype = encodingFormat.GetMFVideoFormat();
        return _codecInfo.Value.IsVideoEncodingSupported(mediaSubtype);
    }
}
