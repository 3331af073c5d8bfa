namespace Obvoto.Studio.Services.WebSocket.Dto
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Reflection;
    using global::System.Text;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        public JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> EnumValueDto => _EnumValueDto ??= (JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto));
        public JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> GetApplicationInfoResponse => _GetApplicationInfoResponse ??= (JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse));
        public JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest> GetDevicesRequest => _GetDevicesRequest ??= (JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest));
        private void DeviceDtoSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            string? __value_DeviceId = value.DeviceId;
            if (__value_DeviceId != null)
            {
                writer.WriteString(PropName_deviceId, __value_DeviceId);
            }
            string? __value_DeviceClass = value.DeviceClass;
            if (__value_DeviceClass != null)
            {
                writer.WriteString(PropName_deviceClass, __value_DeviceClass);
            }
            string? __value_DeviceType = value.DeviceType;
            if (__value_DeviceType != null)
            {
                writer.WriteString(PropName_deviceType, __value_DeviceType);
            }
            string? __value_Name = value.Name;
            if (__value_Name != null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }
            string? __value_Status = value.Status;
            if (__value_Status != null)
            {
                writer.WriteString(PropName_status, __value_Status);
            }
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] DeviceDtoCtorParamInit() =>
        [
           new JsonParameterInfoValues
            {
                Name = "DeviceId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "DeviceClass",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "DeviceType",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Status",
                ParameterType = typeof(string),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            }
        ];

        private JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> Create_EnumValueDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto
                    {
                        Value = ((JsonNode?)args[0]),
                        DisplayName = ((string)args[1])!,
                    },
                    PropertyMetadataInitializer = _ => EnumValueDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = EnumValueDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = EnumValueDtoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] EnumValueDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];
            var info0 = new JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonNode?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto)obj).Value,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto)obj).Value = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto).GetProperty("Value", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Text.Json.Nodes.JsonNode), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Text.Json.Nodes.JsonNode?>(options, info0);
            properties[0].IsRequired = true;
            var info1 = new JsonPropertyInfoValues<global::System.String?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto)obj).DisplayName,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto)obj).DisplayName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto).GetProperty("DisplayName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            return properties;
        }
        private void EnumValueDtoSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            global::System.Text.Json.Nodes.JsonNode? __value_Value = value.Value;
            if (__value_Value != null)
            {
                writer.WritePropertyName(PropName_value);
                JsonSerializer.Serialize(writer, __value_Value, JsonNode);
            }
            string? __value_DisplayName = value.DisplayName;
            if (__value_DisplayName != null)
            {
                writer.WriteString(PropName_displayName, __value_DisplayName);
            }
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] EnumValueDtoCtorParamInit() =>
        [
           new JsonParameterInfoValues
            {
                Name = "Value",
                ParameterType = typeof(JsonNode),
                Position = 0,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "DisplayName",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            }
        ];

        private JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> Create_GetApplicationInfoResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse
                    {
                        AppID = ((string)args[0])!,
                        OperatingSystem = ((string)args[1])!,
                        Name = ((string)args[2])!,
                        Version = ((string)args[3])!,
                        Build = ((int)args[4]),
                        InterfaceRevision = ((int)args[5]),
                    },
                    PropertyMetadataInitializer = _ => GetApplicationInfoResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = GetApplicationInfoResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GetApplicationInfoResponseSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] GetApplicationInfoResponsePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[6];
            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).AppID,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).AppID = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppID",
                JsonPropertyName = "appID",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("AppID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).OperatingSystem,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).OperatingSystem = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OperatingSystem",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("OperatingSystem", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            var info2 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).Name,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            var info3 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).Version,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).Version = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Version",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("Version", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            properties[3].IsRequired = true;
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            var info4 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).Build,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).Build = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Build",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("Build", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);
            properties[4].IsRequired = true;
            var info5 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).InterfaceRevision,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse)obj).InterfaceRevision = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InterfaceRevision",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("InterfaceRevision", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo<int>(options, info5);
            properties[5].IsRequired = true;
            return properties;
        }
        private void GetApplicationInfoResponseSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            string __value_AppID = value.AppID;
            if (__value_AppID != null)
            {
                writer.WriteString(PropName_appID, __value_AppID);
            }
            string __value_OperatingSystem = value.OperatingSystem;
            if (__value_OperatingSystem != null)
            {
                writer.WriteString(PropName_operatingSystem, __value_OperatingSystem);
            }
            string __value_Name = value.Name;
            if (__value_Name != null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }
            string __value_Version = value.Version;
            if (__value_Version != null)
            {
                writer.WriteString(PropName_version, __value_Version);
            }
            int __value_Build = value.Build;
            writer.WriteNumber(PropName_build, __value_Build);
            int __value_InterfaceRevision = value.InterfaceRevision;
            writer.WriteNumber(PropName_interfaceRevision, __value_InterfaceRevision);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] GetApplicationInfoResponseCtorParamInit() =>
        [
           new JsonParameterInfoValues
            {
                Name = "AppID",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "OperatingSystem",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Version",
                ParameterType = typeof(string),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Build",
                ParameterType = typeof(int),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "InterfaceRevision",
                ParameterType = typeof(int),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true,
            }
        ];
    }
}
