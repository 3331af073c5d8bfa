/*
 * Supplies System.Text.Json contract metadata for the third-party emote types, so that they can be
 * serialized and deserialized without reflection-based contract discovery. The emote element type
 * is described by two tables: one for its eight read-only properties and one for its eight
 * constructor parameters. The serializer pairs these entries by name to rebuild an emote through
 * its constructor. The array, provider enum and emote-set types each have a factory that first
 * checks for a runtime custom converter, builds a default contract otherwise, and tags the result
 * with this context as its resolver.
 */
#pragma warning disable CS8765, CS0169, SYSLIB1100, SYSLIB1101
namespace Obvoto.Prompter.Controller.SerializerContext
{
    internal partial class PrompterRenderingNotificationDeserializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property contract for PrompterThirdPartyEmote, one entry per property, from
        /// the given options. Each entry's getter casts the boxed instance and reads one property,
        /// and each setter throws. Values therefore reach a new emote only through constructor
        /// arguments, which are matched by name against the list in
        /// PrompterThirdPartyEmoteCtorParamInit. Its signature matches the shape passed as
        /// PropertyMetadataInitializer for the emote set further down.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterThirdPartyEmotePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below, which is eight,
            // indices 0 to 7. Adding a property without growing the array throws
            // IndexOutOfRangeException, and shrinking it without removing an entry does the same.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            // Contract for Id. The C# name "Id" links this property to the constructor parameter
            // of the same name. The JSON name "id" is the key that is actually read and written.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                // A null Converter means the string converter comes from the options. Null
                // IgnoreCondition and NumberHandling leave the options-level policies in force,
                // and the attribute factory looks up the property reflectively only when attribute
                // data is requested.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("Id",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            // CreatePropertyInfo binds these values to the options, so the resulting entry belongs
            // to that options instance.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            // Marks the getter as non-nullable. When the options respect nullable annotations,
            // writing an emote whose Id is null fails instead of emitting JSON null.
            properties[0].IsGetNullable = false;
            // Likewise marks the value as non-nullable on read, so a JSON null for "id" is
            // rejected when the options respect nullable annotations.
            properties[0].IsSetNullable = false;

