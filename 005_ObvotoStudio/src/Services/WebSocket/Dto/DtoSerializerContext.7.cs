/*
 * Declares a System.Text.Json serializer context whose metadata for the WebSocket request,
 * response, notification and descriptor DTOs is generated at compile time instead of built by
 * reflection at runtime. The source generator completes this partial class from the attributes
 * below. It only produces metadata for the types registered there, so a new DTO has to be added to
 * that list before it can be serialized through this context.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

// These options apply to every registered type. Output is indented, and C# property names are
// written in camelCase, so a property named IsRecording would appear as isRecording. Properties
// whose value is null are left out of written JSON rather than written as null. The JsonNode
// family is registered so that DTO members holding free-form values can be handled as well.
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
// API DTOs
[JsonSerializable(typeof(GetApplicationInfoResponse))]
[JsonSerializable(typeof(SetIsRecordingRequest))]
[JsonSerializable(typeof(SetIsRecordingResponse))]
[JsonSerializable(typeof(GetLastRecordingItemInformationResponse))]
[JsonSerializable(typeof(OpenStorageLocationResponse))]
[JsonSerializable(typeof(GetPreviewInformationResponse))]
[JsonSerializable(typeof(SetPreviewInformationRequest))]
[JsonSerializable(typeof(SetPreviewInformationResponse))]
[JsonSerializable(typeof(GetRecordingInformationResponse))]
[JsonSerializable(typeof(GetSignalInformationResponse))]
[JsonSerializable(typeof(TakeSnapshotResponse))]
// Chat DTOs
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]
// Studio Device DTOs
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
[JsonSerializable(typeof(PropertyChangedParams))]
[JsonSerializable(typeof(DeviceDto))]
[JsonSerializable(typeof(PropertyDescriptorDto))]
[JsonSerializable(typeof(ValueInfoDto))]
[JsonSerializable(typeof(EnumValueDto))]
[JsonSerializable(typeof(ActionDescriptorDto))]
[JsonSerializable(typeof(PropertyChangedSubscriptionConfig))]
// JsonNode types for dynamic values in DTOs
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonNode))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonObject))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonArray))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext;
