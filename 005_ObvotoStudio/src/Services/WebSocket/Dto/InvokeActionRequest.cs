using System.Text.Json.Nodes;
// --- invoke-action ---

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>Parameters for the <c>invoke-action</c> request.</summary>
public sealed class InvokeActionRequest
{
    /// <summary>
    /// Parameters defaults to null and is then omitted from the written JSON by the context's
    /// ignore-null rule.
    /// </summary>
    public InvokeActionRequest(string deviceId, string actionId, JsonNode? parameters = null)
    {
        DeviceId = deviceId;
        ActionId = actionId;
        Parameters = parameters;
    }

    public string DeviceId { get; set; }

    public string ActionId { get; set; }

    /// <summary>
    /// Optional action-specific parameters as a JSON object. Structure depends on <c>actionId</c>.
    /// </summary>
    public JsonNode? Parameters { get; set; }
}
