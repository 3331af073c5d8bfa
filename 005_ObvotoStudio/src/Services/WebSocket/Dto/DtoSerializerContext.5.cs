/*
 * Holds the System.Text.Json metadata and direct JSON writers for several WebSocket DTOs, as one
 * part of a partial serializer context. A lazily stored JsonTypeInfo property asks Options for a
 * type's metadata. A Create_ method builds it from one description that ties together four pieces:
 * a creator fed an argument array, a PropInit method listing each property's getter, setter and
 * flags, a CtorParamInit method whose positions index that array, and a SerializeHandler that
 * writes the object straight to a Utf8JsonWriter. The positions, the args indexes and the
 * properties array order must stay aligned for each type.
 */
#pragma warning disable CS1591

namespace Obvoto.Studio.Services.WebSocket.Dto
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    using Nodes = System.Text.Json.Nodes;

    internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// The DeviceDtoSerializeHandler
        /// </summary>
        /// <param name="writer">The writer<see cref="Utf8JsonWriter"/></param>
        /// <param name="value">The value<see cref="global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto"/></param>
        private void DeviceDtoSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto value)
        {
            // Writes a DeviceDto as one JSON object holding only its non-null string properties; a
            // null DeviceDto becomes the JSON literal null instead of an object.
            if (value == null)
            {
                // Returning right after the null token keeps the writer from opening an object for
                // a missing value, which would leave the output unbalanced.
                writer.WriteNullValue();
                return;
            }

            // Start and end calls must pair up; each block below writes at most one property
            // between them, and none of them can return early.
            writer.WriteStartObject();
            // Each property is read once into a local, so the null test and the write use the same
            // value. A null property is left out entirely rather than written as null: a device
            // whose Name is null yields an object with no name key.
            var __value_DeviceId = value.DeviceId;
            if (__value_DeviceId != null)
            {
                // The key is whatever the PropName_deviceId field holds; this handler writes it as
                // given and does not apply the options' naming policy.
                writer.WriteString(PropName_deviceId, __value_DeviceId);
            }

            // Same pattern as DeviceId: written only when non-null.
            var __value_DeviceClass = value.DeviceClass;
            if (__value_DeviceClass != null)
            {
                writer.WriteString(PropName_deviceClass, __value_DeviceClass);
            }

            // DeviceType follows the same skip-on-null rule.
            var __value_DeviceType = value.DeviceType;
            if (__value_DeviceType != null)
            {
                writer.WriteString(PropName_deviceType, __value_DeviceType);
            }

            // PropName_name is also used by GetApplicationInfoResponseSerializeHandler, so
            // changing that field renames the key in both objects.
            var __value_Name = value.Name;
            if (__value_Name != null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }

            // Status is the last key written, so it always comes after the other four in the
            // output.
            var __value_Status = value.Status;
            if (__value_Status != null)
            {
                writer.WriteString(PropName_status, __value_Status);
            }

            // Closing the object is needed even when every property was null, which yields an
            // empty object {}.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The DeviceDtoCtorParamInit
        /// </summary>
        /// <returns>The <see cref="JsonParameterInfoValues[]"/></returns>
        private static JsonParameterInfoValues[] DeviceDtoCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Describes the five values handed to the DeviceDto creator in args order 0 to 4,
                // all strings with IsNullable false. IsMemberInitializer true means each is
                // assigned through an object initializer rather than passed to a real constructor
                // parameter. A fresh array is built on every call.
                Name = "DeviceId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "DeviceClass",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "DeviceType",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "Status",
                ParameterType = typeof(string),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Gets the EnumValueDto
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> EnumValueDto => this._EnumValueDto ??= (JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto));

        /// <summary>
        /// The Create_EnumValueDto
        /// </summary>
        /// <param name="options">The options<see cref="JsonSerializerOptions"/></param>
        /// <returns>The <see cref="JsonTypeInfo{EnumValueDto}"/></returns>
        private JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> Create_EnumValueDto(JsonSerializerOptions options)
        {
            // If the helper supplies a JsonTypeInfo for EnumValueDto, that one is kept and the
            // description below is skipped; only when it returns false is the metadata built here.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> jsonTypeInfo))
            {
                // ObjectCreator is null because instances are made only through the parameterized
                // creator, which receives the values already read from JSON.
                JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto()
                    {
                        // args is ordered by EnumValueDtoCtorParamInit: index 0 is Value and index
                        // 1 is DisplayName. Reordering one side without the other would cast a
                        // string to JsonNode, or a JsonNode to string, and throw
                        // InvalidCastException.
                        Value = (Nodes.JsonNode)args[0],
                        DisplayName = (string)args[1],
                    },
                    PropertyMetadataInitializer = _ => EnumValueDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = EnumValueDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = EnumValueDtoSerializeHandler
                };

                // CreateObjectInfo binds the description to these options. The property and
                // parameter initializers are passed as delegates, so EnumValueDtoPropInit runs
                // only when the library invokes it, using the options captured in the lambda.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>(options, objectInfo);
                // Null means no type-level override, so number reading and writing for this type
                // follow the options' own setting.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, so a type info supplied by the helper is also marked as coming
            // from this context.
            jsonTypeInfo.OriginatingResolver = this;
            // Returned to the caller of Create_EnumValueDto; the EnumValueDto property stores
            // whatever Options.GetTypeInfo hands back for this type.
            return jsonTypeInfo;
        }

        /// <summary>
        /// The EnumValueDtoPropInit
        /// </summary>
        /// <param name="options">The options<see cref="JsonSerializerOptions"/></param>
        /// <returns>The <see cref="JsonPropertyInfo[]"/></returns>
        private static JsonPropertyInfo[] EnumValueDtoPropInit(JsonSerializerOptions options)
        {
            // Two slots, one per JSON property, in the same order as the constructor parameter
            // positions.
            var properties = new JsonPropertyInfo[2];

            // Value is typed JsonNode, so it can carry any JSON token; Converter null lets the
            // options choose the converter for JsonNode.
            var info0 = new JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonNode>
            {
                // Getter and Setter cast the boxed instance to EnumValueDto, so they must only
                // receive that type. JsonPropertyName null means the JSON name comes from
                // PropertyName and the options' naming policy when reading.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EnumValueDto),
                Converter = null,
                Getter = static obj => ((EnumValueDto)obj).Value,
                Setter = static (obj, value) =>
                {
                    ((EnumValueDto)obj).Value = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto).GetProperty("Value", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Text.Json.Nodes.JsonNode), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Turns the plain description into a JsonPropertyInfo bound to the given options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Required on read: a payload without the Value key fails to deserialize. Its
            // nullability flags are left at their defaults, unlike DisplayName, matching
            // IsNullable true on its parameter.
            properties[0].IsRequired = true;

            // DisplayName is a plain string handled by the options' string converter.
            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(EnumValueDto),
                Converter = null,
                Getter = static obj => ((EnumValueDto)obj).DisplayName,
                Setter = static (obj, value) =>
                {
                    ((EnumValueDto)obj).DisplayName = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto).GetProperty("DisplayName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Stored at index 1, matching DisplayName's position 1 in the constructor parameter
            // list.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // A payload that omits DisplayName fails to deserialize.
            properties[1].IsRequired = true;
            // Clearing both nullability flags marks DisplayName as non-nullable, so options that
            // enforce nullable annotations can reject a null for it.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // The array is built anew on each call; nothing here caches it.
            return properties;
        }

        /// <summary>
        /// The EnumValueDtoSerializeHandler
        /// </summary>
        /// <param name="writer">The writer<see cref="Utf8JsonWriter"/></param>
        /// <param name="value">The value<see cref="global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto"/></param>
        private void EnumValueDtoSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto value)
        {
            // Writes an EnumValueDto directly; a null instance becomes JSON null and each null
            // member is omitted.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Value is read once so the null check and the nested write use the same node.
            var __value_Value = value.Value;
            if (__value_Value != null)
            {
                // Value is a JSON tree, not a string, so the key is written first and the node is
                // then serialized in place with this context's JsonNode metadata. An array or
                // object node therefore nests inside this object; a node holding 3 writes the
                // number 3.
                writer.WritePropertyName(PropName_value);
                JsonSerializer.Serialize(writer, __value_Value, this.JsonNode);
            }

            var __value_DisplayName = value.DisplayName;
            if (__value_DisplayName != null)
            {
                // DisplayName is a string, so it is written as one key and value; with Value null
                // and DisplayName "Three" the object holds only the display-name key.
                writer.WriteString(PropName_displayName, __value_DisplayName);
            }

            // Pairs with the WriteStartObject above; with both members null the output is {}.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The EnumValueDtoCtorParamInit
        /// </summary>
        /// <returns>The <see cref="JsonParameterInfoValues[]"/></returns>
        private static JsonParameterInfoValues[] EnumValueDtoCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Value is the only parameter here with IsNullable true, matching JsonNode, where
                // a JSON null reads back as a C# null.
                Name = "Value",
                ParameterType = typeof(global::System.Text.Json.Nodes.JsonNode),
                Position = 0,
                IsNullable = true,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "DisplayName",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Gets the GetApplicationInfoResponse
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> GetApplicationInfoResponse => this._GetApplicationInfoResponse ??= (JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse));

        /// <summary>
        /// The Create_GetApplicationInfoResponse
        /// </summary>
        /// <param name="options">The options<see cref="JsonSerializerOptions"/></param>
        /// <returns>The <see cref="JsonTypeInfo{GetApplicationInfoResponse}"/></returns>
        private JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> Create_GetApplicationInfoResponse(JsonSerializerOptions options)
        {
            // Same lookup as for EnumValueDto: a type info from the helper wins, and the metadata
            // below is built only when it returns false.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> jsonTypeInfo))
            {
                // As with EnumValueDto, no parameterless ObjectCreator is given; every instance
                // comes from the initializer-based creator.
                JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse()
                    {
                        // Indexes follow GetApplicationInfoResponseCtorParamInit, from 0 for AppID
                        // to 5 for InterfaceRevision. Build and InterfaceRevision are unboxed from
                        // object, so their slots must hold a boxed int; null or another numeric
                        // type would throw.
                        AppID = (string)args[0],
                        OperatingSystem = (string)args[1],
                        Name = (string)args[2],
                        Version = (string)args[3],
                        Build = (int)args[4],
                        InterfaceRevision = (int)args[5],
                    },
                    PropertyMetadataInitializer = _ => GetApplicationInfoResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = GetApplicationInfoResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GetApplicationInfoResponseSerializeHandler
                };

                // Binds this description to the options; the property list is produced later
                // through the PropertyMetadataInitializer delegate.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse>(options, objectInfo);
                // No type-level number handling; the options' setting applies to Build and
                // InterfaceRevision.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks the result as produced by this context, on both the helper path and the built
            // path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The GetApplicationInfoResponsePropInit
        /// </summary>
        /// <param name="options">The options<see cref="JsonSerializerOptions"/></param>
        /// <returns>The <see cref="JsonPropertyInfo[]"/></returns>
        private static JsonPropertyInfo[] GetApplicationInfoResponsePropInit(JsonSerializerOptions options)
        {
            // Six slots in the same order as the constructor positions and as the serialize
            // handler's write order.
            var properties = new JsonPropertyInfo[6];

            // AppID is the only member here with an explicit JSON name, "appID", so its key on
            // read does not depend on the naming policy; the others rely on PropertyName and the
            // policy.
            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((GetApplicationInfoResponse)obj).AppID,
                Setter = static (obj, value) =>
                {
                    ((GetApplicationInfoResponse)obj).AppID = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppID",
                JsonPropertyName = "appID",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("AppID", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Index 0 matches AppID's position 0 and args[0] in the creator.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // AppID, OperatingSystem, Name and Version all follow this pattern: a missing key
            // fails reading, and clearing both nullability flags lets options that respect
            // nullable annotations reject a null.
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((GetApplicationInfoResponse)obj).OperatingSystem,
                Setter = static (obj, value) =>
                {
                    ((GetApplicationInfoResponse)obj).OperatingSystem = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OperatingSystem",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("OperatingSystem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Index 1 matches OperatingSystem's position 1 and args[1].
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((GetApplicationInfoResponse)obj).Name,
                Setter = static (obj, value) =>
                {
                    ((GetApplicationInfoResponse)obj).Name = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Index 2 matches Name's position 2 and args[2].
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((GetApplicationInfoResponse)obj).Version,
                Setter = static (obj, value) =>
                {
                    ((GetApplicationInfoResponse)obj).Version = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Version",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("Version", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Index 3 matches Version's position 3 and args[3].
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsRequired = true;
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // Build is an int, so Converter null picks the options' Int32 converter and
            // NumberHandling null lets the options decide whether quoted numbers are accepted.
            var info4 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((GetApplicationInfoResponse)obj).Build,
                Setter = static (obj, value) =>
                {
                    ((GetApplicationInfoResponse)obj).Build = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Build",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("Build", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            // Only IsRequired is set for the int members; the nullability flags are left alone
            // because an int cannot hold null.
            properties[4].IsRequired = true;

            // InterfaceRevision is described exactly like Build, at the last index.
            var info5 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(GetApplicationInfoResponse),
                Converter = null,
                Getter = static obj => ((GetApplicationInfoResponse)obj).InterfaceRevision,
                Setter = static (obj, value) =>
                {
                    ((GetApplicationInfoResponse)obj).InterfaceRevision = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InterfaceRevision",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse).GetProperty("InterfaceRevision", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);
            // A payload missing InterfaceRevision fails to deserialize, even though the int would
            // otherwise default to 0.
            properties[5].IsRequired = true;

            // All six slots are filled by this point; a slot left empty would be a null entry in
            // the returned array.
            return properties;
        }

        /// <summary>
        /// The GetApplicationInfoResponseSerializeHandler
        /// </summary>
        /// <param name="writer">The writer<see cref="Utf8JsonWriter"/></param>
        /// <param name="value">The value<see cref="global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse"/></param>
        private void GetApplicationInfoResponseSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.GetApplicationInfoResponse value)
        {
            // Writes a GetApplicationInfoResponse directly: a null instance becomes JSON null,
            // null strings are omitted, and both ints are always written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // AppID is written under PropName_appID, matching the explicit "appID" name used when
            // reading.
            var __value_AppID = value.AppID;
            if (__value_AppID != null)
            {
                writer.WriteString(PropName_appID, __value_AppID);
            }

            // OperatingSystem, Name and Version follow the same skip-on-null rule as AppID.
            var __value_OperatingSystem = value.OperatingSystem;
            if (__value_OperatingSystem != null)
            {
                writer.WriteString(PropName_operatingSystem, __value_OperatingSystem);
            }

            var __value_Name = value.Name;
            if (__value_Name != null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }

            var __value_Version = value.Version;
            if (__value_Version != null)
            {
                writer.WriteString(PropName_version, __value_Version);
            }

            // Build and InterfaceRevision are value types, so they are written every time, even
            // when 0. With Version null and Build 12, the object holds appID, operatingSystem,
            // name, build 12 and interfaceRevision, with no version key.
            writer.WriteNumber(PropName_build, value.Build);
            writer.WriteNumber(PropName_interfaceRevision, value.InterfaceRevision);
            // Closes the object opened above; both number writes run before it on every non-null
            // path.
            writer.WriteEndObject();
        }

        /// <summary>
        /// The GetApplicationInfoResponseCtorParamInit
        /// </summary>
        /// <returns>The <see cref="JsonParameterInfoValues[]"/></returns>
        private static JsonParameterInfoValues[] GetApplicationInfoResponseCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Positions 0 to 5 define the args indexes the creator reads; the two int
                // parameters use typeof(int) so the values arrive as boxed ints that the creator's
                // casts can unbox.
                Name = "AppID",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "OperatingSystem",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "Version",
                ParameterType = typeof(string),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "Build",
                ParameterType = typeof(int),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "InterfaceRevision",
                ParameterType = typeof(int),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Gets the GetDevicesRequest
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest> GetDevicesRequest => this._GetDevicesRequest ??= (JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.GetDevicesRequest));
    }
}
#pragma warning restore CS1591
