using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents video information.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class VideoInformation
{
    /// <summary>
    /// Gets or sets the width of the video.
    /// </summary>
    public required int Width { get; set; }

    /// <summary>
    /// Gets or sets the height of the video.
    /// </summary>
    public required int Height { get; set; }

    /// <summary>
    /// Gets or sets the frame rate of the video.
    /// </summary>
    public required double Framerate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the video is HDR.
    /// </summary>
    public required bool IsHdr { get; set; }
}