            // Contract for Name, built the same way as Id. It is keyed "name" in JSON and matched
            // by "Name" to its constructor argument.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).Name,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = "name",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("Name",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Stored at index 1, following declaration order.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            // Non-nullable on write, so a null Name is rejected only when the options enforce
            // nullable annotations.
            properties[1].IsGetNullable = false;
            // Non-nullable on read under the same option.
            properties[1].IsSetNullable = false;
            // Contract for Width as a 32-bit integer. No nullability flags are set for it or the
            // other value-type entries, because an int or bool can never hold null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).Width,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Width",
                JsonPropertyName = "width",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("Width",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Index 2. With NumberHandling left null, a quoted number such as "28" is accepted
            // only if the options allow reading numbers from strings.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info2);
            // Contract for Height, keyed "height", which is handled exactly like Width.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).Height,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Height",
                JsonPropertyName = "height",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("Height",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Index 3.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info3);
            // Contract for Animated, a bool keyed "animated". The default bool converter accepts
            // only JSON true or false tokens.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).Animated,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Animated",
                JsonPropertyName = "animated",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("Animated",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Index 4.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info4);
            // Contract for ZeroWidth, keyed "zeroWidth". The camel-case JSON name differs from the
            // C# name only in its first letter.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).ZeroWidth,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ZeroWidth",
                JsonPropertyName = "zeroWidth",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("ZeroWidth",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Index 5.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info5);
            // Contract for Modifier, a bool keyed "modifier".
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).Modifier,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Modifier",
                JsonPropertyName = "modifier",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("Modifier",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Index 6.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info6);
            // Contract for MaxScale, an int keyed "maxScale".
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote)obj).MaxScale,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "MaxScale",
                JsonPropertyName = "maxScale",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote).GetProperty("MaxScale",
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Index 7, the last slot, which fills the eight-element array.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info7);
            // The entries are returned in the same order as the constructor positions 0 to 7, so
            // index i and Position i describe the same member.
            return properties;
        }

        /// <summary>
        /// Describes the emote constructor's eight parameters in call order. Position fixes which
        /// slot of the argument array each value fills, and Name is what pairs a parameter with the
        /// property entry of the same name. No parameter declares a default value. IsNullable false
        /// on the two strings mirrors the property nullability flags. A JSON object that omits a
        /// key leaves that argument at the type's default, such as 0 or false, unless the options
        /// require constructor parameters to be present.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterThirdPartyEmoteCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Position 0 holds the string Id. Reordering the constructor's parameters requires
                // updating these positions, because otherwise values would be passed to the wrong
                // arguments.
                Name = "Id",
                ParameterType = typeof(global::System.String),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(global::System.String),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Width",
                ParameterType = typeof(global::System.Int32),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Height",
                ParameterType = typeof(global::System.Int32),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Animated",
                ParameterType = typeof(global::System.Boolean),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "ZeroWidth",
                ParameterType = typeof(global::System.Boolean),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Modifier",
                ParameterType = typeof(global::System.Boolean),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "MaxScale",
                ParameterType = typeof(global::System.Int32),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]> PrompterThirdPartyEmoteArray => _PrompterThirdPartyEmoteArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]));

        /// <summary>
        /// Builds the contract for an array of emotes. If the runtime custom converter check
        /// returns false, it creates standard array metadata whose elements use the emote contract
        /// resolved through the same options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]> Create_PrompterThirdPartyEmoteArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Only when this check returns false is the default array contract built. Otherwise
            // the type info it produced is used as-is.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]> jsonTypeInfo))
            {
                // A null ObjectCreator and a null SerializeHandler mean that no custom
                // construction or fast-path writer is supplied, so the array converter builds and
                // writes the array itself.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                // CreateArrayInfo takes the element type as its type argument. Each element is
                // read or written through the options' type info for PrompterThirdPartyEmote.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote>(options, objectInfo);
                // Clearing NumberHandling makes the array inherit the number policy from the
                // options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even a type info obtained from the custom converter check
            // is attributed to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> PrompterThirdPartyEmoteProvider => _PrompterThirdPartyEmoteProvider ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider));

        /// <summary>
        /// Builds the contract for the PrompterThirdPartyEmoteProvider enum as a single JSON value
        /// rather than an object.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> Create_PrompterThirdPartyEmoteProvider(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider> jsonTypeInfo))
            {
                // The string-enum converter makes the enum read and write as member names instead
                // of integers. It is passed through ExpandConverter flagged as an enum.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>(), options, isEnum: true);
                // CreateValueInfo wraps that converter directly, so the enum has no property
                // metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider>(options, converter);
            }

            // Tags the enum contract with this context on either branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet> PrompterThirdPartyEmoteSet => _PrompterThirdPartyEmoteSet ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet));

        /// <summary>
        /// Builds the contract for PrompterThirdPartyEmoteSet, which is created only through its
        /// four-argument constructor.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet> Create_PrompterThirdPartyEmoteSet(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet> jsonTypeInfo))
            {
                // ObjectCreator is null, so there is no parameterless path. Deserialization
                // collects the four arguments and calls the constructor with args[0] as the
                // provider, args[1] as a nullable PrompterChatProvider, args[2] as a string and
                // args[3] as an emote array. These casts rely on the parameter metadata assigning
                // those exact positions, and a mismatch would fail with InvalidCastException. The
                // constructor lookup for attributes repeats the same four parameter types, so
                // changing the constructor signature means updating all three places.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet((global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider)args[0], (global::System.Nullable<global::Obvoto.Prompter.Rendering.PrompterChatProvider>)args[1], (global::System.String)args[2], (global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[])args[3]),
                    PropertyMetadataInitializer = _ => PrompterThirdPartyEmoteSetPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterThirdPartyEmoteSetCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet).GetConstructor(
                                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                                    null,
                                    new[]
                                    {
                                        typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider),
                                        typeof(global::System.Nullable<global::Obvoto.Prompter.Rendering.PrompterChatProvider>),
                                        typeof(global::System.String),
                                        typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]),
                                    }, null),
                    SerializeHandler = null
                };

                // CreateObjectInfo combines the creator and the property and constructor-parameter
                // initializers into one object contract for the given options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet>(options, objectInfo);
                // Number handling is left to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // The set's contract, whichever branch produced it, reports this context as its
            // originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS8765, CS0169, SYSLIB1100, SYSLIB1101
