/*
 * Sets recording on or off; a body without isRecording fails to deserialize.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

using System.Text.Json.Serialization;

internal class SetIsRecordingRequest
{
    public required bool IsRecording { get; set; }

    internal const string Method = "setIsRecording";
}
