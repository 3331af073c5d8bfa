/*
 * Compile-time System.Text.Json metadata for the WebSocket request, response and notification
 * DTOs, so they can be serialized and deserialized without runtime reflection. Each type named in
 * a JsonSerializable attribute gets generated type information on this partial class, and all of
 * it shares the options set on the class. The JsonNode, JsonObject, JsonArray and JsonValue
 * entries cover loosely typed values carried inside the DTOs. A type that is not listed gets no
 * metadata from this context, so a new DTO needs its own attribute here.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

// These options apply to every listed type. CamelCase turns a property such as IsRecording into
// the JSON name "isRecording". WhenWritingNull leaves a null property out of the output instead of
// writing null. WriteIndented adds line breaks and indentation to each serialized message.
[JsonSourceGenerationOptions(
WriteIndented = true,

PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]

// App info types
[JsonSerializable(typeof(GetApplicationInfoResponse))]

// Recording types
[JsonSerializable(typeof(SetIsRecordingRequest))]
[JsonSerializable(typeof(SetIsRecordingResponse))]
[JsonSerializable(typeof(GetLastRecordingItemInformationResponse))]
[JsonSerializable(typeof(OpenStorageLocationResponse))]

// Preview types
[JsonSerializable(typeof(GetPreviewInformationResponse))]
[JsonSerializable(typeof(SetPreviewInformationRequest))]
[JsonSerializable(typeof(SetPreviewInformationResponse))]

// Recording/Stream types
[JsonSerializable(typeof(GetRecordingInformationResponse))]
[JsonSerializable(typeof(GetSignalInformationResponse))]

// Snapshot types
[JsonSerializable(typeof(TakeSnapshotResponse))]

// Chat types
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]

// Property Protocol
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

// DTOs
[JsonSerializable(typeof(DeviceDto))]
[JsonSerializable(typeof(PropertyDescriptorDto))]
[JsonSerializable(typeof(ValueInfoDto))]
[JsonSerializable(typeof(EnumValueDto))]
[JsonSerializable(typeof(ActionDescriptorDto))]

// Subscription Config
[JsonSerializable(typeof(PropertyChangedSubscriptionConfig))]

// JsonNode for dynamic values
[JsonSerializable(typeof(JsonNode))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonArray))]
[JsonSerializable(typeof(JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext
{
}
