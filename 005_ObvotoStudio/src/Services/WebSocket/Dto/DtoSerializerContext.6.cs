/*
 * Supplies System.Text.Json metadata and direct writers for WebSocket DTOs: the
 * preview-information response, the property request and response, and an accessor for the
 * recording-information response. Each public accessor asks Options.GetTypeInfo for its type on
 * first use and caches the result. Each Create_ method builds that type info, either by taking a
 * runtime custom converter from the options or by assembling object metadata from the matching
 * PropInit, CtorParamInit and SerializeHandler members. The PropInit methods mark required and
 * non-nullable members by array index, so their order must stay aligned with the
 * constructor-parameter positions and the creator lambdas. The SerializeHandler methods write
 * straight to a Utf8JsonWriter, leave out null members, and pass nested or nullable values to
 * other type infos or handlers.
 */
#pragma warning disable CS8618, IDE0300, SA1010, SA1011
#nullable enable annotations

namespace Obvoto.Studio.Services.WebSocket.Dto;

using global::System;
using global::System.Reflection;
using global::System.Text.Json;
using global::System.Text.Json.Serialization;
using global::System.Text.Json.Serialization.Metadata;

internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the property metadata for GetPreviewInformationResponse: four entries, each with a
    /// getter and setter that cast the boxed object to the response type. None is marked required,
    /// so any of them may be absent from incoming JSON and is then simply left unset.
    /// </summary>
    private static JsonPropertyInfo[] GetPreviewInformationResponsePropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties =
        [
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPreviewInformationResponse),
                Converter = null,
                Getter = static obj => ((GetPreviewInformationResponse)obj).VolumePercentage,
                Setter = static (obj, value) => ((GetPreviewInformationResponse)obj).VolumePercentage = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VolumePercentage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPreviewInformationResponse).GetProperty("VolumePercentage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPreviewInformationResponse),
                Converter = null,
                Getter = static obj => ((GetPreviewInformationResponse)obj).IsMuted,
                Setter = static (obj, value) => ((GetPreviewInformationResponse)obj).IsMuted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMuted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPreviewInformationResponse).GetProperty("IsMuted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), global::System.Array.Empty<Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPreviewInformationResponse),
                Converter = null,
                Getter = static obj => ((GetPreviewInformationResponse)obj).IsFullscreen,
                Setter = static (obj, value) => ((GetPreviewInformationResponse)obj).IsFullscreen = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsFullscreen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPreviewInformationResponse).GetProperty("IsFullscreen", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), global::System.Array.Empty<Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<AudioInformation>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPreviewInformationResponse),
                Converter = null,
                Getter = static obj => ((GetPreviewInformationResponse)obj).Audio,
                Setter = static (obj, value) => ((GetPreviewInformationResponse)obj).Audio = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Audio",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPreviewInformationResponse).GetProperty("Audio", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AudioInformation), global::System.Array.Empty<Type>(), null),
            }),
        ];
        return properties;
    }

    /// <summary>
    /// Writes a GetPreviewInformationResponse directly instead of walking the property metadata. A
    /// null response becomes a JSON null and returns before any object is opened, so no start or
    /// end token is written for it.
    /// </summary>
    private void GetPreviewInformationResponseSerializeHandler(Utf8JsonWriter writer, GetPreviewInformationResponse? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        // Each nullable member is written only when HasValue is true, so null members are left out
        // rather than written as null. Example: VolumePercentage 50, IsMuted null and IsFullscreen
        // false give an object with only the volume and fullscreen entries; false still appears
        // because it is a value.
        int? value_VolumePercentage = value.VolumePercentage;
        if (value_VolumePercentage.HasValue)
        {
            writer.WritePropertyName(PropName_volumePercentage);
            // Writing through the NullableInt32 type info instead of calling a number writer lets
            // whatever converter the options resolve for int? decide the output.
            JsonSerializer.Serialize(writer, value_VolumePercentage, NullableInt32);
        }
        bool? value_IsMuted = value.IsMuted;
        if (value_IsMuted.HasValue)
        {
            writer.WritePropertyName(PropName_isMuted);
            JsonSerializer.Serialize(writer, value_IsMuted, NullableBoolean);
        }
        bool? value_IsFullscreen = value.IsFullscreen;
        if (value_IsFullscreen.HasValue)
        {
            writer.WritePropertyName(PropName_isFullscreen);
            JsonSerializer.Serialize(writer, value_IsFullscreen, NullableBoolean);
        }
        // Audio is a reference type, so it is checked against null rather than HasValue; a null
        // Audio drops the property entirely.
        AudioInformation? value_Audio = value.Audio;
        if (value_Audio != null)
        {
            writer.WritePropertyName(PropName_audio);
            // The nested object is written by calling its handler on the same writer right after
            // the property name, so its fields land inside this object under the audio key.
            AudioInformationSerializeHandler(writer, value_Audio);
        }
        // Closes the object opened above; every non-null path through the method writes exactly
        // one start and one end token.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Resolves the type info through Options.GetTypeInfo on first read, so resolution by the
    /// options, including any runtime converter, takes effect. The result is cached in
    /// _GetPropertyRequest, and later reads return that instance. The cast assumes the options
    /// return metadata for exactly this type.
    /// </summary>
    public JsonTypeInfo<GetPropertyRequest> GetPropertyRequest => this._GetPropertyRequest ??= (JsonTypeInfo<GetPropertyRequest>)this.Options.GetTypeInfo(typeof(GetPropertyRequest))!;

    private JsonTypeInfo<GetPropertyRequest> Create_GetPropertyRequest(JsonSerializerOptions options)
    {
        // When the options hold a runtime custom converter for GetPropertyRequest, that
        // converter's type info is used as it is, and none of the object metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<GetPropertyRequest>(options, out JsonTypeInfo<GetPropertyRequest> jsonTypeInfo))
        {
            // ObjectCreator is null, so reading must go through the parameterized creator. The
            // creator sets both init members from args slots 0 and 1, and those slots follow the
            // Position values in GetPropertyRequestCtorParamInit.
            JsonObjectInfoValues<GetPropertyRequest> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new GetPropertyRequest() { DeviceId = (string)args[0], PropertyId = (string)args[1] },
                PropertyMetadataInitializer = _ => GetPropertyRequestPropInit(options),
                ConstructorParameterMetadataInitializer = GetPropertyRequestCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(GetPropertyRequest).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<Type>(), null),
                SerializeHandler = GetPropertyRequestSerializeHandler,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null NumberHandling leaves number handling to whatever the options specify.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set on both paths, so even a converter-based type info records this context as the
        // resolver it came from.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes DeviceId and PropertyId. Array order matters because the flags set below address
    /// the entries by index 0 and 1.
    /// </summary>
    private static JsonPropertyInfo[] GetPropertyRequestPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties =
        [
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPropertyRequest),
                Converter = null,
                Getter = static obj => ((GetPropertyRequest)obj).DeviceId,
                Setter = static (obj, value) => ((GetPropertyRequest)obj).DeviceId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPropertyRequest).GetProperty("DeviceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPropertyRequest),
                Converter = null,
                Getter = static obj => ((GetPropertyRequest)obj).PropertyId,
                Setter = static (obj, value) => ((GetPropertyRequest)obj).PropertyId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PropertyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPropertyRequest).GetProperty("PropertyId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<Type>(), null),
            }),
        ];
        // Both strings are required and declared non-nullable, so reading JSON that lacks either
        // key fails; for example, a payload with only a device id is rejected. The nullability
        // flags take effect only when the options respect nullable annotations.
        properties[0].IsRequired = true;
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        properties[1].IsRequired = true;
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Strings are written directly with WriteString under the precomputed PropName_ names. A null
    /// string is skipped rather than written as a JSON null.
    /// </summary>
    private void GetPropertyRequestSerializeHandler(Utf8JsonWriter writer, GetPropertyRequest? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        string? value_DeviceId = value.DeviceId;
        if (value_DeviceId != null)
        {
            writer.WriteString(PropName_deviceId, value_DeviceId);
        }
        string? value_PropertyId = value.PropertyId;
        if (value_PropertyId != null)
        {
            writer.WriteString(PropName_propertyId, value_PropertyId);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Maps incoming JSON members to the creator's args array. Each Name matches a property name,
    /// and each Position matches an args index. IsMemberInitializer marks the entries as init
    /// members set in an object initializer, not real constructor parameters, and IsNullable =
    /// false declares null unacceptable for both.
    /// </summary>
    private static JsonParameterInfoValues[] GetPropertyRequestCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            Name = "DeviceId",
            ParameterType = typeof(string),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "PropertyId",
            ParameterType = typeof(string),
            Position = 1,
            IsNullable = false,
            IsMemberInitializer = true,
        }
    };

    /// <summary>
    /// Same lazy lookup and caching as the request accessor, stored in _GetPropertyResponse.
    /// </summary>
    public JsonTypeInfo<GetPropertyResponse> GetPropertyResponse => this._GetPropertyResponse ??= (JsonTypeInfo<GetPropertyResponse>)this.Options.GetTypeInfo(typeof(GetPropertyResponse))!;

    private JsonTypeInfo<GetPropertyResponse> Create_GetPropertyResponse(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<GetPropertyResponse>(options, out JsonTypeInfo<GetPropertyResponse> jsonTypeInfo))
        {
            // The creator fills three members from args slots 0 to 2. Value is cast to JsonNode,
            // so a JSON null in that slot yields a null Value.
            JsonObjectInfoValues<GetPropertyResponse> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new GetPropertyResponse() { DeviceId = (string)args[0], PropertyId = (string)args[1], Value = (global::System.Text.Json.Nodes.JsonNode)args[2] },
                PropertyMetadataInitializer = _ => GetPropertyResponsePropInit(options),
                ConstructorParameterMetadataInitializer = GetPropertyResponseCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(GetPropertyResponse).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<Type>(), null),
                SerializeHandler = GetPropertyResponseSerializeHandler,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes DeviceId, PropertyId and Value. Value is held as a JsonNode, so it can carry any
    /// JSON shape: object, array or primitive.
    /// </summary>
    private static JsonPropertyInfo[] GetPropertyResponsePropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties =
        [
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPropertyResponse),
                Converter = null,
                Getter = static obj => ((GetPropertyResponse)obj).DeviceId,
                Setter = static (obj, value) => ((GetPropertyResponse)obj).DeviceId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPropertyResponse).GetProperty("DeviceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPropertyResponse),
                Converter = null,
                Getter = static obj => ((GetPropertyResponse)obj).PropertyId,
                Setter = static (obj, value) => ((GetPropertyResponse)obj).PropertyId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PropertyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPropertyResponse).GetProperty("PropertyId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<Type>(), null),
            }),
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonNode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetPropertyResponse),
                Converter = null,
                Getter = static obj => ((GetPropertyResponse)obj).Value,
                Setter = static (obj, value) => ((GetPropertyResponse)obj).Value = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(GetPropertyResponse).GetProperty("Value", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Text.Json.Nodes.JsonNode), global::System.Array.Empty<Type>(), null),
            }),
        ];
        properties[0].IsRequired = true;
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        properties[1].IsRequired = true;
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        // Value is required, but its nullability flags are left untouched. Its key must therefore
        // be present in the JSON, yet it may carry null, which agrees with IsNullable = true on
        // its constructor parameter.
        properties[2].IsRequired = true;
        return properties;
    }

    /// <summary>
    /// Follows the same pattern as the request writer: a null response becomes a JSON null, and
    /// null members are left out.
    /// </summary>
    private void GetPropertyResponseSerializeHandler(Utf8JsonWriter writer, GetPropertyResponse? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        string? value_DeviceId = value.DeviceId;
        if (value_DeviceId != null)
        {
            writer.WriteString(PropName_deviceId, value_DeviceId);
        }
        string? value_PropertyId = value.PropertyId;
        if (value_PropertyId != null)
        {
            writer.WriteString(PropName_propertyId, value_PropertyId);
        }
        global::System.Text.Json.Nodes.JsonNode? value_Value = value.Value;
        if (value_Value != null)
        {
            writer.WritePropertyName(PropName_value);
            // The JsonNode tree is written through the JsonNode type info, so the stored JSON
            // comes out in whatever shape it holds; a null Value leaves the property out.
            JsonSerializer.Serialize(writer, value_Value, JsonNode);
        }
        writer.WriteEndObject();
    }

    /// <summary>
    /// Positions 0 to 2 line up with the args slots in the GetPropertyResponse creator lambda. Only
    /// Value is nullable, matching its property metadata.
    /// </summary>
    private static JsonParameterInfoValues[] GetPropertyResponseCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            Name = "DeviceId",
            ParameterType = typeof(string),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "PropertyId",
            ParameterType = typeof(string),
            Position = 1,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Value",
            ParameterType = typeof(global::System.Text.Json.Nodes.JsonNode),
            Position = 2,
            IsNullable = true,
            IsMemberInitializer = true,
        }
    };

    /// <summary>
    /// Same lazy lookup and caching pattern for GetRecordingInformationResponse, stored in
    /// _GetRecordingInformationResponse.
    /// </summary>
    public JsonTypeInfo<GetRecordingInformationResponse> GetRecordingInformationResponse => this._GetRecordingInformationResponse ??= (JsonTypeInfo<GetRecordingInformationResponse>)this.Options.GetTypeInfo(typeof(GetRecordingInformationResponse))!;
}
