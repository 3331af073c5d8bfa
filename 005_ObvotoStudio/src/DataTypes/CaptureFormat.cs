using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Helper;

namespace Obvoto.Studio.DataTypes;

/// <summary>
///     Represents a capture format for a camera.
/// </summary>
internal readonly record struct CaptureFormat(uint Width, uint Height, Fraction Framerate, VideoSubtype Subtype)
{
    /// <summary>
    ///     Creates a new capture format with the given width, height, framerate and subtype.
    /// </summary>
    /// <param name="width">The width of the capture format.</param>
    /// <param name="height">The height of the capture format.</param>
    /// <param name="framerate">The framerate of the capture format.</param>
    /// <param name="subtype">The subtype of the capture format.</param>
    public CaptureFormat(uint width, uint height, uint framerate, VideoSubtype subtype)
        : this(width, height, new Fraction(framerate, 1u), subtype)
    {
    }

    /// <summary>
    ///     Gets the resolution of the capture format.
    /// </summary>
    [JsonIgnore]
    public Resolution Resolution => Height.ToResolution();

    /// <summary>
    ///     Gets the aspect ratio of the capture format.
    /// </summary>
    [JsonIgnore]
    public Fraction AspectRatio => new(Width, Height);

    /// <summary>
    /// Gets whether the capture format is HDR. Only the Y416 subtype counts as HDR; every other
    /// subtype reports false. Like the other derived properties, it is left out of JSON and is
    /// computed from Subtype on each read, so it always matches the deserialized subtype.
    /// </summary>
    [JsonIgnore]
    public bool IsHdr => Subtype == VideoSubtype.Y416;

    /// <summary>
    ///     Converts the capture format to a video format.
    /// </summary>
    /// <returns>The video format of the capture format.</returns>
    public VideoFormat ToVideoFormat() => new(Width, Height, Framerate);

    /// <inheritdoc />
    public override string ToString() => $"{Width}x{Height}@{Framerate}fps ({Subtype})";
}
