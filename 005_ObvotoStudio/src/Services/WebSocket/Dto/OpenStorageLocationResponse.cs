/*
 * Empty response body; having no properties, it serializes as an empty JSON object.
 */
namespace Obvoto.Studio.Services.WebSocket.Dto;

using System.Text.Json.Serialization;

internal class OpenStorageLocationResponse;
