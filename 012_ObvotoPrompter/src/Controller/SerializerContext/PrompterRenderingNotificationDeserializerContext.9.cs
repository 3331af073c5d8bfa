/*
 * Describes to System.Text.Json how to read and write the immutable notification types
 * PrompterYouTubeChatMessage and ScriptReadyNotification, and gives a cached accessor for
 * ScrollStateNotification. Each type gets two lists: property descriptors with getters and
 * camel-case JSON keys, and constructor parameters in position order. On input, the serializer
 * matches incoming keys to properties and drops each value into an argument array at the
 * parameter's Position. It then calls the constructor once with that array. Every setter throws,
 * so values reach an object only through its constructor. The warning suppressions opened here are
 * closed by the matching restores at the end of the file.
 */
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8603 // Possible null reference return
#pragma warning disable CS8604 // Possible null reference argument
#pragma warning disable SYSLIB1102  // Target type of a JSON serialization operation might not support serialization.
#pragma warning disable SYSLIB1103  // Target type of a JSON deserialization operation might not support deserialization.

#nullable enable annotations

namespace Obvoto.Prompter.Controller.SerializerContext
{
    using System;
    using System.Reflection;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    /// <summary>
    /// Source-generated JsonSerializerContext.
    /// </summary>
    internal partial class PrompterRenderingNotificationDeserializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the nine property descriptors for PrompterYouTubeChatMessage, each bound to the
        /// options passed in. Slot order follows the constructor Position values in
        /// PrompterYouTubeChatMessageCtorParamInit, from Id at 0 to SuperSticker at 8. Keeping that
        /// order lets the two lists be checked against each other line by line when a field is
        /// added or removed.
        /// </summary>
        private static JsonPropertyInfo[] PrompterYouTubeChatMessagePropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below; writing a tenth slot without
            // growing the array throws IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[9];

            // Id is read through the getter and written under the JSON key "id". Converter null
            // means the options supply the string converter. The throwing Setter means a
            // deserialized value can only reach the object as constructor argument 0.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo merges these values with the options into a JsonPropertyInfo; the
            // two nullability flags are then set on the result.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // IsGetNullable false marks the getter's value as non-nullable. When the options
            // respect nullable annotations, serializing a message whose Id is null throws instead
            // of writing null.
            properties[0].IsGetNullable = false;
            // Records that the value stored for Id is non-nullable, in line with IsNullable false
            // on constructor parameter 0.
            properties[0].IsSetNullable = false;

            // SourceId follows the same pattern as Id: key "sourceId", constructor position 1,
            // throwing setter.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).SourceId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SourceId",
                JsonPropertyName = "sourceId",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("SourceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // SourceId is treated as non-nullable in both directions, like Id.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Non-nullable on read, so a null SourceId is rejected when the options respect
            // nullable annotations.
            properties[1].IsGetNullable = false;
            // Non-nullable on the value side, matching constructor parameter 1.
            properties[1].IsSetNullable = false;

            // BroadcasterId has the key "broadcasterId" and constructor position 2. Unlike the
            // three strings around it, it is treated as nullable.
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).BroadcasterId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "BroadcasterId",
                JsonPropertyName = "broadcasterId",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("BroadcasterId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No nullability flags follow, so both stay at the values CreatePropertyInfo gives.
            // This matches IsNullable true for the BroadcasterId constructor parameter.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // MessageType has the key "messageType" and constructor position 3, and is treated as
            // non-nullable.
            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).MessageType,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MessageType",
                JsonPropertyName = "messageType",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("MessageType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Null is rejected on read for MessageType when nullable annotations are respected.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // Non-nullable on the value side, matching constructor parameter 3.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // Username has the key "username" and constructor position 4, and is treated as
            // non-nullable.
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).Username,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Username",
                JsonPropertyName = "username",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("Username", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Username gets the same pair of non-nullable flags as Id, set on this slot and the
            // next line.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // UserColor has the key "userColor" and constructor position 5. It is a nullable
            // string, like BroadcasterId.
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).UserColor,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UserColor",
                JsonPropertyName = "userColor",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("UserColor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Flags are left at their defaults, matching IsNullable true for constructor parameter
            // 5.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);

            // Text has the key "text" and constructor position 6, and is treated as non-nullable.
            var info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).Text,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Text",
                JsonPropertyName = "text",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("Text", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Text gets the non-nullable pair of flags, consistent with constructor parameter 6.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            // SuperChat holds a nested PrompterSuperChatData whose type argument is annotated
            // nullable. Converter null means its shape comes from whatever type info the options
            // resolve for PrompterSuperChatData.
            var info7 = new JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterSuperChatData?>
            {
                // The reflection lookup below passes the plain PrompterSuperChatData type, because
                // a nullable annotation on a reference type does not change the property's runtime
                // type.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).SuperChat,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SuperChat",
                JsonPropertyName = "superChat",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("SuperChat", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData), global::System.Array.Empty<global::System.Type>(), null),
            };
            // No nullability flags are set, in line with IsNullable true on constructor parameter
            // 7.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);

