using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// WebSocket API request and response types for DeviceProperties methods.
/// </summary>
///
/// <remarks>
/// This file defines all DTOs used by the WebSocket server to exchange messages
/// with Stream Deck plugins. Types follow the patterns established in
/// ApplicationController.GetApplicationInfoResponse and ChatApp server.
///
/// Naming Convention:
/// - Request types: `{MethodName}Request` (sent by client)
/// - Response types: `{MethodName}Response` (returned on success). They are typically wrapped in a Results prop in an inner class, such as {MethodName}Response.{MethodName}Results.
/// - Error response: Uses <see cref="WebSocketErrorResponse"/>
/// </remarks>
/// <summary>
/// Request to set the recording state on Camera Hub.
/// </summary>
///
/// <param name="IsRecording">Whether recording should be active.</param>
///
/// <summary>
/// Response payload for SetIsRecording.
/// </summary>
///
/// <summary>
/// Response payload for GetLastRecordingItemInformation.
/// </summary>
///
/// <summary>
/// Response payload for OpenStorageLocation.
/// </summary>
///
/// <summary>
/// Response payload for GetPreviewInformation.
/// </summary>
///
/// <summary>
/// Request to set preview zoom and pan on Camera Hub.
/// </summary>
///
/// <param name="Zoom">
/// Zoom level where 1.0 is fit, lower zooms in, and higher zooms out.
/// </param>
/// <param name="PanX">
/// Horizontal pan position as a normalized value from 0.0 (left) to 1.0 (right).
/// </param>
/// <param name="PanY">
/// Vertical pan position as a normalized value from 0.0 (top) to 1.0 (bottom).
/// </param>
///
/// <summary>
/// Response payload for SetPreviewInformation.
/// </summary>
///
/// <summary>
/// Response payload for GetRecordingInformation.
/// </summary>
///
/// <summary>
/// Response payload for GetSignalInformation.
/// </summary>
///
/// <summary>
/// Response payload for TakeSnapshot.
/// </summary>
///
/// <summary>
/// Response payload for chat information queries.
/// </summary>
///
/// <summary>
/// Request to enable or disable chat on Camera Hub.
/// </summary>
///
/// <param name="IsChatEnabled">Whether chat should be enabled.</param>
///
/// <summary>
/// Request to retrieve available devices.
/// </summary>
///
/// <param name="Filters">
/// Optional device filters. When omitted or empty, all devices are returned.
/// </param>
///
/// <summary>
/// Response payload for GetDevices.
/// </summary>
///
/// <summary>
/// Request to retrieve supported properties for a device.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
public record GetSupportedPropertiesRequest(string DeviceId);

/// <summary>
/// Response payload for GetSupportedProperties.
/// </summary>
///
/// <param name="DeviceSupportedProperties">The supported properties for the device.</param>
public record GetSupportedPropertiesResponse(GetSupportedPropertiesResults DeviceSupportedProperties);

/// <summary>
/// Results payload for GetSupportedProperties.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="Categories">
/// The supported property categories, in descriptor order.
/// </param>
public record GetSupportedPropertiesResults(string DeviceId, IReadOnlyList<CategoryDto> Categories);

/// <summary>
/// Request to retrieve supported actions for a device.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
public record GetSupportedActionsRequest(string DeviceId);

/// <summary>
/// Response payload for GetSupportedActions.
/// </summary>
///
/// <param name="DeviceSupportedActions">The supported actions for the device.</param>
public record GetSupportedActionsResponse(GetSupportedActionsResults DeviceSupportedActions);

/// <summary>
/// Results payload for GetSupportedActions.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="Actions">The supported actions for the device.</param>
public record GetSupportedActionsResults(string DeviceId, IReadOnlyList<ActionDescriptorDto> Actions);

/// <summary>
/// Request to get a property value.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
public record GetPropertyRequest(string DeviceId, string PropertyId);

/// <summary>
/// Response payload for GetProperty.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
/// <param name="Value">
/// The current property value as a JSON node whose shape matches the
/// property's ValueInfo.
/// </param>
public record GetPropertyResponse(string DeviceId, string PropertyId, JsonNode Value);

/// <summary>
/// Request to set a property value.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
/// <param name="Value">
/// The new property value as a JSON node whose shape matches the property's
/// ValueInfo.
/// </param>
public record SetPropertyRequest(string DeviceId, string PropertyId, JsonNode Value);

/// <summary>
/// Response payload for SetProperty.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
public record SetPropertyResponse(string DeviceId, string PropertyId);

/// <summary>
/// Request to reset a property to its default value.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
public record ResetPropertyRequest(string DeviceId, string PropertyId);

