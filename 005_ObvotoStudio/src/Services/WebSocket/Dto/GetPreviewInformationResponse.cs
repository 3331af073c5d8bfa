/*
 * Holds the optional preview state sent for GetPreviewInformation; when written through
 * DtoSerializerContext, null fields are left out, so a reply carries only values that were set.
 */
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

// --- GetPreviewInformation ---

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>Response from <c>GetPreviewInformation</c>. All fields optional.</summary>
public sealed class GetPreviewInformationResponse
{
    public int? VolumePercentage { get; set; }

    public bool? IsMuted { get; set; }

    public bool? IsFullscreen { get; set; }

    public AudioInformation? Audio { get; set; }
}

/// <summary>Audio information nested inside <c>GetPreviewInformationResponse</c>.</summary>
public sealed class AudioInformation
{
    /// <summary>
    /// These explicit names match the camelCase policy's output, so they also apply outside the
    /// context.
    /// </summary>
    [JsonPropertyName("volume")]
    public int Volume { get; set; }

    [JsonPropertyName("isMuted")]
    public bool IsMuted { get; set; }
}
