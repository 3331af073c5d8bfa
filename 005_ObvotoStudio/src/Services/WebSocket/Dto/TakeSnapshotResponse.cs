using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents a response about a taken snapshot of the current stream or screenshot.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class TakeSnapshotResponse
{
    /// <summary>
    /// Gets or sets the name of the taken snapshot.
    /// </summary>
    public required string SnapshotName { get; set; }
}
