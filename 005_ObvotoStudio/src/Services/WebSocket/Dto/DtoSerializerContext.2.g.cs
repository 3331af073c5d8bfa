namespace Obvoto.Studio.Services.WebSocket.Dto
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Security.Cryptography;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    
    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse> Create_GetSupportedActionsResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse
                    {
                        DeviceId = ((global::System.String)args[0]),
                        Actions = ((global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ActionDescriptorDto>)args[1]),
                        Categories = ((global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>)args[2]),
                    },
                    PropertyMetadataInitializer = _ => GetSupportedActionsResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = GetSupportedActionsResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GetSupportedActionsResponseSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSupportedActionsResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)obj).DeviceId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.String), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ActionDescriptorDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)obj).Actions,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)obj).Actions = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Actions",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse).GetProperty("Actions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ActionDescriptorDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ActionDescriptorDto>>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)obj).Categories,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse)obj).Categories = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Categories",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse).GetProperty("Categories", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>>(options, info2);
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        private void GetSupportedActionsResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedActionsResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            {
                var __value = value.DeviceId;
                if (__value != null)
                {
                    writer.WriteString(PropName_deviceId, __value);
                }
            }

            {
                var __value = value.Actions;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_actions);
                    IReadOnlyListActionDescriptorDtoSerializeHandler(writer, __value);
                }
            }

            {
                var __value = value.Categories;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_categories);
                    IReadOnlyListCategoryDtoSerializeHandler(writer, __value);
                }
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetSupportedActionsResponseCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "DeviceId",
                ParameterType = typeof(global::System.String),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Actions",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ActionDescriptorDto>),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Categories",
                ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest> Create_GetSupportedPropertiesRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest
                    {
                        DeviceId = ((global::System.String)args[0]),
                    },
                    PropertyMetadataInitializer = _ => GetSupportedPropertiesRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = GetSupportedPropertiesRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GetSupportedPropertiesRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>Gets metadata for the <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest" /> type.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest> GetSupportedPropertiesRequest
        {
            get => _GetSupportedPropertiesRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest));
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSupportedPropertiesRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest)obj).DeviceId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.String), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        private void GetSupportedPropertiesRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            {
                var __value = value.DeviceId;
                if (__value != null)
                {
                    writer.WriteString(PropName_deviceId, __value);
                }
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetSupportedPropertiesRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "DeviceId",
                ParameterType = typeof(global::System.String),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse> Create_GetSupportedPropertiesResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse
                    {
                        DeviceId = ((global::System.String)args[0]),
                        Properties = ((global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>)args[1]),
                        Categories = ((global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>)args[2]),
                    },
                    PropertyMetadataInitializer = _ => GetSupportedPropertiesResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = GetSupportedPropertiesResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = GetSupportedPropertiesResponseSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>Gets metadata for the <see cref="global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse" /> type.</summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse> GetSupportedPropertiesResponse
        {
            get => _GetSupportedPropertiesResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse));
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSupportedPropertiesResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse)obj).DeviceId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse)obj).DeviceId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse).GetProperty("DeviceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.String), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse)obj).Properties,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse)obj).Properties = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Properties",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse).GetProperty("Properties", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse)obj).Categories,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse)obj).Categories = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Categories",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse).GetProperty("Categories", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>>(options, info2);
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        private void GetSupportedPropertiesResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetSupportedPropertiesResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            {
                var __value = value.DeviceId;
                if (__value != null)
                {
                    writer.WriteString(PropName_deviceId, __value);
                }
            }

            {
                var __value = value.Properties;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_properties);
                    IReadOnlyListPropertyDescriptorDtoSerializeHandler(writer, __value);
                }
            }

            {
                var __value = value.Categories;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_categories);
                    IReadOnlyListCategoryDtoSerializeHandler(writer, __value);
                }
            }

            writer.WriteEndObject();
        }
    }
}
