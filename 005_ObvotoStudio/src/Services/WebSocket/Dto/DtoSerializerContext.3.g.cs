namespace Obvoto.Studio.Services.WebSocket.Dto {

    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetSupportedPropertiesResponseCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "DeviceId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Properties",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Categories",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest> InvokeActionRequest
        {
            get => _InvokeActionRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest> Create_InvokeActionRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest { DeviceId = (string)args[0], ActionId = (string)args[1] },
                    PropertyMetadataInitializer = _ => InvokeActionRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = InvokeActionRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = InvokeActionRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] InvokeActionRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).DeviceId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).ActionId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).ActionId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ActionId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest).GetProperty("ActionId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonObject>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).Params,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).Params = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Params",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest).GetProperty("Params", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Text.Json.Nodes.JsonObject), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Text.Json.Nodes.JsonObject>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonObject>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).Parameters,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest)obj).Parameters = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Parameters",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest).GetProperty("Parameters", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Text.Json.Nodes.JsonObject), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Text.Json.Nodes.JsonObject>(options, info3);

            return properties;
        }

        private void InvokeActionRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_DeviceId = value.DeviceId;
            if (__value_DeviceId != null)
            {
                writer.WriteString(PropName_deviceId, __value_DeviceId);
            }

            var __value_ActionId = value.ActionId;
            if (__value_ActionId != null)
            {
                writer.WriteString(PropName_actionId, __value_ActionId);
            }

            var __value_Params = value.Params;
            if (__value_Params != null)
            {
                writer.WritePropertyName(PropName_params);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Params, JsonObject);
            }

            var __value_Parameters = value.Parameters;
            if (__value_Parameters != null)
            {
                writer.WritePropertyName(PropName_parameters);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Parameters, JsonObject);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] InvokeActionRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "DeviceId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ActionId",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse> InvokeActionResponse
        {
            get => _InvokeActionResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse> Create_InvokeActionResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse>
                {
                    ObjectCreator = static () => new global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => InvokeActionResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = InvokeActionResponseSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] InvokeActionResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonNode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse)obj).Value,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse)obj).Value = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse).GetProperty("Value", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Text.Json.Nodes.JsonNode), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Text.Json.Nodes.JsonNode>(options, info0);

            return properties;
        }

        private void InvokeActionResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_Value = value.Value;
            if (__value_Value != null)
            {
                writer.WritePropertyName(PropName_value);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Value, JsonNode);
            }

            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse> OpenStorageLocationResponse
        {
            get => _OpenStorageLocationResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse> Create_OpenStorageLocationResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse>
                {
                    ObjectCreator = static () => new global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => OpenStorageLocationResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = OpenStorageLocationResponseSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OpenStorageLocationResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[0];

            return properties;
        }

        private void OpenStorageLocationResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams> PropertyChangedParams
        {
            get => _PropertyChangedParams ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams> Create_PropertyChangedParams(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams { DeviceId = (string)args[0], PropertyId = (string)args[1], Value = (global::System.Text.Json.Nodes.JsonNode?)args[2] },
                    PropertyMetadataInitializer = _ => PropertyChangedParamsPropInit(options),
                    ConstructorParameterMetadataInitializer = PropertyChangedParamsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PropertyChangedParamsSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
