/*
 * Declares a System.Text.Json source-generation context whose serialization metadata for the
 * listed WebSocket request, response and dynamic-settings types is produced at compile time rather
 * than by runtime reflection. Callers pass this context, or one of its generated type-info
 * properties, to JsonSerializer so that every message shares one set of options. The JsonNode,
 * JsonObject, JsonArray and JsonValue entries let free-form JSON trees pass through the same
 * context.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto
{
    // These options apply to every listed type: output is indented, null-valued members are left
    // out, and member names become camelCase, so a non-null IsRecording is written as
    // "isRecording" and a null one is omitted entirely. Serializing through this context needs a
    // JsonSerializable entry for the type, so a new message type must be added to this list.
    [JsonSourceGenerationOptions(
        WriteIndented = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
    // Dynamic settings DTOs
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
    internal partial class DtoSerializerContext : JsonSerializerContext
    {
    }
}
