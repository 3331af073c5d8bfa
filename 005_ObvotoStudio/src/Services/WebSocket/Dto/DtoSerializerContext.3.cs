/*
 * Declares a System.Text.Json source-generation context for the WebSocket DTOs. At build time the
 * generator fills in this partial class with serialization metadata for each listed request,
 * response and nested DTO type, so none of them needs reflection at run time. The JsonNode family
 * is also listed, so untyped JSON trees can go through the same context. A new DTO needs its own
 * JsonSerializable entry before it can be serialized through this context.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

// These options apply to every type in the context. Output is indented across several lines.
// Property names are camel-cased, so a property such as IsRecording is written as "isRecording".
// Properties whose value is null are left out entirely, so a reader has to treat a missing key the
// same as null.
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]

// Lifecycle actions
[JsonSerializable(typeof(GetApplicationInfoResponse))]

// Controls
[JsonSerializable(typeof(SetIsRecordingRequest))]
[JsonSerializable(typeof(SetIsRecordingResponse))]

// Recording
[JsonSerializable(typeof(GetLastRecordingItemInformationResponse))]
[JsonSerializable(typeof(OpenStorageLocationResponse))]

// Preview
[JsonSerializable(typeof(GetPreviewInformationResponse))]
[JsonSerializable(typeof(SetPreviewInformationRequest))]
[JsonSerializable(typeof(SetPreviewInformationResponse))]

// Recording information
[JsonSerializable(typeof(GetRecordingInformationResponse))]

// Signal information
[JsonSerializable(typeof(GetSignalInformationResponse))]

// Snapshot
[JsonSerializable(typeof(TakeSnapshotResponse))]

// Chat
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]

// WebSocket device, property, and action actions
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

// WebSocket Notification subscriptions
[JsonSerializable(typeof(SetSubscriptionRequest))]
[JsonSerializable(typeof(SetSubscriptionResponse))]
[JsonSerializable(typeof(PropertyChangedParams))]

// WebSocket DTO types
[JsonSerializable(typeof(DeviceDto))]
[JsonSerializable(typeof(PropertyDescriptorDto))]
[JsonSerializable(typeof(ValueInfoDto))]
[JsonSerializable(typeof(EnumValueDto))]
[JsonSerializable(typeof(ActionDescriptorDto))]
[JsonSerializable(typeof(PropertyChangedSubscriptionConfig))]

// JsonNode dynamic types
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonNode))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonObject))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonArray))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext
{
}
