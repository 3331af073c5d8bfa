using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents audio information with separate levels for both audio channels.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class AudioInformation
{
    /// <summary>
    /// Gets or sets the level of the left audio channel in percent.
    /// </summary>
    public required int LevelLeftPercentage { get; set ; }

    /// <summary>
    /// Gets or sets the level of the right audio channel in percent.
    /// </summary>
    public required int LevelRightPercentage { get; set; }
}