            // SuperSticker has the key "superSticker" and constructor position 8. It is a nullable
            // nested PrompterSuperStickerData, handled the same way as SuperChat.
            var info8 = new JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData?>
            {
                // As with SuperChat, the attribute lookup uses the non-annotated
                // PrompterSuperStickerData type with no index parameters.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage)obj).SuperSticker,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SuperSticker",
                JsonPropertyName = "superSticker",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage).GetProperty("SuperSticker", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData), global::System.Array.Empty<global::System.Type>(), null),
            };
            // This is the last slot; its flags stay at their defaults, matching constructor
            // parameter 8.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);

            // Every slot from 0 to 8 is filled by this point.
            return properties;
        }

        /// <summary>
        /// Lists the nine constructor parameters so the serializer knows which slot of the argument
        /// array each JSON value fills. Each Name equals the PropertyName of the matching property,
        /// which is how a value read for a property is routed to a parameter. Position is the index
        /// the creator reads from the array. HasDefaultValue is false throughout, so no parameter
        /// supplies its own default.
        /// </summary>
        private static JsonParameterInfoValues[] PrompterYouTubeChatMessageCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // Consider the JSON
                // {"id":"a","sourceId":"b","messageType":"m","username":"u","text":"t"}. Slots 0,
                // 1, 3, 4 and 6 receive those strings, and slots 2, 5, 7 and 8 keep the default
                // null unless the options require constructor parameters. Those four are exactly
                // the parameters marked IsNullable true.
                Name = "Id",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "SourceId",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "BroadcasterId",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "MessageType",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Username",
                ParameterType = typeof(string),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "UserColor",
                ParameterType = typeof(string),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "Text",
                ParameterType = typeof(string),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "SuperChat",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "SuperSticker",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Position = 8,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <remarks>
        /// <para>
        /// If the <see cref="JsonSerializerContext.Options"/> instance being used to configure this context
        /// is the <see langword="static" /> <see cref="JsonSerializerOptions.Default"/> instance (the default),
        /// then the resulting type info is cached globally and will be shared across all usages. Otherwise,
        /// a new instance is created that is scoped to this <see cref="PrompterRenderingNotificationDeserializerContext"/> instance.
        /// </para>
        /// </remarks>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification> ScriptReadyNotification => _ScriptReadyNotification ??= (JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification));

        /// <summary>
        /// Builds the JsonTypeInfo for ScriptReadyNotification against the given options. The
        /// ScriptReadyNotification accessor above keeps what Options.GetTypeInfo returns for this
        /// type in its field after the first call. Later calls skip the lookup.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification> Create_ScriptReadyNotification(JsonSerializerOptions options)
        {
            // If the options hold a converter for ScriptReadyNotification added at runtime, this
            // returns true with type info built around that converter. In that case the object
            // description below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.ScriptReadyNotification>(options, out JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification> jsonTypeInfo))
            {
                // Otherwise the type is described as an object built only through its constructor,
                // which takes three ints.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.ScriptReadyNotification>
                {
                    // ObjectCreator is null, so instances come only from the parameterized
                    // creator, which casts args[0], args[1] and args[2] by the Position values in
                    // ScriptReadyNotificationCtorParamInit. For example,
                    // {"wordCount":120,"lineCount":8,"totalHeight":960} gives args [120, 8, 960]
                    // and then new ScriptReadyNotification(120, 8, 960). The property initializer
                    // lambda is not static because it captures options.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.ScriptReadyNotification((int)args[0], (int)args[1], (int)args[2]),
                    PropertyMetadataInitializer = _ => ScriptReadyNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = static () => ScriptReadyNotificationCtorParamInit(),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[]{typeof(int), typeof(int), typeof(int)}, modifiers: null),
                    SerializeHandler = null,
                };

                // CreateObjectInfo merges the object values with the options into typed metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification>(options, objectInfo);
                // Default here means no number-handling override for this type, so the setting
                // from the options applies.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set after both branches, including the runtime-converter one, so any info returned
            // records this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            // The caller receives either the converter-based info or the object info just built.
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the three int properties of ScriptReadyNotification. No nullability flags are
        /// set, since an int is a value type and cannot be null.
        /// </summary>
        private static JsonPropertyInfo[] ScriptReadyNotificationPropInit(JsonSerializerOptions options)
        {
            // Three slots, one for each constructor argument, in the same order as the parameter
            // list.
            var properties = new JsonPropertyInfo[3];

            // WordCount has the key "wordCount" and is read through the getter. Its setter throws,
            // so the value arrives only as constructor argument 0.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).WordCount,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "WordCount",
                JsonPropertyName = "wordCount",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("WordCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Wraps WordCount's values into a JsonPropertyInfo bound to the options.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // LineCount has the key "lineCount" and maps to constructor argument 1.
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).LineCount,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LineCount",
                JsonPropertyName = "lineCount",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("LineCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Fills slot 1 with LineCount's descriptor.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // TotalHeight has the key "totalHeight" and maps to constructor argument 2.
            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).TotalHeight,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TotalHeight",
                JsonPropertyName = "totalHeight",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("TotalHeight", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Fills the last slot, so the array has no null entries.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Returns all three descriptors in constructor order.
            return properties;
        }

        /// <summary>
        /// Declares the three non-nullable int constructor parameters in the order WordCount,
        /// LineCount, TotalHeight. These positions are the indexes the creator lambda in
        /// Create_ScriptReadyNotification casts from.
        /// </summary>
        private static JsonParameterInfoValues[] ScriptReadyNotificationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // A missing key leaves its slot at default(int), which is 0, unless the options
                // require constructor parameters. For example, {"wordCount":5} builds new
                // ScriptReadyNotification(5, 0, 0).
                Name = "WordCount",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "LineCount",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "TotalHeight",
                ParameterType = typeof(int),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <remarks>
        /// <para>
        /// If the <see cref="JsonSerializerContext.Options"/> instance being used to configure this context
        /// is the <see langword="static" /> <see cref="JsonSerializerOptions.Default"/> instance (the default),
        /// then the resulting type info is cached globally and will be shared across all usages. Otherwise,
        /// a new instance is created that is scoped to this <see cref="PrompterRenderingNotificationDeserializerContext"/> instance.
        /// </para>
        /// </remarks>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScrollStateNotification> ScrollStateNotification => _ScrollStateNotification ??= (JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScrollStateNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.ScrollStateNotification));
    }
}
#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Variable assigned but never used
#pragma warning restore CS8603 // Possible null reference return
#pragma warning restore CS8604 // Possible null reference argument
#pragma warning restore SYSLIB1102  // Target type of a JSON serialization operation might not support serialization.
#pragma warning restore SYSLIB1103  // Target type of a JSON deserialization operation might not support deserialization.
