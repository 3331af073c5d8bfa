/*
 * Describes to System.Text.Json how AudioInformation, CategoryDto and ChatBroadcastInformation are
 * read and written, and exposes cached JsonTypeInfo properties for CategoryDto,
 * ChatBroadcastInformation and ChatBroadcastPatch. A public property getter asks Options for the
 * type's metadata and keeps the cast result in its backing field. Each Create_ method builds that
 * metadata from three helpers of the same type: a PropInit method for per-property rules, a
 * CtorParamInit method for the positional argument layout, and a SerializeHandler that writes the
 * object directly. On read, values are gathered into an argument array and passed to the creator
 * lambda, whose indexes must match the Position values in CtorParamInit. On write, the handler
 * emits names from the shared PropName_ fields in a fixed order.
 */
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

#nullable enable annotations
#pragma warning disable CS0618 // Suppress warnings about [Obsolete] members. Members obsoleted on STJ v8 are used in v9 for backward compatibility.

namespace Obvoto.Studio.Services.WebSocket.Dto
{
    /// <summary>
    /// Source-generated JSON serialization context for all WebSocket DTOs.
    /// </summary>
    internal partial class DtoSerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns the contract for AudioInformation; the same steps are repeated for the other DTO
        /// types below, so a change to this pattern usually has to be made in each Create_ method.
        /// </summary>
        private JsonTypeInfo<AudioInformation> Create_AudioInformation(JsonSerializerOptions options)
        {
            // If the options carry a converter registered for AudioInformation at runtime, that
            // converter's type info is returned and none of the metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation> jsonTypeInfo))
            {
                // Only reached when no runtime converter applies; the values here become the
                // object contract that drives both reading and writing.
                var objectInfo = new JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation>
                {
                    // No parameterless creator is given, so deserialization first collects every
                    // bound value and then builds the instance in one step through the
                    // parameterized creator below.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation
                    {
                        // args[0] and args[1] are filled by position as declared in
                        // AudioInformationCtorParamInit (LevelLeftPercentage at 0,
                        // LevelRightPercentage at 1); swapping either side alone would put the
                        // left level into the right property or fail the unboxing cast.
                        LevelLeftPercentage = (int)args[0],
                        LevelRightPercentage = (int)args[1],
                    },
                    PropertyMetadataInitializer = _ => AudioInformationPropInit(options),
                    ConstructorParameterMetadataInitializer = AudioInformationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(Obvoto.Studio.Services.WebSocket.Dto.AudioInformation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AudioInformationSerializeHandler
                };

                // Builds the object type info from the collected values; the property and
                // parameter initializers are stored as delegates rather than run immediately.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation>(options, objectInfo);
                // A null NumberHandling sets no type-level override, so int values follow the
                // per-property setting (default here) and the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so type info that came from a runtime converter is also
            // recorded as produced by this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds one JsonPropertyInfo per serialized member; the array length must equal the
        /// number of entries filled in, or an unset slot would be left null.
        /// </summary>
        private static JsonPropertyInfo[] AudioInformationPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // Getter and Setter cast the boxed object back to AudioInformation; they are used on
            // the metadata path when the SerializeHandler fast path is not taken.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation)obj).LevelLeftPercentage,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation)obj).LevelLeftPercentage = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LevelLeftPercentage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation).GetProperty("LevelLeftPercentage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo binds the metadata to the given options, which supply naming and
            // number handling for this int property.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // Marked required, so a JSON object without LevelLeftPercentage is rejected with a
            // JsonException when read; for example {"LevelRightPercentage":40} fails instead of
            // leaving the left level at 0.
            properties[0].IsRequired = true;

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation)obj).LevelRightPercentage,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation)obj).LevelRightPercentage = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LevelRightPercentage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation).GetProperty("LevelRightPercentage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            // Both AudioInformation members are required, so only an object carrying both levels
            // deserializes.
            properties[1].IsRequired = true;
            return properties;
        }
        /// <summary>
        /// Writes AudioInformation straight to the Utf8JsonWriter without going through
        /// per-property metadata; a null instance becomes a JSON null rather than an empty object.
        /// </summary>
        private void AudioInformationSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.AudioInformation value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Both levels are always written as plain integers in fixed order, with no range
            // check; a value of 150 or -5 is written as is.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_levelLeftPercentage, value.LevelLeftPercentage);
            writer.WriteNumber(PropName_levelRightPercentage, value.LevelRightPercentage);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the creator's arguments; each Position is the index used in the creator
        /// lambda's args array.
        /// </summary>
        private static JsonParameterInfoValues[] AudioInformationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // IsMemberInitializer marks the value as assigned through the object initializer
                // rather than passed to a real constructor parameter, matching the creator lambda
                // above.
                Name = "LevelLeftPercentage",
                ParameterType = typeof(int),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "LevelRightPercentage",
                ParameterType = typeof(int),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<CategoryDto> CategoryDto
        {
            // The first read resolves the metadata through Options.GetTypeInfo and stores it in
            // _CategoryDto; later reads return the stored instance without another lookup.
            get => _CategoryDto ??= (JsonTypeInfo<CategoryDto>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto));
        }

        /// <summary>
        /// Follows the same steps as Create_AudioInformation, with three members instead of two.
        /// </summary>
        private JsonTypeInfo<CategoryDto> Create_CategoryDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto
                    {
                        // Argument order is CategoryId at 0, Name at 1 and CanReset at 2, the same
                        // positions declared in CategoryDtoCtorParamInit.
                        CategoryId = (string)args[0],
                        Name = (string)args[1],
                        CanReset = (bool)args[2],
                    },
                    PropertyMetadataInitializer = _ => CategoryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = CategoryDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(Obvoto.Studio.Services.WebSocket.Dto.CategoryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CategoryDtoSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] CategoryDtoPropInit(JsonSerializerOptions options)
        {
            // Three slots, one each for CategoryId, Name and CanReset.
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto)obj).CategoryId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto)obj).CategoryId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CategoryId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto).GetProperty("CategoryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Both string properties use the options' default string handling, since Converter is
            // null.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Required: reading an object without CategoryId throws a JsonException.
            properties[0].IsRequired = true;
            // These two flags mark CategoryId as non-nullable, so when the options enforce
            // nullable annotations a JSON null for it is rejected on read and a null value is
            // rejected on write; without that option they have no effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto)obj).Name,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Name is both required and non-nullable in the same way as CategoryId.
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto)obj).CanReset,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto)obj).CanReset = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CanReset",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto).GetProperty("CanReset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CanReset is a bool, so it has no nullability flags; it is still required to be
            // present in the JSON.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);
            properties[2].IsRequired = true;
            return properties;
        }
        /// <summary>
        /// Writes a CategoryDto straight to the writer; unlike the int and bool members, a string
        /// member that is null is left out of the object entirely instead of being written as null.
        /// </summary>
        private void CategoryDtoSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.CategoryDto value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // For example, CategoryId null, Name "Audio" and CanReset true produce an object
            // containing only the Name and CanReset entries.
            if (value.CategoryId is not null)
            {
                writer.WriteString(PropName_categoryId, value.CategoryId);
            }

            if (value.Name is not null)
            {
                writer.WriteString(PropName_name, value.Name);
            }

            // CanReset is a value type, so it is always written, whether true or false.
            writer.WriteBoolean(PropName_canReset, value.CanReset);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Three argument descriptions whose Position values 0 to 2 match the args indexes in the
        /// CategoryDto creator lambda.
        /// </summary>
        private static JsonParameterInfoValues[] CategoryDtoCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "CategoryId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "CanReset",
                ParameterType = typeof(bool),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<ChatBroadcastInformation> ChatBroadcastInformation
        {
            // Cached in _ChatBroadcastInformation on first use in the same way as the CategoryDto
            // property.
            get => _ChatBroadcastInformation ??= (JsonTypeInfo<ChatBroadcastInformation>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation));
        }

        /// <summary>
        /// Builds the ChatBroadcastInformation contract; it has four serialized properties but only
        /// three creator arguments.
        /// </summary>
        private JsonTypeInfo<ChatBroadcastInformation> Create_ChatBroadcastInformation(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>(options, out JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation
                    {
                        // Only BroadcastId, ViewerCount and IsEnabled pass through args; Title is
                        // not in the initializer, so when read it is assigned afterwards through
                        // its Setter in the property metadata.
                        BroadcastId = (string)args[0],
                        ViewerCount = (int)args[1],
                        IsEnabled = (bool)args[2],
                    },
                    PropertyMetadataInitializer = _ => ChatBroadcastInformationPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatBroadcastInformationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ChatBroadcastInformationSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] ChatBroadcastInformationPropInit(JsonSerializerOptions options)
        {
            // Four slots: BroadcastId, Title, ViewerCount and IsEnabled, in the same order the
            // handler writes them.
            var properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).BroadcastId,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).BroadcastId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "BroadcastId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation).GetProperty("BroadcastId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // BroadcastId is set up like CategoryDto's strings: required and non-nullable for both
            // get and set.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).Title,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Title is neither required nor flagged for nullability, so an object without Title
            // still deserializes and Title keeps whatever value the new instance holds.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).ViewerCount,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).ViewerCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ViewerCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation).GetProperty("ViewerCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
            // ViewerCount is required, so an object that omits it fails to deserialize rather than
            // defaulting to 0.
            properties[2].IsRequired = true;

            var info3 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).IsEnabled,
                Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation)obj).IsEnabled = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsEnabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation).GetProperty("IsEnabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
            // IsEnabled is required in the same way; of the four properties only Title may be
            // absent on read.
            properties[3].IsRequired = true;
            return properties;
        }
        /// <summary>
        /// Writes a ChatBroadcastInformation straight to the writer; a null instance becomes a JSON
        /// null.
        /// </summary>
        private void ChatBroadcastInformationSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // A null BroadcastId is skipped rather than written as null, matching the CategoryDto
            // handler's treatment of strings.
            if (value.BroadcastId is not null)
            {
                writer.WriteString(PropName_broadcastId, value.BroadcastId);
            }

            // A null Title is also omitted, so an instance with no title produces an object with
            // three entries: BroadcastId, ViewerCount and IsEnabled.
            if (value.Title is not null)
            {
                writer.WriteString(PropName_title, value.Title);
            }

            // ViewerCount and IsEnabled are value types and are always written.
            writer.WriteNumber(PropName_viewerCount, value.ViewerCount);

            writer.WriteBoolean(PropName_isEnabled, value.IsEnabled);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists three arguments; Title is deliberately absent, which is why the creator lambda has
        /// no Title assignment and uses indexes 0 to 2 only.
        /// </summary>
        private static JsonParameterInfoValues[] ChatBroadcastInformationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "BroadcastId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "ViewerCount",
                ParameterType = typeof(int),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "IsEnabled",
                ParameterType = typeof(bool),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<ChatBroadcastPatch> ChatBroadcastPatch
        {
            // Resolves ChatBroadcastPatch metadata through Options on first access and stores it
            // in _ChatBroadcastPatch for later reads.
            get => _ChatBroadcastPatch ??= (JsonTypeInfo<ChatBroadcastPatch>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch));
        }
    }
}
