/*
 * Requests and responses for reading a device's property and action descriptors, each keyed by
 * DeviceId. Each response echoes the id and lists categories beside the descriptors. Each response
 * type also holds the name of a matching change notification.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class GetSupportedPropertiesRequest
{
    internal const string Method = "getSupportedProperties";
    public required string DeviceId { get; set; }
}

internal class GetSupportedPropertiesResponse
{
    internal const string NotificationSupportedPropertiesChanged = "supportedPropertiesChanged";
    public required string DeviceId { get; set; }
    public required IReadOnlyList<PropertyDescriptorDto> Properties { get; set; }
    /// <summary>
    /// Descriptors refer to these entries through their CategoryId.
    /// </summary>
    public required IReadOnlyList<CategoryDto> Categories { get; set; }
}

internal class GetSupportedActionsRequest
{
    internal const string Method = "getSupportedActions";
    public required string DeviceId { get; set; }
}

internal class GetSupportedActionsResponse
{
    internal const string NotificationSupportedActionsChanged = "supportedActionsChanged";
    public required string DeviceId { get; set; }
    public required IReadOnlyList<ActionDescriptorDto> Actions { get; set; }
    public required IReadOnlyList<CategoryDto> Categories { get; set; }
}
