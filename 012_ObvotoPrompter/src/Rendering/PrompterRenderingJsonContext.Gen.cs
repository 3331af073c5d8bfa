/*
 * Supplies System.Text.Json with explicit metadata for the prompter's chat rendering types:
 * property getters, JSON names, constructor parameter tables and direct write routines. Type info
 * is obtained lazily: a public property such as PrompterTwitchChatMessage asks Options.GetTypeInfo
 * for its type and caches the result in a private field. A Create_ method first lets a runtime
 * custom converter registered in the options take over. Otherwise it builds the info from a
 * PropInit table for members and a CtorParamInit table for the constructor. Objects are built
 * through their parameterized constructors, and the sticker data's property setters throw if
 * called.
 */
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8765 // Nullability of type doesn't match overridden member (possibly due to nullability attributes).

#nullable disable annotations // Nullable annotations could be missing from types on closed generic reflection and source-gen metadata.

namespace Obvoto.Prompter.Rendering
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Obvoto.Prompter.Rendering;

    /// <summary>
    /// Source-generated JSON context for the rendering assembly.
    /// </summary>
    public partial class PrompterRenderingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cache for the enum's type info. It stays null until the public property of the same name
        /// is first read, and from then on that property returns the stored instance.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> _PrompterThirdPartyEmoteProvider;
        private JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage> _PrompterTwitchChatMessage;

        /// <summary>
        /// Property names are pre-encoded once so the serialize handler can write them without
        /// escaping each name on every call. Each text must match the JsonPropertyName given in the
        /// PropInit table, so the direct write path and the metadata-driven read path use the same
        /// names.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_tier = global::System.Text.Json.JsonEncodedText.Encode("tier");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_amountMicros = global::System.Text.Json.JsonEncodedText.Encode("amountMicros");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_currency = global::System.Text.Json.JsonEncodedText.Encode("currency");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_amountDisplayString = global::System.Text.Json.JsonEncodedText.Encode("amountDisplayString");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_stickerId = global::System.Text.Json.JsonEncodedText.Encode("stickerId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_altText = global::System.Text.Json.JsonEncodedText.Encode("altText");

        /// <summary>
        /// Metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterChatBadge"/>.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatBadge> PrompterChatBadge { get; }

        /// <summary>
        /// Metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterChatFragment"/>.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatFragment> PrompterChatFragment { get; }

        /// <summary>
        /// Metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterChatReplyData"/>.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatReplyData> PrompterChatReplyData { get; }

        /// <summary>
        /// Metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterSuperStickerData"/>.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData> PrompterSuperStickerData { get; }
        /// <summary>
        /// Builds the six member descriptors for the sticker data, in the order StickerId, AltText,
        /// AmountMicros, Currency, AmountDisplayString, Tier. The constructor parameter table and
        /// the serialize handler use the same order. The options are passed through so each
        /// property resolves its converter from them.
        /// </summary>
        private static JsonPropertyInfo[] PrompterSuperStickerDataPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of descriptors filled below. Adding a member
            // without raising it throws IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[6];

            // The getter casts the boxed instance and reads StickerId; the JSON name is the
            // camel-cased "stickerId".
            var info0 = new JsonPropertyInfoValues<global::System.String>
            {
                // The setter always throws, so reading JSON cannot assign this member after
                // construction. Its value has to reach the object through the constructor
                // parameter of the same name. The attribute provider looks the property up by
                // reflection only when attributes are requested, so its name and type must match
                // the real property.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperStickerData)obj).StickerId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StickerId",
                JsonPropertyName = "stickerId",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetProperty("StickerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            // CreatePropertyInfo combines these fixed values with the options, for example the
            // naming policy and converters, into the runtime property descriptor.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            // Marking get and set as non-nullable matters when the options turn on
            // RespectNullableAnnotations: a null StickerId is then rejected when writing and
            // reading. With that option off, these flags have no effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Same pattern for AltText, also a non-nullable string written under "altText".
            var info1 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperStickerData)obj).AltText,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AltText",
                JsonPropertyName = "altText",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetProperty("AltText", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // AmountMicros is read as an Int64 and stored in JSON under "amountMicros".
            var info2 = new JsonPropertyInfoValues<global::System.Int64>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperStickerData)obj).AmountMicros,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AmountMicros",
                JsonPropertyName = "amountMicros",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetProperty("AmountMicros", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int64), global::System.Array.Empty<global::System.Type>(), null),
            };

            // No nullability flags are set, because an Int64 always has a value. A missing JSON
            // property leaves the constructor argument at 0.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int64>(options, info2);

            // Currency is a non-nullable string member under "currency".
            var info3 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperStickerData)obj).Currency,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Currency",
                JsonPropertyName = "currency",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetProperty("Currency", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // AmountDisplayString holds the ready-formatted amount text and is written as a
            // string, independent of AmountMicros.
            var info4 = new JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperStickerData)obj).AmountDisplayString,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AmountDisplayString",
                JsonPropertyName = "amountDisplayString",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetProperty("AmountDisplayString", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info4);
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // Tier is the last member, at index 5, matching constructor position 5.
            var info5 = new JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperStickerData)obj).Tier,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Tier",
                JsonPropertyName = "tier",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetProperty("Tier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Tier is a plain Int32 and, like AmountMicros, has no number handling of its own. It
            // is read and written as a JSON number unless the options say otherwise.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info5);

            // The caller receives all six descriptors. Reading then matches JSON names to these
            // entries and to the constructor parameters.
            return properties;
        }

        /// <summary>
        /// Direct write routine the serializer can call instead of walking the property metadata.
        /// It emits the members in a fixed order with the pre-encoded names. Example: StickerId
        /// "a", AltText "b", AmountMicros 1500000, Currency "USD", AmountDisplayString "$1.50",
        /// Tier 2 gives
        /// {"stickerId":"a","altText":"b","amountMicros":1500000,"currency":"USD","amountDisplayString":"$1.50","tier":2}.
        /// </summary>
        private void PrompterSuperStickerDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.PrompterSuperStickerData value)
        {
            // A null instance becomes a JSON null literal rather than an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Utf8JsonWriter.WriteString writes JSON null when the string is null. This path
            // applies no nullability check of its own.
            writer.WriteString(PropName_stickerId, value.StickerId);
            writer.WriteString(PropName_altText, value.AltText);
            // AmountMicros is an Int64, so it is written as a JSON number. On reading, a number
            // outside the Int64 range, or one with a fractional part, cannot be stored.
            writer.WriteNumber(PropName_amountMicros, value.AmountMicros);
            // Currency is written as text exactly as stored.
            writer.WriteString(PropName_currency, value.Currency);
            writer.WriteString(PropName_amountDisplayString, value.AmountDisplayString);
            // Tier is written as a plain JSON number. The property metadata sets no number
            // handling for it.
            writer.WriteNumber(PropName_tier, value.Tier);
            // Closes the object that WriteStartObject opened. Skipping this leaves the writer in
            // an invalid state for whatever is written next.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the constructor's six parameters. Each Position is the index of that argument
        /// in the array handed to the object creator. Names are matched against the JSON members
        /// when reading. No parameter has a default value, so an absent member leaves its slot at
        /// the type default: null for the strings, 0 for the numbers. When the options enable
        /// RespectRequiredConstructorParameters, an absent member is an error instead.
        /// </summary>
        private static JsonParameterInfoValues[] PrompterSuperStickerDataCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // Position 0 corresponds to properties[0]. Reordering one table without the other
                // would bind JSON values to the wrong arguments.
                Name = "StickerId",
                ParameterType = typeof(global::System.String),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "AltText",
                ParameterType = typeof(global::System.String),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "AmountMicros",
                ParameterType = typeof(global::System.Int64),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Currency",
                ParameterType = typeof(global::System.String),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "AmountDisplayString",
                ParameterType = typeof(global::System.String),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Tier",
                ParameterType = typeof(global::System.Int32),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider"/>.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> PrompterThirdPartyEmoteProvider
        {
            // On first access, the info is resolved through Options.GetTypeInfo and cast to the
            // typed form, then stored in the field. Later reads return the cached instance without
            // asking the options again.
            get => _PrompterThirdPartyEmoteProvider ?? (_PrompterThirdPartyEmoteProvider = (JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider)));
        }

        /// <summary>
        /// Builds the metadata for the emote provider enum, treated as a single JSON value rather
        /// than an object with members.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> Create_PrompterThirdPartyEmoteProvider(JsonSerializerOptions options)
        {
            // A converter for this type supplied at runtime through the options takes precedence.
            // In that case the info it produced is used unchanged, apart from setting the
            // originating resolver below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>(options, out JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> jsonTypeInfo))
            {
                // JsonStringEnumConverter makes the enum appear as its member name string instead
                // of its integer value. ExpandConverter adapts the converter to the options, with
                // the type marked as a non-nullable value type.
                JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>(), options, isNonNullableValueType: true);
                // CreateValueInfo wraps the converter as the whole contract for the type: no
                // properties and no constructor table.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>(options, converter);
            }
            // Both the converter path and the default path tag the info with this context as its
            // source resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage"/>.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage> PrompterTwitchChatMessage
        {
            // Same lazy caching as for the enum. The first read resolves through the options, and
            // later reads return the stored field.
            get => _PrompterTwitchChatMessage ?? (_PrompterTwitchChatMessage = (JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage)));
        }

        /// <summary>
        /// Builds object metadata for a chat message. Unless a runtime converter takes over,
        /// instances can only be created through the eleven-argument constructor.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage> Create_PrompterTwitchChatMessage(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage>(options, out JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage> jsonTypeInfo))
            {
                // ObjectCreator is null, so there is no parameterless construction path. The
                // serializer has to collect all constructor arguments from the JSON before it
                // creates the object.
                var objectInfo = new JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage>
                {
                    // Argument slots 0 to 7 are cast to string, slot 8 to the fragment array, slot
                    // 9 to the reply data and slot 10 to the badge array. These indices must agree
                    // with the Positions in the message's constructor parameter table. The
                    // property initializer ignores its own argument and uses the captured options.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage((string)args[0], (string)args[1], (string)args[2], (string)args[3], (string)args[4], (string)args[5], (string)args[6], (string)args[7], (global::Obvoto.Prompter.Rendering.PrompterChatFragment[])args[8], (global::Obvoto.Prompter.Rendering.PrompterChatReplyData)args[9], (global::Obvoto.Prompter.Rendering.PrompterChatBadge[])args[10]),
                    PropertyMetadataInitializer = _ => PrompterTwitchChatMessagePropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterTwitchChatMessageCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(global::Obvoto.Prompter.Rendering.PrompterChatFragment[]), typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData), typeof(global::Obvoto.Prompter.Rendering.PrompterChatBadge[]) }, null),
                    SerializeHandler = PrompterTwitchChatMessageSerializeHandler,
                };
                // CreateObjectInfo assembles the creator, the member and parameter tables, and the
                // direct write routine into the type info for these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling leaves the setting from the options in force for this
                // type's numeric members.
                jsonTypeInfo.NumberHandling = null;
            }
            // Tags the info with this context on both the converter and the default path before it
            // is handed back.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