/// <summary>
/// Response payload for ResetProperty.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
public record ResetPropertyResponse(string DeviceId, string PropertyId);

/// <summary>
/// Request to reset a category to defaults.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="CategoryId">The category identifier.</param>
public record ResetCategoryRequest(string DeviceId, string CategoryId);

/// <summary>
/// Response payload for ResetCategory.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="CategoryId">The category identifier.</param>
public record ResetCategoryResponse(string DeviceId, string CategoryId);

/// <summary>
/// Request to invoke an action.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="ActionId">The action identifier (format: "categoryId.actionId").</param>
/// <param name="Arguments">
/// Optional positional arguments for the action, as a JSON array of
/// primitive values whose count and types match the action's ArgumentInfos.
/// Omitted when the action takes no arguments.
/// </param>
public record InvokeActionRequest(string DeviceId, string ActionId, JsonArray? Arguments = null);

/// <summary>
/// Response payload for InvokeAction.
/// </summary>
///
/// <param name="DeviceId">The device identifier.</param>
/// <param name="ActionId">The action identifier (format: "categoryId.actionId").</param>
public record InvokeActionResponse(string DeviceId, string ActionId);

/// <summary>
/// Request to set subscription state for property change events.
/// </summary>
///
/// <param name="CategoryId">Optional category identifier. If null, updates the state of all categories for the device.</param>
/// <param name="DeviceId">The device identifier.</param>
/// <param name="IsSubscribed">True to subscribe to property change events; false to unsubscribe.</param>
/// <param name="PropertyId">Optional property identifier. If null, updates the state of all properties in the category for the device.</param>
public record SetSubscriptionRequest(string? CategoryId, string DeviceId, bool IsSubscribed, string? PropertyId);

/// <summary>
/// Response payload for SetSubscription.
/// </summary>
///
/// <param name="CategoryId">Optional category identifier. If null, updates the state of all categories for the device.</param>
/// <param name="DeviceId">The device identifier.</param>
/// <param name="PropertyId">Optional property identifier. If null, updates the state of all properties in the category for the device.</param>
public record SetSubscriptionResponse(string? CategoryId, string DeviceId, string? PropertyId);

/// <summary>
/// Server-initiated notification sent when a device property value changes.
/// Method: device.property.changed
/// </summary>
///
/// <remarks>
/// This is a notification (server-initiated, no response expected).
/// Sent when a property value changes and the client has subscribed.
/// Matches the `_type: "DeviceProperties.PropertyChanged"` message in the legacy
/// Chat App.
/// </remarks>
///
/// <param name="CategoryId">The category identifier.</param>
/// <param name="DeviceId">The device identifier that owns the property.</param>
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
/// <param name="Value">
/// The new property value as a JSON node whose shape matches the property's ValueInfo.
/// </param>
public record PropertyChangedParams(string CategoryId, string DeviceId, string PropertyId, JsonNode Value);

/// <summary>
/// Describes a device and its capabilities.
/// </summary>
///
/// <remarks>
/// Matches the device metadata exposed through the DeviceProperties API.
/// </remarks>
///
/// <param name="Id">The unique device identifier (usually the camera serial number).</param>
/// <param name="Alias">Optional user-friendly device name.</param>
/// <param name="Manufacturer">Manufacturer name.</param>
/// <param name="Model">Model name (e.g., "Facecam Neo").</param>
/// <param name="IsRemote">True if device is remote (KVM); false if local.</param>
/// <param name="MediaClasses">
/// Media classes supported by the device, derived from
/// ApplicationController.PendingMediaSource and physically connected
/// AVCaptureDevices. Values are identifier casing (lowercase) and may
/// include: "audio", "video". When both `audio` and `video` are present
/// and the device is the active AVCaptureDevice, property payloads
/// include both "audio" and "video" categories. When the device is audio-only,
/// the payload includes only the "audio" category.
/// </param>
/// <param name="IsActive">True if this device is currently active (took over video source).</param>
/// <param name="Platform">Platform string:
/// - "Windows": Windows PC device
/// - Any other string: Camera Hub firmware version (e.g. "5.2.1" for MK.2)</param>
public record DeviceDto(
    string Id,
    string? Alias,
    string Manufacturer,
    string Model,
    bool IsRemote,
    IReadOnlyList<string> MediaClasses,
    bool IsActive,
    string Platform);

/// <summary>
/// Describes a property category and available properties.
/// </summary>
public record CategoryDto
{
    /// <summary>
    /// The category identifier (e.g., "audioMixer", "framing").
    /// </summary>
    public required string CategoryId { get; set; }

