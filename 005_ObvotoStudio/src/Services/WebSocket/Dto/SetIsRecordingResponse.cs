/*
 * Reports the recording state back as a required isRecording flag.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class SetIsRecordingResponse
{
    public required bool IsRecording { get; set; }
}
