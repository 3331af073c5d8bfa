using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents a request about signal information.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class GetSignalInformationRequest
{
    /// <summary>
    /// Native WebSocket method.
    /// </summary>
    internal const string Method = "getSignalInformation";
}
