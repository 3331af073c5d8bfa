/*
 * Supplies System.Text.Json contract metadata for three types: FocusedAppSubscriptionConfig, Gain
 * and GetApplicationInfoResponse. Each Create_ method first lets a converter registered on the
 * options take over the type. Otherwise it builds an object contract that deserializes by
 * collecting values into an argument array and then building the instance with an object
 * initializer. That contract serializes through a hand-written writer handler. Property and
 * constructor-parameter metadata come from separate static initializers that the library calls
 * when it needs them, and the public Gain and GetApplicationInfoResponse properties cache their
 * resolved contracts in backing fields on first read.
 */
#pragma warning disable CS8618
#pragma warning disable CS0162
#pragma warning disable IL2026, IL3050
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    using System;
    using System.Buffers;
    using System.Buffers.Text;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// Provides metadata about the specified user code to a <see cref="JsonSerializer"/> for
    /// use during serialization, deserialization, and schema export operations.
    /// </summary>
    internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the contract for FocusedAppSubscriptionConfig from the given options. Whichever
        /// branch runs, the returned info is stamped with this context as its originating resolver.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig> Create_FocusedAppSubscriptionConfig(JsonSerializerOptions options)
        {
            // When the options carry a runtime converter for this type, the library hands back an
            // info built around that converter and returns true. The metadata below is then
            // skipped and the converter decides the JSON shape.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig>(options, out JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig> jsonTypeInfo))
            {
                // ObjectCreator is null, so there is no parameterless path. Deserialization first
                // gathers the values into args and then calls the parameterized creator once the
                // object has been read.
                JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig
                    {
                        // args[0] holds the value read for position 0 in
                        // FocusedAppSubscriptionConfigCtorParamInit. The unboxing cast to bool
                        // relies on that slot having the declared parameter type.
                        IsEnabled = ((bool)args[0])
                    },
                    PropertyMetadataInitializer = _ => FocusedAppSubscriptionConfigPropInit(options),
                    ConstructorParameterMetadataInitializer = FocusedAppSubscriptionConfigCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = FocusedAppSubscriptionConfigSerializeHandler
                };

                // CreateObjectInfo combines the options with the creators, initializers and
                // serialize handler above into one JsonTypeInfo.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig>(options, objectInfo);
                // A null NumberHandling leaves number handling to the options instead of fixing it
                // for this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both branches, including the runtime-converter one, so the info
            // always reports this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single IsEnabled property with its bool getter and setter. Its
        /// reflection-based attribute lookup runs only when the attribute provider is requested.
        /// </summary>
        private static JsonPropertyInfo[] FocusedAppSubscriptionConfigPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            JsonPropertyInfoValues<bool> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig)obj).IsEnabled,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig)obj).IsEnabled = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEnabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig).GetProperty("IsEnabled", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            // With JsonPropertyName null, the JSON name of the property comes from PropertyName
            // and the options' naming policy.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking IsEnabled required makes deserializing an object without it throw a
            // JsonException instead of yielding false.
            properties[0].IsRequired = true;

            return properties;
        }

        /// <summary>
        /// Writes FocusedAppSubscriptionConfig directly to the writer. A null instance becomes the
        /// JSON null literal; otherwise the result is a one-member object holding IsEnabled under
        /// the name stored in PropName_isEnabled.
        /// </summary>
        private void FocusedAppSubscriptionConfigSerializeHandler(Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteBoolean(PropName_isEnabled, value.IsEnabled);
            writer.WriteEndObject();
        }

        /// <summary>
        /// IsMemberInitializer = true means this slot is filled through the object initializer in
        /// the creator rather than through a real constructor argument. Position 0 ties it to
        /// args[0].
        /// </summary>
        private static JsonParameterInfoValues[] FocusedAppSubscriptionConfigCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // The name matches the IsEnabled property, which is how the library pairs the
                // value read from JSON with this argument slot.
                Name = "IsEnabled",
                ParameterType = typeof(bool),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for
        /// the specified type.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.WaveLink.Dto.Gain> Gain
        {
            // Resolved lazily: the first read asks Options for the Gain contract and stores it in
            // _Gain, and later reads return the stored instance. Going through Options uses the
            // options' resolver and cache instead of building a fresh contract on every read.
            get => _Gain ?? (_Gain = (JsonTypeInfo<global::Obvoto.WaveLink.Dto.Gain>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Dto.Gain)));
        }

        /// <summary>
        /// Follows the same pattern as Create_FocusedAppSubscriptionConfig, this time for Gain.
        /// Only Value is fed through the creator's argument array; Min, Max, Unit and LookUpTable
        /// are assigned through their setters after construction.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.WaveLink.Dto.Gain> Create_Gain(JsonSerializerOptions options)
        {
            // A converter registered on the options for Gain bypasses everything in this branch,
            // including the required check on Value.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Dto.Gain>(options, out JsonTypeInfo<global::Obvoto.WaveLink.Dto.Gain> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Obvoto.WaveLink.Dto.Gain> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Dto.Gain
                    {
                        // Only Value, at position 0 in GainCtorParamInit, goes through args. The
                        // float cast has to match that parameter's declared type.
                        Value = ((float)args[0])
                    },
                    PropertyMetadataInitializer = _ => GainPropInit(options),
                    ConstructorParameterMetadataInitializer = GainCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Dto.Gain).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GainSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.Dto.Gain>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] GainPropInit(JsonSerializerOptions options)
        {
            // The array is sized for exactly five properties, filled at indices 0 to 4: Value,
            // Min, Max, Unit and LookUpTable. Adding a property means growing the array and
            // filling the new slot.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];

            JsonPropertyInfoValues<float> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Dto.Gain),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Dto.Gain)obj).Value,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Dto.Gain)obj).Value = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Dto.Gain).GetProperty("Value", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(float), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Only Value is required, so a JSON Gain without it fails to deserialize. The other
            // four may be absent and keep whatever the new instance starts with.
            properties[0].IsRequired = true;

            JsonPropertyInfoValues<int?> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Dto.Gain),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Dto.Gain)obj).Min,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Dto.Gain)obj).Min = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Min",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Dto.Gain).GetProperty("Min", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Min and Max are nullable ints and are not marked required, so the JSON may omit them
            // or give null.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<int?> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Dto.Gain),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Dto.Gain)obj).Max,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Dto.Gain)obj).Max = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Max",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Dto.Gain).GetProperty("Max", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Unit is declared as string? here, while the attribute lookup below searches for a
            // property of type string. Nullable reference annotations do not change the runtime
            // type, so the two agree.
            JsonPropertyInfoValues<string?> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Dto.Gain),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Dto.Gain)obj).Unit,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Dto.Gain)obj).Unit = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Unit",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Dto.Gain).GetProperty("Unit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // LookUpTable is a list of float arrays, which appears in JSON as an array of number
            // arrays, for example [[0,-60],[1,0]].
            JsonPropertyInfoValues<global::System.Collections.Generic.List<float[]>?> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Dto.Gain),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Dto.Gain)obj).LookUpTable,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Dto.Gain)obj).LookUpTable = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LookUpTable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Dto.Gain).GetProperty("LookUpTable", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Collections.Generic.List<float[]>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // All five slots are now set. A slot left unset would stay null in the returned array.
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        /// <summary>
        /// Writes Gain directly to the writer. Value is always written; each of the other four
        /// members is written only when non-null, so null members are left out rather than written
        /// as JSON null. For example, Value = 0.5 and Max = 10 with the rest null produces an
        /// object holding just the Value and Max members.
        /// </summary>
        private void GainSerializeHandler(Utf8JsonWriter writer, global::Obvoto.WaveLink.Dto.Gain? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Value is a non-nullable float, so it needs no null check and is written directly
            // under the name in PropName_value.
            writer.WriteNumber(PropName_value, value.Value);

            {
                // Each member sits in its own block, so __value can be redeclared with a different
                // type for each member.
                int? __value = value.Min;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_min);
                    // The int? goes through the NullableInt32 contract rather than WriteNumber, so
                    // any number handling or converter that contract carries applies here too.
                    JsonSerializer.Serialize(writer, __value, NullableInt32);
                }
            }

            {
                int? __value = value.Max;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_max);
                    JsonSerializer.Serialize(writer, __value, NullableInt32);
                }
            }

            {
                string? __value = value.Unit;
                if (__value != null)
                {
                    // Unlike Min and Max, Unit is written in one call that emits both the name and
                    // the escaped string value.
                    writer.WriteString(PropName_unit, __value);
                }
            }

            {
                global::System.Collections.Generic.List<float[]>? __value = value.LookUpTable;
                if (__value != null)
                {
                    writer.WritePropertyName(PropName_lookUpTable);
                    // The property name is written first, and ListSingleArraySerializeHandler then
                    // emits the nested arrays onto the same writer as that member's value.
                    ListSingleArraySerializeHandler(writer, __value);
                }
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Works like FocusedAppSubscriptionConfigCtorParamInit: one initializer-only slot at
        /// position 0. It is named Value so it pairs with the Value property and with args[0] in
        /// Create_Gain.
        /// </summary>
        private static JsonParameterInfoValues[] GainCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Value",
                ParameterType = typeof(float),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for
        /// the specified type.
        /// </summary>
        public JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse> GetApplicationInfoResponse
        {
            // Uses the same lazy caching as the Gain property, backed by
            // _GetApplicationInfoResponse.
            get => _GetApplicationInfoResponse ?? (_GetApplicationInfoResponse = (JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse)));
        }

        /// <summary>
        /// Builds the GetApplicationInfoResponse contract. Unlike Gain, all six of its members are
        /// routed through the creator's argument array.
        /// </summary>
        private JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse> Create_GetApplicationInfoResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse>(options, out JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse
                    {
                        // args is indexed by position: AppID, OperatingSystem, Name and Version
                        // arrive at 0 to 3 as strings, and Build and InterfaceRevision at 4 and 5
                        // as ints. Each cast unboxes the value at its index, so this order must
                        // agree with GetApplicationInfoResponseCtorParamInit.
                        AppID = ((string)args[0]),
                        OperatingSystem = ((string)args[1]),
                        Name = ((string)args[2]),
                        Version = ((string)args[3]),
                        Build = ((int)args[4]),
                        InterfaceRevision = ((int)args[5])
                    },
                    PropertyMetadataInitializer = _ => GetApplicationInfoResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = GetApplicationInfoResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = GetApplicationInfoResponseSerializeHandler
                };

                // As for the other types, CreateObjectInfo merges the options with the pieces
                // above. Property and parameter metadata are still built only when the library
                // first needs them.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, as in the other Create_ methods, so a converter-backed
            // info is stamped with this context as well.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
