/*
 * Compile-time System.Text.Json metadata for the WebSocket request, response and notification
 * DTOs, used instead of reflection-based serialization. The partial class is completed by the
 * source generator. A caller passes this context, or one of its generated type-info properties, to
 * JsonSerializer. Only the types registered here, and the types reachable through their
 * properties, have metadata.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

// These options are baked into the generated metadata. A property such as IsRecording is written
// as "isRecording", and reading expects that casing because case-insensitive matching is not
// turned on. A null property is left out of the output, while a missing one stays at its default
// when read. The JsonNode types are listed so untyped JSON payloads can go through the same
// context.
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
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
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]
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
[JsonSerializable(typeof(JsonNode))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonArray))]
[JsonSerializable(typeof(JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext {
}
