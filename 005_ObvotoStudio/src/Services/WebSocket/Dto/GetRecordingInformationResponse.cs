/*
 * Carries the recording state returned for GetRecordingInformation and
 * GetLastRecordingItemInformation; each field is a non-nullable value, so all five are always
 * written, even when false or zero.
 */
using System.Text.Json.Serialization;
// --- GetRecordingInformation / SetRecordingInformation ---

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>Response from <c>GetRecordingInformation</c> and <c>GetLastRecordingItemInformation</c>.</summary>
public sealed class GetRecordingInformationResponse
{
    /// <summary>
    /// This is the only public constructor, so System.Text.Json uses it when reading and matches
    /// parameters to properties by name; renaming a parameter breaks deserialization.
    /// </summary>
    public GetRecordingInformationResponse(
        int volumePercentage,
        bool isMuted,
        bool isFullscreen,
        bool isCollaborationMode,
        bool isOutputMuted)
    {
        VolumePercentage = volumePercentage;
        IsMuted = isMuted;
        IsFullscreen = isFullscreen;
        IsCollaborationMode = isCollaborationMode;
        IsOutputMuted = isOutputMuted;
    }

    [JsonPropertyName("volumePercentage")]
    public int VolumePercentage { get; set; }

    [JsonPropertyName("isMuted")]
    public bool IsMuted { get; set; }

    [JsonPropertyName("isFullscreen")]
    public bool IsFullscreen { get; set; }

    [JsonPropertyName("isCollaborationMode")]
    public bool IsCollaborationMode { get; set; }

    [JsonPropertyName("isOutputMuted")]
    public bool IsOutputMuted { get; set; }
}
