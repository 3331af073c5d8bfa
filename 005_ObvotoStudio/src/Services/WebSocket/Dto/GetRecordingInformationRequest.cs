using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents a request about recording information.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class GetRecordingInformationRequest
{
    /// <summary>
    /// Native WebSocket method.
    /// </summary>
    internal const string Method = "getRecordingInformation";
}
