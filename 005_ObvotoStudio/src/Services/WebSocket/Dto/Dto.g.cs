namespace Obvoto.Studio.Services.WebSocket.Dto
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.14.42308")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = true, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetIsRecordingRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetIsRecordingResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetLastRecordingItemInformationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.OpenStorageLocationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetPreviewInformationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetPreviewInformationRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetPreviewInformationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetRecordingInformationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSignalInformationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.TakeSnapshotResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatInformationResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetPropertyRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetPropertyResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetPropertyRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetPropertyResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.InvokeActionResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetSubscriptionRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetSubscriptionResponse))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedParams))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ValueInfoDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ActionDescriptorDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyChangedSubscriptionConfig))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Text.Json.Nodes.JsonNode))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Text.Json.Nodes.JsonObject))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Text.Json.Nodes.JsonArray))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Text.Json.Nodes.JsonValue))]
    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType?> Create_NullableRecordingItemType(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType?> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter? converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines an explicit <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for type <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest> ResetCategoryRequest => _ResetCategoryRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest> Create_ResetCategoryRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest { DeviceId = (string)args[0], CategoryId = (string)args[1]! },
                    PropertyMetadataInitializer = _ => ResetCategoryRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = ResetCategoryRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ResetCategoryRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResetCategoryRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest)obj).DeviceId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest)obj).CategoryId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest)obj).CategoryId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CategoryId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest).GetProperty("CategoryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        private void ResetCategoryRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            global::System.String? __value_DeviceId = value.DeviceId;
            if (__value_DeviceId is not null)
            {
                writer.WriteString(PropName_deviceId, __value_DeviceId);
            }

            global::System.String? __value_CategoryId = value.CategoryId;
            if (__value_CategoryId is not null)
            {
                writer.WriteString(PropName_categoryId, __value_CategoryId);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ResetCategoryRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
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
                Name = "CategoryId",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// Defines an explicit <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for type <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse> ResetCategoryResponse => _ResetCategoryResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse> Create_ResetCategoryResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse>
                {
                    ObjectCreator = static () => new global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ResetCategoryResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ResetCategoryResponseSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResetCategoryResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            return global::System.Array.Empty<global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo>();
        }

        private void ResetCategoryResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ResetCategoryResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines an explicit <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for type <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest> ResetPropertyRequest => _ResetPropertyRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest> Create_ResetPropertyRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest { DeviceId = (string)args[0], PropertyId = (string)args[1] },
                    PropertyMetadataInitializer = _ => ResetPropertyRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = ResetPropertyRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ResetPropertyRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResetPropertyRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest)obj).DeviceId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest)obj).PropertyId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest)obj).PropertyId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PropertyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest).GetProperty("PropertyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        private void ResetPropertyRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            global::System.String? __value_DeviceId = value.DeviceId;
            if (__value_DeviceId is not null)
            {
                writer.WriteString(PropName_deviceId, __value_DeviceId);
            }

            global::System.String? __value_PropertyId = value.PropertyId;
            if (__value_PropertyId is not null)
            {
                writer.WriteString(PropName_propertyId, __value_PropertyId);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ResetPropertyRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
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
        };

        /// <summary>
        /// Defines an explicit <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for type <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse> ResetPropertyResponse => _ResetPropertyResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse> Create_ResetPropertyResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse>
                {
                    ObjectCreator = static () => new global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ResetPropertyResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ResetPropertyResponseSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ResetPropertyResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            return global::System.Array.Empty<global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo>();
        }

        private void ResetPropertyResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ResetPropertyResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines an explicit <see cref="global::System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for type <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest> SetChatInformationRequest => _SetChatInformationRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest> Create_SetChatInformationRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest { Connections = (global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionPatch>)args[0]! },
                    PropertyMetadataInitializer = _ => SetChatInformationRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = SetChatInformationRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetChatInformationRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.SetChatInformationRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
