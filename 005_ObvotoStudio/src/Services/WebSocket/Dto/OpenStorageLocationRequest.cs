/*
 * Names the openStorageLocation call; the request has no parameters.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

using System.Text.Json.Serialization;

internal class OpenStorageLocationRequest
{
    internal const string Method = "openStorageLocation";
}
