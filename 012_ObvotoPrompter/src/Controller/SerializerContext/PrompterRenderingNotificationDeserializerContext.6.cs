/*
 * Supplies System.Text.Json contract metadata for PrompterPlatformViewerCount, an array of it, two
 * enums and two more object types, inside a JsonSerializerContext that also serves as the
 * type-info resolver. Each public property here caches the JsonTypeInfo that Options.GetTypeInfo
 * returns for its type, and each Create_ method builds that info when the resolver asks for it.
 * Every Create_ method first lets TryGetTypeInfoForRuntimeCustomConverter supply the info, builds
 * object, array or enum metadata only when it does not, and always ends by recording this context
 * as the originating resolver. Object types are read through a parameterized constructor whose
 * argument slots come from the CtorParamInit tables, and are written through the getters in the
 * PropInit arrays. The Position values, the casts on args and the constructor signatures must
 * therefore stay in step.
 */
#nullable disable
#pragma warning disable
namespace Obvoto.Prompter.Controller.SerializerContext
{
    using global::Obvoto.Prompter;
    using global::Obvoto.Prompter.Rendering;
    using global::Obvoto.Prompter.Rendering.Animation;
    using global::Obvoto.Prompter.Rendering.Cpp;
    using global::Obvoto.Prompter.Rendering.Animation.Models;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class PrompterRenderingNotificationDeserializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the PrompterPlatformViewerCount contract against the options passed in. The
        /// PropertyMetadataInitializer lambda captures those same options, so the property list it
        /// later produces belongs to these options and not to any other instance.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount> Create_PrompterPlatformViewerCount(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this call yields a type info, that info is used as it is and none of the object
            // metadata in the block is built. Otherwise the block assigns jsonTypeInfo itself.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount> jsonTypeInfo))
            {
                // SerializeHandler is null, so writing goes property by property through the
                // Getters in PrompterPlatformViewerCountPropInit.
                // ConstructorAttributeProviderFactory finds the (PrompterChatProvider, int)
                // constructor by reflection and returns null if that signature changes.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount>
                {
                    // ObjectCreator is null because the type is built only through its
                    // two-argument constructor. While reading, values are collected into args by
                    // the Position entries in PrompterPlatformViewerCountCtorParamInit. For
                    // "viewers":12, args[1] holds a boxed 12 and the (int) cast unboxes it. The
                    // casts must match the parameter types exactly, or the unboxing throws
                    // InvalidCastException.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount((global::Obvoto.Prompter.Rendering.PrompterChatProvider)args[0], (int)args[1]),
                    PropertyMetadataInitializer = _ => PrompterPlatformViewerCountPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterPlatformViewerCountCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider), typeof(int)}, null),
                    SerializeHandler = null
                };

                // CreateObjectInfo combines the callbacks above with the options into the
                // JsonTypeInfo that the rest of the method finishes.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount>(options, objectInfo);
                // Null leaves number handling to the options. With
                // JsonNumberHandling.AllowReadingFromString set there, "viewers":"12" reads as 12.
                // Without it, a quoted number makes deserialization fail.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, so even info that came from the runtime-converter check
            // records this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the two property descriptors in the order Provider, Viewers, which is also the
        /// order the keys are written. The Getters serve writing only. Both properties bind to
        /// constructor parameters, so reading fills them through the constructor and never calls
        /// their Setters.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterPlatformViewerCountPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 2 must equal the number of slots assigned below, or an unassigned slot
            // stays null.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterChatProvider>
            {
                // The Setter throws InvalidOperationException if it is ever invoked. The value
                // reaches the object only as constructor argument 0, which is why
                // ObjectWithParameterizedConstructorCreator is required. Converter is null, so the
                // converter for PrompterChatProvider comes from the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount)obj).Provider,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Provider",
                JsonPropertyName = "provider",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount).GetProperty("Provider", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider), global::System.Array.Empty<global::System.Type>(), null)
            };

            // The JSON key is "provider". PropertyName "Provider" is the CLR name that constructor
            // parameters are matched against and that AttributeProviderFactory looks up by
            // reflection.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Rendering.PrompterChatProvider>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Viewers is read only as constructor argument 1. Its per-property NumberHandling
                // of null falls back to the type-level and options setting described for
                // jsonTypeInfo.NumberHandling.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount)obj).Viewers,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Viewers",
                JsonPropertyName = "viewers",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount).GetProperty("Viewers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Index 1 here and Position 1 in the parameter table both denote Viewers, but they are
            // separate lists. Reordering this array changes the key order on output without
            // changing which constructor argument gets which value.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            return properties;
        }

        /// <summary>
        /// The parameter table for the two-argument constructor. Position is the index into args
        /// that ObjectWithParameterizedConstructorCreator reads. Name ties each parameter to the
        /// property of the same name, so the value under that property's JSON key lands in that
        /// slot. For example, "provider" goes to slot 0 and "viewers" to slot 1.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterPlatformViewerCountCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // This name must keep matching a property. A constructor parameter that binds to
                // no property makes System.Text.Json reject the constructor with an
                // InvalidOperationException when the contract is built.
                Name = "Provider",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Viewers",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]> PrompterPlatformViewerCountArray
        {
            // ??= assigns only while the field is null, so after the first successful read, later
            // reads return the cached info without calling Options.GetTypeInfo. Two threads
            // reading at once may both resolve, and the field keeps whichever result is stored
            // last. The cast assumes the options return the generic JsonTypeInfo for the array
            // type.
            get => _PrompterPlatformViewerCountArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]));
        }

        /// <summary>
        /// Builds the array contract. Each element is read and written with the
        /// PrompterPlatformViewerCount info from the same options, so elements follow
        /// Create_PrompterPlatformViewerCount.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]> Create_PrompterPlatformViewerCountArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]>
                {
                    // No creator is needed. The array converter gathers the elements first and
                    // then allocates an array of exactly that length, so "[]" gives an empty array
                    // and a JSON null gives a null reference.
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                // CreateArrayInfo takes the element type as its type argument, unlike
                // CreateObjectInfo and CreateValueInfo, which take the full type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScriptDirection> PrompterScriptDirection
        {
            // Cached in the same way as PrompterPlatformViewerCountArray. The info itself comes
            // from Create_PrompterScriptDirection.
            get => _PrompterScriptDirection ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScriptDirection>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterScriptDirection));
        }

        /// <summary>
        /// Enums get a value contract with no properties. All reading and writing goes through the
        /// single converter built below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScriptDirection> Create_PrompterScriptDirection(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterScriptDirection>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScriptDirection> jsonTypeInfo))
            {
                // JsonStringEnumConverter writes a defined value as its member name. With its
                // default settings, it also accepts integer tokens when reading and writes a value
                // that matches no name as a number. ExpandConverter receives the converter
                // together with the enum type and the options, and its result is what gets
                // wrapped.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterScriptDirection), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterScriptDirection>(), options, isNonNullableOrPointerRootValueType: true);
                // CreateValueInfo wraps only the converter, so jsonTypeInfo.NumberHandling is left
                // untouched here, unlike in the object and array builders.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterScriptDirection>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScrollPhase> PrompterScrollPhase
        {
            // Cached as the other properties are. The info is built by Create_PrompterScrollPhase.
            get => _PrompterScrollPhase ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScrollPhase>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterScrollPhase));
        }

        /// <summary>
        /// Follows the same string-enum path as PrompterScriptDirection.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScrollPhase> Create_PrompterScrollPhase(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterScrollPhase>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterScrollPhase> jsonTypeInfo))
            {
                // Values travel as member names. Renaming a PrompterScrollPhase member changes the
                // text that is written and stops the old text from reading back.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterScrollPhase), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterScrollPhase>(), options, isNonNullableOrPointerRootValueType: true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterScrollPhase>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperChatData> PrompterSuperChatData
        {
            // Cached on first access and resolved through the options like the other properties.
            get => _PrompterSuperChatData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperChatData>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData));
        }

        /// <summary>
        /// Builds the PrompterSuperChatData contract in the same steps as
        /// PrompterPlatformViewerCount, with a four-argument constructor and a four-entry property
        /// array.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperChatData> Create_PrompterSuperChatData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterSuperChatData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperChatData> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterSuperChatData> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterSuperChatData>
                {
                    // As a trace,
                    // {"amountMicros":5000000,"currency":"USD","amountDisplayString":"$5.00","tier":2}
                    // fills args as [5000000L, "USD", "$5.00", 2]. The casts then unbox slot 0 as
                    // long and slot 3 as int. The casts must stay identical to the ParameterType
                    // entries, since unboxing to a different numeric type throws
                    // InvalidCastException.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterSuperChatData((long)args[0], (string)args[1], (string)args[2], (int)args[3]),
                    PropertyMetadataInitializer = _ => PrompterSuperChatDataPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterSuperChatDataCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {typeof(long), typeof(string), typeof(string), typeof(int)}, null),
                    SerializeHandler = null
                };

                // The constructor lookup above uses (long, string, string, int), the same order as
                // the args casts and the parameter positions.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterSuperChatData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the descriptors in the order AmountMicros, Currency, AmountDisplayString, Tier,
        /// which is the key order on output. All four Setters throw, so every value must come in
        /// through the constructor.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterSuperChatDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 4 matches the four slots assigned below.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                // AmountMicros is a long. A JSON number with a fraction, such as 1.5, or one
                // beyond the long range, such as 9300000000000000000, makes reading fail rather
                // than rounding or wrapping.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperChatData)obj).AmountMicros,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AmountMicros",
                JsonPropertyName = "amountMicros",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData).GetProperty("AmountMicros", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // Currency is a string with no converter of its own, so the options' string
                // handling applies.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperChatData)obj).Currency,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Currency",
                JsonPropertyName = "currency",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData).GetProperty("Currency", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // With RespectNullableAnnotations enabled, writing an instance whose Currency is null
            // throws instead of emitting "currency":null. With that option off, this flag has no
            // effect.
            properties[1].IsGetNullable = false;
            // This is the reading counterpart. Currency is filled only through the constructor,
            // where the matching parameter is also marked IsNullable false.
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // AmountDisplayString is handled exactly like Currency: a non-nullable string that
                // reaches the object only as constructor argument 2.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperChatData)obj).AmountDisplayString,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AmountDisplayString",
                JsonPropertyName = "amountDisplayString",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData).GetProperty("AmountDisplayString", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // These flags mirror those on Currency, so both strings follow the same null rules
            // under RespectNullableAnnotations.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Tier is an int. "tier":3000000000 exceeds int.MaxValue, so reading fails instead
                // of truncating.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterSuperChatData)obj).Tier,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Tier",
                JsonPropertyName = "tier",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData).GetProperty("Tier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            return properties;
        }

        /// <summary>
        /// IsNullable false rejects a JSON null for a parameter only when
        /// RespectNullableAnnotations is enabled. A property missing from the JSON leaves its
        /// parameter at the default, which is 0 for the numbers and null for the strings, unless
        /// RespectRequiredConstructorParameters is set.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterSuperChatDataCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // Positions 0 to 3 must match the args indices used in
                // ObjectWithParameterizedConstructorCreator and the constructor's own parameter
                // order (long, string, string, int).
                Name = "AmountMicros",
                ParameterType = typeof(long),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Currency",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "AmountDisplayString",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "Tier",
                ParameterType = typeof(int),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData> PrompterSuperStickerData
        {
            // Cached on first access. The info comes from Create_PrompterSuperStickerData.
            get => _PrompterSuperStickerData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData));
        }

        /// <summary>
        /// Builds the PrompterSuperStickerData contract with the same runtime-converter check,
        /// object metadata and resolver assignment as the other object types.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData> Create_PrompterSuperStickerData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData>
                {
                    // The six args slots are strings at 0, 1, 3 and 4, a long at 2 and an int at
                    // 5. This matches the (string, string, long, string, string, int) constructor
                    // that ConstructorAttributeProviderFactory looks up.
                    // PrompterSuperStickerDataCtorParamInit must give the same six positions and
                    // types, or the casts fail.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterSuperStickerData((string)args[0], (string)args[1], (long)args[2], (string)args[3], (string)args[4], (int)args[5]),
                    PropertyMetadataInitializer = _ => PrompterSuperStickerDataPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterSuperStickerDataCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] {typeof(string), typeof(string), typeof(long), typeof(string), typeof(string), typeof(int)}, null),
                    SerializeHandler = null
                };

                // The property array is supplied by PrompterSuperStickerDataPropInit through the
                // callback above, using the options captured by the lambda.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterSuperStickerData>(options, objectInfo);
                // Null defers to the options here as well, so quoted numbers for the long and
                // int arguments depend on the options' NumberHandling.
                jsonTypeInfo.NumberHandling = null;
            }

            // As in the other builders, this runs whether the info came from the runtime-converter
            // check or was built here.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
