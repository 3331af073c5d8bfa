/*
 * Supplies compile-time System.Text.Json metadata for the WebSocket API's request, response and
 * nested DTO types, so they can be serialized without reflection. The partial class is filled in
 * by the source generator, and callers use its generated type info, such as
 * DtoSerializerContext.Default, with JsonSerializer. The JsonNode family is registered so that
 * loosely typed JSON payloads can pass through the same context. A type not listed here has no
 * generated metadata, and serializing it through this context fails.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

// These options apply to every listed type: output is indented, and a property named IsRecording
// is written as "isRecording". A property whose value is null is left out when writing, so clients
// must treat a missing key as null. Each new DTO needs its own JsonSerializable line here.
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
// Chat Controller endpoints
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]
// Property API endpoints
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
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonNode))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonObject))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonArray))]
[JsonSerializable(typeof(System.Text.Json.Nodes.JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext {
}