    /// <summary>
    /// Human-readable category name.
    /// </summary>
    public required string Name { get; set; }

    /// <summary>
    /// Whether to show a ‘Reset’ UI option in the category (e.g., Settings app)
    /// </summary>
    ///
    /// <remarks>
    /// In Stream Deck, this might be used to show a context menu item to reset the category to defaults.
    /// </remarks>
    public required bool CanReset { get; set; }

    /// <summary>
    /// The category's supported properties, in descriptor order.
    /// </summary>
    public required IReadOnlyList<PropertyDescriptorDto> Properties { get; set; }
}

/// <summary>
/// Describes a property and its capabilities.
/// </summary>
///
/// <param name="PropertyId">The property identifier (format: "categoryId.propertyId").</param>
/// <param name="Name">Human-readable property name.</param>
/// <param name="Description">Optional help text.</param>
/// <param name="ValueInfo">Value type and constraints.</param>
/// <param name="CurrentValue">Current property value as a JSON node whose shape matches this property's ValueInfo.</param>
public record PropertyDescriptorDto(
    string PropertyId,
    string Name,
    string? Description,
    ValueInfoDto ValueInfo,
    JsonNode? CurrentValue);

/// <summary>
/// Describes the type and constraints of a property value.
/// </summary>
///
/// <remarks>
/// Inner properties (Min/Max/Values/Options) follow the same group rule per [ValueInfoType]:
/// - Bool: Min/Max/Values/Options = null
/// - Int: Min/Max = integer bounds (Values/Options = null)
/// - Decimal: Min/Max = decimal bounds (Values/Options = null)
/// - ListOfInt: Values = available integers (Min/Max/Options = null)
/// - Enumeration: Options = {value,label} pairs (Min/Max/Values = null)
/// - Array: Used for complex types (e.g., exposurePointOfInterest)
/// </remarks>
///
/// <param name="Type">The value type.</param>
/// <param name="Min">Minimum value (when applicable).</param>
/// <param name="Max">Maximum value (when applicable).</param>
/// <param name="Values">Available values for ListOfInt.</param>
/// <param name="Options">Available options for Enumeration.</param>
public record ValueInfoDto(
    string Type,
    int? Min,
    int? Max,
    IReadOnlyList<int>? Values,
    IReadOnlyList<EnumValueDto>? Options)
{
    /// <summary>
    /// Colors for color picker properties (e.g., SolidColor).
    /// </summary>
    ///
    /// <remarks>
    /// This is a small set of popular colors intended to fit nicely in a color
    /// picker (8 colors) where the property UI has the room to show them all.
    /// </remarks>
    [JsonIgnore]
    public IReadOnlyList<uint>? Colors { get; init; }

    /// <summary>
    /// Step value for numeric properties (steppers, sliders). Defaults to 1 when omitted.
    /// </summary>
    public int? Step { get; init; }

    /// <summary>
    /// Whether the slider and/or stepper control for numeric properties (Int, Decimal) should be shown.
    /// </summary>
    public bool IsStepperVisible { get; init; }

    /// <summary>
    /// Display unit label for numeric properties (e.g. "°K", "s", "G").
    /// </summary>
    public string? Unit { get; init; }
}

/// <summary>
/// Represents a value-label pair for enumeration option values.
/// </summary>
///
/// <param name="Value">
/// The JSON primitive value that identifies this option.
/// </param>
/// <param name="Label">
/// The human-readable label for this option.
/// </param>
public record EnumValueDto([property: JsonIgnore] string Label, int? IntValue = null);

/// <summary>
/// Describes an action and its arguments.
/// </summary>
///
/// <remarks>
/// Matches the `actionInfo` payload in DeviceProperties.GetSupportedActions results.
/// </remarks>
///
/// <param name="ActionId">The action identifier (format: "categoryId.actionId").</param>
/// <param name="Name">Action name.</param>
/// <param name="Arguments">The action argument descriptors, in positional order.</param>
public record ActionDescriptorDto(string ActionId, string Name, IReadOnlyList<ValueInfoDto> Arguments);

/// <summary>
/// Subscription configuration for device.property.changed notifications.
/// </summary>
///
/// <remarks>
/// This is not a JSON-RPC message; it's the result payload in SetSubscription.
/// </remarks>
///
/// <param name="CategoryId">The category identifier.</param>
/// <param name="DeviceId">The device identifier.</param>
/// <param name="IsSubscribed">True if subscribed; false otherwise.</param>
/// <param name="PropertyId">The property identifier.</param>
public record PropertyChangedSubscriptionConfig(string CategoryId, string DeviceId, bool IsSubscribed, string PropertyId);

