/*
 * Payload for the latest recording item, used both as a response and with a change notification;
 * every property is nullable, so unset ones are omitted.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

using System.Text.Json.Serialization;

internal class GetLastRecordingItemInformationResponse
{
    public RecordingItemType? RecordingItemType { get; set; }

    public RecordingItemThumbnail? RecordingItemThumbnail { get; set; }

    public string? RecordingItemName { get; set; }

    internal const string NotificationMethod = "lastRecordingItemInformationChanged";
}

/// <summary>
/// Width, Height and Data are required, so deserializing a thumbnail that lacks any of them fails.
/// </summary>
internal class RecordingItemThumbnail
{
    public required int Width { get; set; }

    public required int Height { get; set; }

    public required string Data { get; set; }
}
