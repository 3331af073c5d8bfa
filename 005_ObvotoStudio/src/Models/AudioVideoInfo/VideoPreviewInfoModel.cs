using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.DataTypes;
using Windows.Media.MediaProperties;

namespace Obvoto.Studio.Models.AudioVideoInfo;

/// <summary>
/// One video format that the capture source offers, with the encoding properties it was read
/// from, so that it can be handed back to the source unchanged.
/// </summary>
internal sealed class VideoPreviewInfoModel
{
    public VideoPreviewInfoModel(IMediaEncodingProperties properties)
    {
        Properties = (VideoEncodingProperties)properties;
        Format = new VideoFormat(
            Properties.Width,
            Properties.Height,
            Properties.FrameRate.Denominator == 0
                ? new Fraction(0, 1)
                : new Fraction(Properties.FrameRate.Numerator, Properties.FrameRate.Denominator));
    }

    /// <summary>
    /// The source's encoding properties of this format.
    /// </summary>
    public VideoEncodingProperties Properties { get; }

    /// <summary>
    /// Size and frame rate of this format.
    /// </summary>
    public VideoFormat Format { get; }

    /// <summary>
    /// The media subtype, such as NV12 or P010.
    /// </summary>
    public string Subtype => Properties.Subtype;

    /// <summary>
    /// 10-bit subtypes carry HDR video.
    /// </summary>
    public bool IsHdr => Subtype is "P010" or "P210" or "Y010";

    public override string ToString() => $"{Format.ToFullText()} {Subtype}";
}
