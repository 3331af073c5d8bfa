using System.Text.Json.Nodes;
// --- invoke-action ---

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>Response from <c>invoke-action</c>. Result is a JSON node whose structure depends on the action.</summary>
public sealed class InvokeActionResponse
{
    /// <summary>
    /// Only constructor; deserialization binds by parameter name, and a missing result arrives as
    /// null.
    /// </summary>
    public InvokeActionResponse(string deviceId, string actionId, JsonNode? result)
    {
        DeviceId = deviceId;
        ActionId = actionId;
        Result = result;
    }

    /// <summary>
    /// Not required, so a response lacking deviceId or actionId still deserializes.
    /// </summary>
    public string DeviceId { get; set; }

    public string ActionId { get; set; }

    /// <summary>Action result as a JSON node. Structure depends on <c>actionId</c>.</summary>
    public JsonNode? Result { get; set; }
}
