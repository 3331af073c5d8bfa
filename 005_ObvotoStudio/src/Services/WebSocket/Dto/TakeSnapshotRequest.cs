using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents a request to take a snapshot.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class TakeSnapshotRequest
{
    /// <summary>
    /// Native WebSocket method.
    /// </summary>
    internal const string Method = "takeSnapshot";
}
