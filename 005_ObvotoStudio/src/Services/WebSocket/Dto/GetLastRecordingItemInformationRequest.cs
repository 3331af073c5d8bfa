/*
 * Carries only the protocol method name; the request has no parameters.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class GetLastRecordingItemInformationRequest
{
    internal const string Method = "getLastRecordingItemInformation";
}
