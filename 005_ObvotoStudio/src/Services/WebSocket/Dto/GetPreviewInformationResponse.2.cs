/*
 * Preview state, paired with a change notification name as well; every member is nullable, so only
 * the values that are set get written.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

using System.Text.Json.Serialization;

internal class GetPreviewInformationResponse
{
    public int? VolumePercentage { get; set; }

    public bool? IsMuted { get; set; }

    public bool? IsFullscreen { get; set; }

    public AudioInformation? Audio { get; set; }

    internal const string NotificationMethod = "previewInformationChanged";
}