// Every type the WebSocket layer reads or writes must be listed below, because the
// source-generated context holds no metadata for an unlisted type and serializing one through it
// fails instead of falling back to reflection.
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]

// GetApplicationInfo
[JsonSerializable(typeof(GetApplicationInfoResponse))]

// Recording
[JsonSerializable(typeof(SetIsRecordingRequest))]
[JsonSerializable(typeof(SetIsRecordingResponse))]
[JsonSerializable(typeof(GetLastRecordingItemInformationResponse))]
[JsonSerializable(typeof(OpenStorageLocationResponse))]

// Preview
[JsonSerializable(typeof(GetPreviewInformationResponse))]
[JsonSerializable(typeof(SetPreviewInformationRequest))]
[JsonSerializable(typeof(SetPreviewInformationResponse))]
[JsonSerializable(typeof(GetRecordingInformationResponse))]
[JsonSerializable(typeof(GetSignalInformationResponse))]
[JsonSerializable(typeof(TakeSnapshotResponse))]

// Chat
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]

// DeviceProperties
[JsonSerializable(typeof(GetDevicesRequest))]
[JsonSerializable(typeof(GetDevicesResponse))]
[JsonSerializable(typeof(GetSupportedPropertiesRequest))]
[JsonSerializable(typeof(GetSupportedPropertiesResponse))]
[JsonSerializable(typeof(GetSupportedActionsRequest))]
[JsonSerializable(typeof(GetSupportedActionsResponse))]
[JsonSerializable(typeof(GetPropertyRequest))]
[JsonSerializable(typeof(GetPropertyResponse))]
[JsonSerializable(typeof(SetPropertyRequest))]
[JsonSerializable(typeof(SetPropertyResponse))]
[JsonSerializable(typeof(ResetPropertyRequest))]
[JsonSerializable(typeof(ResetPropertyResponse))]
[JsonSerializable(typeof(ResetCategoryRequest))]
[JsonSerializable(typeof(ResetCategoryResponse))]
[JsonSerializable(typeof(InvokeActionRequest))]
[JsonSerializable(typeof(InvokeActionResponse))]
[JsonSerializable(typeof(SetSubscriptionRequest))]
[JsonSerializable(typeof(SetSubscriptionResponse))]

// PropertyChanged notification
[JsonSerializable(typeof(PropertyChangedParams))]

// Supporting types
[JsonSerializable(typeof(DeviceDto))]
[JsonSerializable(typeof(PropertyDescriptorDto))]
[JsonSerializable(typeof(ValueInfoDto))]
[JsonSerializable(typeof(EnumValueDto))]
[JsonSerializable(typeof(ActionDescriptorDto))]
[JsonSerializable(typeof(PropertyChangedSubscriptionConfig))]
[JsonSerializable(typeof(JsonNode))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonArray))]
[JsonSerializable(typeof(JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext;

/// <summary>
/// Request records bind positional constructor parameters by their camel-case names, so a parameter
/// rename must keep the JSON key clients send.
/// </summary>
public record SetIsRecordingRequest(bool IsRecording);
/// <summary>
/// Empty positional records serialize to an empty JSON object, which still gives each method a
/// distinct success payload.
/// </summary>
public record SetIsRecordingResponse();

public record GetLastRecordingItemInformationResponse();
public record OpenStorageLocationResponse();

public record GetPreviewInformationResponse();
/// <summary>
/// Zoom 1.0 is fit, with lower values zooming in and higher ones zooming out; PanX and PanY run
/// from 0.0 to 1.0, so 0.5 and 0.5 centre the view.
/// </summary>
public record SetPreviewInformationRequest(double Zoom, double PanX, double PanY);
public record SetPreviewInformationResponse();

public record GetRecordingInformationResponse();

public record GetSignalInformationResponse();

public record TakeSnapshotResponse();

public record ChatInformationResponse();

public record SetChatInformationRequest(bool IsChatEnabled);

/// <summary>
/// Filters defaults to null, which the null-ignoring writer omits, and an omitted or empty list
/// returns all devices.
/// </summary>
public record GetDevicesRequest(IReadOnlyList<GenericFilter>? Filters = null);
/// <summary>
/// Devices sit one level down under "results", giving {"results":{"devices":[...]}}, which follows
/// the wrapped Results pattern.
/// </summary>
public record GetDevicesResponse(GetDevicesResults Results);
public record GetDevicesResults(IReadOnlyList<DeviceDto> Devices);
