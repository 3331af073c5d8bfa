/*
 * Request and response pairs for single device operations: read, write or reset a property, reset
 * a category, or invoke an action. Values travel as untyped JSON nodes. The set and reset
 * responses have no fields, so success carries no data.
 */
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class GetPropertyRequest
{
    internal const string Method = "getProperty";
    public required string DeviceId { get; set; }
    public required string PropertyId { get; set; }
}

internal class GetPropertyResponse
{
    public required string DeviceId { get; set; }
    public required string PropertyId { get; set; }
    /// <summary>
    /// A JsonNode lets one shape carry a value of any property data type.
    /// </summary>
    public required JsonNode Value { get; set; }
}

internal class SetPropertyRequest
{
    internal const string Method = "setProperty";
    public required string DeviceId { get; set; }
    public required string PropertyId { get; set; }
    public required JsonNode Value { get; set; }
}

internal class SetPropertyResponse
{
}

internal class ResetPropertyRequest
{
    internal const string Method = "resetProperty";
    public required string DeviceId { get; set; }
    public required string PropertyId { get; set; }
}

internal class ResetPropertyResponse
{
}

internal class ResetCategoryRequest
{
    internal const string Method = "resetCategory";
    public required string DeviceId { get; set; }
    public required string CategoryId { get; set; }
}

internal class ResetCategoryResponse
{
}

internal class InvokeActionRequest
{
    internal const string Method = "invokeAction";
    public required string DeviceId { get; set; }
    public required string ActionId { get; set; }
    /// <summary>
    /// Params and Parameters are both optional JSON objects, so a request may fill either, both or
    /// neither.
    /// </summary>
    public JsonObject? Params { get; set; }
    public JsonObject? Parameters { get; set; }
}

internal class InvokeActionResponse
{
    /// <summary>
    /// Optional, unlike the required Value in the property responses.
    /// </summary>
    public JsonNode? Value { get; set; }
}
