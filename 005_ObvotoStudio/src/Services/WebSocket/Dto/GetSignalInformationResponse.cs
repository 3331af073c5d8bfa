using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents a response about signal information.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class GetSignalInformationResponse
{
    /// <summary>
    /// Native WebSocket notification method.
    /// </summary>
    internal const string NotificationMethod = "signalInformationChanged";

    /// <summary>
    /// Gets or sets a value indicating whether there is a video source present.
    /// </summary>
    public bool? HasSignal { get; set; }

    /// <summary>
    /// Gets or sets the details of the current video source.
    /// </summary>
    public VideoInformation? Video { get; set; }
}
