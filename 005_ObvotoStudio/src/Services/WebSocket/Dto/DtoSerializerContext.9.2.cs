/*
 * Tells System.Text.Json how to read and write two DTO types, PropertyDescriptorDto and
 * RecordingItemThumbnail, and the RecordingItemType enum (plain and nullable). For each DTO it
 * builds three things: an array of property metadata with typed getters, setters and required or
 * nullability flags; an ordered list of constructor parameters that feeds an object-initializer
 * creator; and a handler that writes the object straight to a Utf8JsonWriter. Public JsonTypeInfo
 * properties resolve their metadata through Options.GetTypeInfo on first read and cache it in a
 * backing field. The Create_ methods build the metadata and mark this context as the resolver it
 * came from.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Dto
{
    internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property metadata for PropertyDescriptorDto. Each entry pairs a
        /// JsonPropertyInfoValues description with a CreatePropertyInfo call bound to the given
        /// options. Each then sets the flags that deserialization enforces: whether the property is
        /// required and whether it may hold null. Indexes 0 to 7 are the order the properties are
        /// registered in.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PropertyDescriptorDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled below. A ninth property needs a
            // larger array, or the assignment to properties[8] throws IndexOutOfRangeException.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).PropertyId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).PropertyId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PropertyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("PropertyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Creates the runtime JsonPropertyInfo from the description, using the options for the
            // converter and naming. The flags set on the next lines change this object after it
            // has been created.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // A required property must appear in the JSON being read. If it is absent,
            // deserialization throws a JsonException instead of leaving the property at its
            // default.
            properties[0].IsRequired = true;
            // Marks the getter and setter as not accepting null. When the options respect nullable
            // annotations, a JSON null for PropertyId is rejected on read and a null value is
            // rejected on write.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).Name,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Name follows the same rules as PropertyId: it must be present and is marked
            // non-nullable.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).DataType,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).DataType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DataType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("DataType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // DataType is likewise required and marked non-nullable in both directions.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Value is typed as JsonNode, so it carries any JSON shape (object, array or
            // primitive) without a fixed CLR type.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Text.Json.Nodes.JsonNode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).Value,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).Value = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("Value", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Text.Json.Nodes.JsonNode), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Text.Json.Nodes.JsonNode>(options, info3);
            // Value is required, but no nullability flags are set, so a JSON null is accepted.
            // This matches its constructor parameter, which is marked nullable.
            properties[3].IsRequired = true;

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ValueInfoDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).ValueInfo,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).ValueInfo = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ValueInfo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("ValueInfo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ValueInfoDto), global::System.Array.Empty<global::System.Type>(), null),
            };
            // ValueInfo is neither required nor restricted on null, so the JSON may leave it out
            // and the property then keeps whatever the object was created with.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ValueInfoDto>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).ReadOnly,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).ReadOnly = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReadOnly",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("ReadOnly", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);
            // ReadOnly is a required bool. Leaving it out fails deserialization, so it can never
            // silently default to false.
            properties[5].IsRequired = true;

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).CategoryId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).CategoryId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CategoryId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("CategoryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CategoryId is optional and carries no nullability flags, so it may be missing or
            // null.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).CanReset,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto)obj).CanReset = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanReset",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto).GetProperty("CanReset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info7);
            // CanReset is required, like ReadOnly.
            properties[7].IsRequired = true;

            return properties;
        }
        /// <summary>
        /// Writes a PropertyDescriptorDto directly to the writer, following the same property order
        /// as the metadata array. The property names come from the PropName_ fields, so a renamed
        /// JSON key has to be changed there.
        /// </summary>
        private void PropertyDescriptorDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto? value)
        {
            // A null DTO is written as a JSON null literal, not an empty object. This keeps the
            // writer valid when the DTO sits inside a property or an array.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            var __value_PropertyId = value.PropertyId;
            // A null string is left out entirely rather than written as null. The output can
            // therefore lack keys that the metadata marks as required for reading.
            if (__value_PropertyId is not null)
            {
                writer.WriteString(PropName_propertyId, __value_PropertyId);
            }

            var __value_Name = value.Name;
            if (__value_Name is not null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }

            var __value_DataType = value.DataType;
            if (__value_DataType is not null)
            {
                writer.WriteString(PropName_dataType, __value_DataType);
            }

            var __value_Value = value.Value;
            if (__value_Value is not null)
            {
                writer.WritePropertyName(PropName_value);
                // Value is handed to the serializer with this context's JsonNode type info, so
                // nested nodes are written with the same options. WritePropertyName must come
                // first because Serialize writes only the value.
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Value, JsonNode);
            }

            global::Obvoto.Studio.Services.WebSocket.Dto.ValueInfoDto? __value_ValueInfo = value.ValueInfo;
            if (__value_ValueInfo is not null)
            {
                writer.WritePropertyName(PropName_valueInfo);
                // ValueInfo is written by its own handler after the property name. A null
                // ValueInfo skips both the name and the value.
                ValueInfoDtoSerializeHandler(writer, __value_ValueInfo);
            }

            // Booleans are value types, so ReadOnly and CanReset are written on every call with no
            // null check.
            writer.WriteBoolean(PropName_readOnly, value.ReadOnly);
            var __value_CategoryId = value.CategoryId;
            if (__value_CategoryId is not null)
            {
                writer.WriteString(PropName_categoryId, __value_CategoryId);
            }

            writer.WriteBoolean(PropName_canReset, value.CanReset);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists the members that the creator sets through an object initializer. Each one has
        /// IsMemberInitializer true, which means it is assigned in the initializer rather than
        /// passed to a real constructor. Position is the index into the args array the creator
        /// receives. ValueInfo and CategoryId are not listed, so their values are assigned through
        /// setters after the object is created.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PropertyDescriptorDtoCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "PropertyId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "DataType",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Value is the only entry marked nullable, matching the property metadata that
                // leaves its nullability open.
                Name = "Value",
                ParameterType = typeof(global::System.Text.Json.Nodes.JsonNode),
                Position = 3,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ReadOnly",
                ParameterType = typeof(bool),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "CanReset",
                ParameterType = typeof(bool),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };
        /// <summary>
        /// Resolves the type info through Options.GetTypeInfo on first access and caches it in
        /// _RecordingItemThumbnail. Later reads reuse the cached instance. The cast holds because
        /// the type info requested is exactly RecordingItemThumbnail.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail> RecordingItemThumbnail
        {
            get => _RecordingItemThumbnail ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail));
        }

        /// <summary>
        /// Builds the type info for RecordingItemThumbnail, or takes one from
        /// TryGetTypeInfoForRuntimeCustomConverter when that call succeeds. In that case the object
        /// metadata below is not built at all.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail> Create_RecordingItemThumbnail(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail>
                {
                    // No parameterless creator is given, so every deserialized thumbnail is built
                    // by the parameterized creator on the next line.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail{ Width = (int)args[0], Height = (int)args[1], Data = (string?)args[2] },
                    PropertyMetadataInitializer = _ => RecordingItemThumbnailPropInit(options),
                    ConstructorParameterMetadataInitializer = RecordingItemThumbnailCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = RecordingItemThumbnailSerializeHandler,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail>(options, objectInfo);
                // A null NumberHandling means the type adds no number-handling rule of its own, so
                // the options decide.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // Set on both branches, so a type info taken from the custom-converter path is also
            // attributed to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RecordingItemThumbnailPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Three entries, Width, Height and Data, so the array length must stay 3.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail)obj).Width,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail)obj).Width = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Width",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail).GetProperty("Width", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // Width and Height are required. A thumbnail missing either one fails to deserialize
            // instead of getting size 0.
            properties[0].IsRequired = true;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail)obj).Height,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail)obj).Height = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Height",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail).GetProperty("Height", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            properties[1].IsRequired = true;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail)obj).Data,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail)obj).Data = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // Data is required and marked non-nullable. When the options respect nullable
            // annotations, a JSON null for it is rejected.
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }
        /// <summary>
        /// Writes the two sizes as numbers and Data as a string. A null thumbnail is written as
        /// JSON null.
        /// </summary>
        private void RecordingItemThumbnailSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemThumbnail? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Width and Height are ints, so they are written on every call and need no null check.
            writer.WriteNumber(PropName_width, value.Width);
            writer.WriteNumber(PropName_height, value.Height);
            var __value_Data = value.Data;
            // A null Data is left out rather than written as null, even though reading requires
            // it.
            if (__value_Data is not null)
            {
                writer.WriteString(PropName_data, __value_Data);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// The three positions 0, 1 and 2 are the indexes that the creator in
        /// Create_RecordingItemThumbnail reads from args.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] RecordingItemThumbnailCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Width",
                ParameterType = typeof(int),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Height",
                ParameterType = typeof(int),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Data is marked non-nullable here, although the creator casts args[2] with
                // string?. That cast lets a null value through the cast itself without throwing.
                Name = "Data",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };
        /// <summary>
        /// Lazily resolves and caches the enum's type info in the same way as the thumbnail
        /// property above.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType> RecordingItemType
        {
            get => _RecordingItemType ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType));
        }

        /// <summary>
        /// Enums are treated as plain values with no property metadata, so only a converter is
        /// needed.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType> Create_RecordingItemType(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType> jsonTypeInfo))
            {
                // Uses the library's built-in enum converter, which by default reads and writes
                // the underlying numeric value.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>(options));
            }

            // As in the object case, the type info records this context as its resolver whichever
            // branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Caches the type info for RecordingItemType? separately, because the serializer treats
        /// the nullable form as its own type, which also accepts JSON null.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>> NullableRecordingItemType
        {
            get => _NullableRecordingItemType ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>>)Options.GetTypeInfo(typeof(global::System.Nullable<global::Obvoto.Studio.Services.WebSocket.Dto.RecordingItemType>));
        }
    }
}
