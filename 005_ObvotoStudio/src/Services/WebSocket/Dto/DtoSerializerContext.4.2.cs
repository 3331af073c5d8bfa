using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.Studio.Services.WebSocket.Dto;

// =============================================================================
// --- Request / response DTOs -------------------------------------------------
// =============================================================================

/// <summary>Serializer context for all WebSocket DTO types — required for AOT/trim-safe serialization.</summary>
[JsonSourceGenerationOptions(
    WriteIndented = true,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
// --- Generic request / response ---
[JsonSerializable(typeof(GetApplicationInfoResponse))]
// --- SetIsRecording ---
[JsonSerializable(typeof(SetIsRecordingRequest))]
[JsonSerializable(typeof(SetIsRecordingResponse))]
// --- GetLastRecordingItemInformation ---
[JsonSerializable(typeof(GetLastRecordingItemInformationResponse))]
// --- OpenStorageLocation ---
[JsonSerializable(typeof(OpenStorageLocationResponse))]
// --- GetPreviewInformation / SetPreviewInformation ---
[JsonSerializable(typeof(GetPreviewInformationResponse))]
[JsonSerializable(typeof(SetPreviewInformationRequest))]
[JsonSerializable(typeof(SetPreviewInformationResponse))]
// --- GetRecordingInformation ---
[JsonSerializable(typeof(GetRecordingInformationResponse))]
// --- GetSignalInformation ---
[JsonSerializable(typeof(GetSignalInformationResponse))]
// --- TakeSnapshot ---
[JsonSerializable(typeof(TakeSnapshotResponse))]
// --- GetChatInformation / SetChatInformation ---
[JsonSerializable(typeof(ChatInformationResponse))]
[JsonSerializable(typeof(SetChatInformationRequest))]
// --- getDevices ---
[JsonSerializable(typeof(GetDevicesRequest))]
[JsonSerializable(typeof(GetDevicesResponse))]
// --- get-supported-properties ---
[JsonSerializable(typeof(GetSupportedPropertiesRequest))]
[JsonSerializable(typeof(GetSupportedPropertiesResponse))]
// --- get-supported-actions ---
[JsonSerializable(typeof(GetSupportedActionsRequest))]
[JsonSerializable(typeof(GetSupportedActionsResponse))]
// --- get-property / set-property ---
[JsonSerializable(typeof(GetPropertyRequest))]
[JsonSerializable(typeof(GetPropertyResponse))]
[JsonSerializable(typeof(SetPropertyRequest))]
[JsonSerializable(typeof(SetPropertyResponse))]
// --- reset-property ---
[JsonSerializable(typeof(ResetPropertyRequest))]
[JsonSerializable(typeof(ResetPropertyResponse))]
// --- reset-category ---
[JsonSerializable(typeof(ResetCategoryRequest))]
[JsonSerializable(typeof(ResetCategoryResponse))]
// --- invoke-action ---
[JsonSerializable(typeof(InvokeActionRequest))]
[JsonSerializable(typeof(InvokeActionResponse))]
// --- set-subscription ---
[JsonSerializable(typeof(SetSubscriptionRequest))]
[JsonSerializable(typeof(SetSubscriptionResponse))]
// --- Server-initiated notifications ---
[JsonSerializable(typeof(PropertyChangedParams))]
// --- Common nested DTOs ---
[JsonSerializable(typeof(DeviceDto))]
[JsonSerializable(typeof(PropertyDescriptorDto))]
[JsonSerializable(typeof(ValueInfoDto))]
[JsonSerializable(typeof(EnumValueDto))]
[JsonSerializable(typeof(ActionDescriptorDto))]
[JsonSerializable(typeof(PropertyChangedSubscriptionConfig))]
// --- JsonNode types used for open/JSON-payload property values ---
[JsonSerializable(typeof(JsonNode))]
[JsonSerializable(typeof(JsonObject))]
[JsonSerializable(typeof(JsonArray))]
[JsonSerializable(typeof(JsonValue))]
internal partial class DtoSerializerContext : JsonSerializerContext
{
}
