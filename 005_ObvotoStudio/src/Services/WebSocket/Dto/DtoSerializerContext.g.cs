#nullable enable
#pragma warning disable CS9113, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8619, CS8620, CS8631, CS8633, CS8765

namespace Obvoto.Studio.Services.WebSocket.Dto
{
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111:ReflectionToDynamicallyAccessedMembers", Justification = "DynamicallyAccessedMembers is satisfied, cast is compiler safe but necessary for NetFx.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "extension property are only statically analyzable under CSharp13. The source gen relies on langword support to work properly.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse> Create_GetRecordingInformationResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse>
                {
                    ObjectCreator = static () => new global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => GetRecordingInformationResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GetRecordingInformationResponseSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetRecordingInformationResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).IsRecording,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).IsRecording = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsRecording",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse).GetProperty("IsRecording", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).IsRecordingAllowed,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).IsRecordingAllowed = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsRecordingAllowed",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse).GetProperty("IsRecordingAllowed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).RecordingDurationSec,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).RecordingDurationSec = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RecordingDurationSec",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse).GetProperty("RecordingDurationSec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).RecordingSizeBytes,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).RecordingSizeBytes = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RecordingSizeBytes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse).GetProperty("RecordingSizeBytes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(long?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long?>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).UsedDiskPercentage,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse)obj).UsedDiskPercentage = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UsedDiskPercentage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse).GetProperty("UsedDiskPercentage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info4);

            return properties;
        }

        private void GetRecordingInformationResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_IsRecording = value.IsRecording;
            if (__value_IsRecording is not null)
            {
                writer.WritePropertyName(PropName_isRecording);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_IsRecording, NullableBoolean);
            }

            var __value_IsRecordingAllowed = value.IsRecordingAllowed;
            if (__value_IsRecordingAllowed is not null)
            {
                writer.WritePropertyName(PropName_isRecordingAllowed);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_IsRecordingAllowed, NullableBoolean);
            }

            var __value_RecordingDurationSec = value.RecordingDurationSec;
            if (__value_RecordingDurationSec is not null)
            {
                writer.WritePropertyName(PropName_recordingDurationSec);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_RecordingDurationSec, NullableInt32);
            }

            var __value_RecordingSizeBytes = value.RecordingSizeBytes;
            if (__value_RecordingSizeBytes is not null)
            {
                writer.WritePropertyName(PropName_recordingSizeBytes);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_RecordingSizeBytes, NullableInt64);
            }

            var __value_UsedDiskPercentage = value.UsedDiskPercentage;
            if (__value_UsedDiskPercentage is not null)
            {
                writer.WritePropertyName(PropName_usedDiskPercentage);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_UsedDiskPercentage, NullableInt32);
            }

            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse> GetSignalInformationResponse
        {
            get => _GetSignalInformationResponse ?? (_GetSignalInformationResponse = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse)));
        }

        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111:ReflectionToDynamicallyAccessedMembers", Justification = "DynamicallyAccessedMembers is satisfied, cast is compiler safe but necessary for NetFx.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "extension property are only statically analyzable under CSharp13. The source gen relies on langword support to work properly.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse> Create_GetSignalInformationResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse>
                {
                    ObjectCreator = static () => new global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => GetSignalInformationResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GetSignalInformationResponseSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSignalInformationResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse)obj).HasSignal,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse)obj).HasSignal = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HasSignal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse).GetProperty("HasSignal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.VideoInformation>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse)obj).Video,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse)obj).Video = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Video",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse).GetProperty("Video", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Obvoto.Studio.Services.WebSocket.Dto.VideoInformation), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Studio.Services.WebSocket.Dto.VideoInformation>(options, info1);

            return properties;
        }

        private void GetSignalInformationResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_HasSignal = value.HasSignal;
            if (__value_HasSignal is not null)
            {
                writer.WritePropertyName(PropName_hasSignal);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_HasSignal, NullableBoolean);
            }

            var __value_Video = value.Video;
            if (__value_Video is not null)
            {
                writer.WritePropertyName(PropName_video);
                VideoInformationSerializeHandler(writer, __value_Video);
            }

            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest> GetSupportedActionsRequest
        {
            get => _GetSupportedActionsRequest ?? (_GetSupportedActionsRequest = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest)));
        }

        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111:ReflectionToDynamicallyAccessedMembers", Justification = "DynamicallyAccessedMembers is satisfied, cast is compiler safe but necessary for NetFx.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "extension property are only statically analyzable under CSharp13. The source gen relies on langword support to work properly.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest> Create_GetSupportedActionsRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest
                    {
                        DeviceId = ((string)args[0]),
                    },
                    PropertyMetadataInitializer = _ => GetSupportedActionsRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = GetSupportedActionsRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GetSupportedActionsRequestSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSupportedActionsRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest)obj).DeviceId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        private void GetSupportedActionsRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_DeviceId = value.DeviceId;
            if (__value_DeviceId is not null)
            {
                writer.WriteString(PropName_deviceId, __value_DeviceId);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetSupportedActionsRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "DeviceId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse> GetSupportedActionsResponse
        {
            get => _GetSupportedActionsResponse ?? (_GetSupportedActionsResponse = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)));
        }
    }
}
#pragma warning restore CS9113, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8619, CS8620, CS8631, CS8633, CS8765
#nullable restore
