/*
 * Shapes for turning property-change subscriptions on or off through setSubscription, and for the
 * propertyChanged notification. The notification carries a device id, a property id and the new
 * JSON value.
 */
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class SetSubscriptionRequest
{
    internal const string Method = "setSubscription";
    /// <summary>
    /// Optional. The config names one device property and whether its subscription is on.
    /// </summary>
    public PropertyChangedSubscriptionConfig? PropertyChanged { get; set; }
}

internal class SetSubscriptionResponse
{
    public PropertyChangedSubscriptionConfig? PropertyChanged { get; set; }
}

internal class PropertyChangedSubscriptionConfig
{
    public required string DeviceId { get; set; }
    public required string PropertyId { get; set; }
    public required bool IsEnabled { get; set; }
}

internal class PropertyChangedParams
{
    internal const string Method = "propertyChanged";
    public required string DeviceId { get; set; }
    public required string PropertyId { get; set; }
    public required JsonNode Value { get; set; }
}
