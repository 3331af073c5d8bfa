using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents the specification used to mute and/or adjust the volume of the video source.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class SetPreviewInformationRequest
{
    /// <summary>
    /// Native WebSocket method.
    /// </summary>
    internal const string Method = "setPreviewInformation";

    /// <summary>
    /// Gets or sets the volume percentage of the video source.
    /// </summary>
    public int? VolumePercentage { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the audio of the source is muted.
    /// </summary>
    public bool? IsMuted { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the source is displayed in fullscreen.
    /// </summary>
    public bool? IsFullscreen { get; set; }
}
