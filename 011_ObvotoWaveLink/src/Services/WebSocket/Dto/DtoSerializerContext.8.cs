/*
 * Describes to System.Text.Json how to read and write LevelMeterSubscriptionConfig, MainOutput,
 * MicPcMix and MixConfig as part of the partial DtoSerializerContext. Each public type-info
 * property asks Options for its metadata once and caches it. A Create_ method builds that metadata
 * unless TryGetTypeInfoForRuntimeCustomConverter already supplies it. Property and
 * constructor-parameter tables are passed as callbacks, so the PropInit and CtorParamInit methods
 * run only when the serializer first needs them. Each SerializeHandler writes fields straight to a
 * Utf8JsonWriter using pre-encoded names from the shared PropName_ fields, while reading fills
 * required members through a creator whose argument array follows the constructor-parameter table.
 */
#pragma warning disable CS9113 // Parameter is unread.
#pragma warning disable IL2026
#pragma warning disable IL2111 // Method with parameters or return value with DynamicallyAccessedMembersAttribute is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.
#pragma warning disable SYSLIB1220 // Analyzer bug: https://github.com/dotnet/runtime/issues/108855
#pragma warning disable SYSLIB1223 // Analyzer bug: https://github.com/dotnet/runtime/issues/108855

namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;


    internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {

        /// <summary>
        /// Builds the property table for LevelMeterSubscriptionConfig. The getter and setter
        /// lambdas cast the boxed object back to the concrete type, so reading and writing members
        /// needs no reflection. AttributeProviderFactory reflects on the property only when its
        /// attributes are requested.
        /// </summary>
        private static JsonPropertyInfo[] LevelMeterSubscriptionConfigPropInit(JsonSerializerOptions options)
        {
            // The size must match the entries assigned below, at indices 0 through 3. An index
            // left unassigned would leave a null slot in the returned table.
            var properties = new JsonPropertyInfo[4];

            // Converter is null, so the string converter resolved from the options applies.
            // PropertyName is the declared member name, and JsonPropertyName is null because no
            // explicit JSON name is attached.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LevelMeterSubscriptionConfig),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = static obj => ((LevelMeterSubscriptionConfig)obj).Id,
                Setter = static (obj, value) => ((LevelMeterSubscriptionConfig)obj).Id = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LevelMeterSubscriptionConfig).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            // CreatePropertyInfo binds these values to the given options, so settings held there,
            // such as the naming policy, apply to this property.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Id must be present in incoming JSON. A payload without it makes deserialization
            // throw a JsonException instead of leaving Id unset.
            properties[0].IsRequired = true;
            // Together with IsSetNullable, this marks Id as non-nullable. When the options enable
            // nullable-annotation checks, the metadata path rejects a null Id on write and a JSON
            // null for Id on read.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LevelMeterSubscriptionConfig),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = static obj => ((LevelMeterSubscriptionConfig)obj).SubId,
                Setter = static (obj, value) => ((LevelMeterSubscriptionConfig)obj).SubId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SubId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LevelMeterSubscriptionConfig).GetProperty("SubId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            // SubId gets none of the flags set on Id and Type. It may be missing from the JSON, in
            // which case its setter is never called, and it may be null.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LevelMeterSubscriptionConfig),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = static obj => ((LevelMeterSubscriptionConfig)obj).Type,
                Setter = static (obj, value) => ((LevelMeterSubscriptionConfig)obj).Type = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Type",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LevelMeterSubscriptionConfig).GetProperty("Type", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // Type follows the same rules as Id: it is required in input and non-nullable when
            // annotation checks are on.
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // NumberHandling and Converter stay at their defaults, so this bool reads and writes
            // only as JSON true or false.
            var info3 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(LevelMeterSubscriptionConfig),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<bool>?)null,
                Getter = static obj => ((LevelMeterSubscriptionConfig)obj).IsEnabled,
                Setter = static (obj, value) => ((LevelMeterSubscriptionConfig)obj).IsEnabled = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsEnabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(LevelMeterSubscriptionConfig).GetProperty("IsEnabled", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), Type.EmptyTypes, null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
            // IsEnabled is required even though bool has a default value. A payload that omits it
            // therefore fails instead of silently meaning false.
            properties[3].IsRequired = true;
            return properties;
        }

        /// <summary>
        /// Writes a LevelMeterSubscriptionConfig directly, without walking the property table.
        /// String members are emitted only when non-null, so a null string leaves its key out
        /// instead of writing a JSON null, while IsEnabled is written in every case. Example: Id
        /// "a", SubId null, Type "t" and IsEnabled false yield an object with three members: the
        /// id, the type and false.
        /// </summary>
        private void LevelMeterSubscriptionConfigSerializeHandler(Utf8JsonWriter writer, LevelMeterSubscriptionConfig? value)
        {
            // A null instance becomes a bare JSON null, not an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every member below must sit between this call and the matching WriteEndObject.
            // Returning early after this point would leave the writer inside an unclosed object.
            writer.WriteStartObject();

            // The value is read once into a local, so the getter runs a single time for both the
            // null test and the write.
            string? valueId = value.Id;
            if (valueId != null)
            {
                writer.WriteString(PropName_id, valueId);
            }

            // SubId gets the same skip-when-null treatment even though its metadata allows null,
            // so a null SubId never appears as a JSON null.
            string? valueSubId = value.SubId;
            if (valueSubId != null)
            {
                writer.WriteString(PropName_subId, valueSubId);
            }

            string? valueType = value.Type;
            if (valueType != null)
            {
                writer.WriteString(PropName_type, valueType);
            }

            // No null check is needed because bool cannot be null.
            writer.WriteBoolean(PropName_isEnabled, value.IsEnabled);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists the members filled by the parameterized creator in Position order, so args[0] is
        /// Id, args[1] is Type and args[2] is IsEnabled. IsMemberInitializer marks each one as set
        /// through an object initializer rather than a real constructor parameter. SubId has no
        /// entry, so it is assigned through its setter after the object exists.
        /// </summary>
        private static JsonParameterInfoValues[] LevelMeterSubscriptionConfigCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Type",
                ParameterType = typeof(string),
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
        /// Gets the source-generated type information for MainOutput.
        /// </summary>
        public JsonTypeInfo<MainOutput> MainOutput
        {
            // On first access this asks Options for the metadata and caches the cast result in
            // _MainOutput, and later reads return the cached instance. The cast assumes Options
            // returns a JsonTypeInfo<MainOutput> for typeof(MainOutput).
            get => _MainOutput ??= (JsonTypeInfo<MainOutput>)Options.GetTypeInfo(typeof(MainOutput));
        }

        /// <summary>
        /// Builds MainOutput metadata for the given options. Create_MicPcMix and Create_MixConfig
        /// below follow the same shape.
        /// </summary>
        private JsonTypeInfo<MainOutput> Create_MainOutput(JsonSerializerOptions options)
        {
            // When the helper succeeds, its result is used as is and none of the object metadata
            // below is built. OriginatingResolver is set afterwards on both paths.
            if (!TryGetTypeInfoForRuntimeCustomConverter<MainOutput>(options, out JsonTypeInfo<MainOutput> jsonTypeInfo))
            {
                // ObjectCreator is null, so instances come only from the parameterized creator,
                // which sets OutputDeviceId from args[0] inside an object initializer. Example:
                // input carrying OutputDeviceId "x" and OutputId "y" produces new MainOutput {
                // OutputDeviceId = "x" }, and OutputId is then assigned "y" through its setter.
                var objectInfo = new JsonObjectInfoValues<MainOutput>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new MainOutput { OutputDeviceId = (string)args[0] },
                PropertyMetadataInitializer = _ => MainOutputPropInit(options),
                    ConstructorParameterMetadataInitializer = MainOutputCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(MainOutput).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    SerializeHandler = MainOutputSerializeHandler
                };

                // CreateObjectInfo keeps the initializer callbacks, so MainOutputPropInit and
                // MainOutputCtorParamInit run later, when the property and parameter lists are
                // first needed.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<MainOutput>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Marks this context as the resolver that produced the info, whether the helper
            // supplied it or it was built above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds a two-entry table: OutputDeviceId is required and non-nullable, while OutputId is
        /// optional and accepts null.
        /// </summary>
        private static JsonPropertyInfo[] MainOutputPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MainOutput),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = static obj => ((MainOutput)obj).OutputDeviceId,
                Setter = static (obj, value) => ((MainOutput)obj).OutputDeviceId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OutputDeviceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MainOutput).GetProperty("OutputDeviceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MainOutput),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<string>?)null,
                Getter = static obj => ((MainOutput)obj).OutputId,
                Setter = static (obj, value) => ((MainOutput)obj).OutputId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OutputId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MainOutput).GetProperty("OutputId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
            };

            // No flags are set here, so OutputId may be absent or null in input.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            return properties;
        }

        /// <summary>
        /// Both string members are optional on output, and each is written only when non-null. An
        /// instance with both members null therefore serializes as an empty object.
        /// </summary>
        private void MainOutputSerializeHandler(Utf8JsonWriter writer, MainOutput? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            string? valueOutputDeviceId = value.OutputDeviceId;
            if (valueOutputDeviceId != null)
            {
                writer.WriteString(PropName_outputDeviceId, valueOutputDeviceId);
            }

            string? valueOutputId = value.OutputId;
            if (valueOutputId != null)
            {
                writer.WriteString(PropName_outputId, valueOutputId);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Has a single entry: args[0] of the creator in Create_MainOutput is OutputDeviceId.
        /// OutputId has no entry and is populated through its setter after construction.
        /// </summary>
        private static JsonParameterInfoValues[] MainOutputCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "OutputDeviceId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// Gets the source-generated type information for MicPcMix.
        /// </summary>
        public JsonTypeInfo<MicPcMix> MicPcMix
        {
            // Uses the same cache-on-first-access pattern as MainOutput, stored in _MicPcMix.
            get => _MicPcMix ??= (JsonTypeInfo<MicPcMix>)Options.GetTypeInfo(typeof(MicPcMix));
        }

        private JsonTypeInfo<MicPcMix> Create_MicPcMix(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<MicPcMix>(options, out JsonTypeInfo<MicPcMix> jsonTypeInfo))
            {
                // The creator fills only Value, from args[0], using an unboxing (float) cast. That
                // cast depends on the slot holding a boxed float, which matches ParameterType
                // typeof(float) in MicPcMixCtorParamInit; if the two types diverge, the cast
                // throws InvalidCastException.
                var objectInfo = new JsonObjectInfoValues<MicPcMix>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new MicPcMix { Value = (float)args[0] },
                PropertyMetadataInitializer = _ => MicPcMixPropInit(options),
                    ConstructorParameterMetadataInitializer = MicPcMixCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(MicPcMix).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    SerializeHandler = MicPcMixSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<MicPcMix>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Value is a plain float and is required, while IsInverted and StepSize are nullable value
        /// types and optional.
        /// </summary>
        private static JsonPropertyInfo[] MicPcMixPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<float>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MicPcMix),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<float>?)null,
                Getter = static obj => ((MicPcMix)obj).Value,
                Setter = static (obj, value) => ((MicPcMix)obj).Value = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MicPcMix).GetProperty("Value", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(float), Type.EmptyTypes, null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<float>(options, info0);
            // Value is required but gets no nullability flags, because a float cannot hold null.
            properties[0].IsRequired = true;

            // The JSON may carry true, false or null for this bool? property. If the key is
            // absent, the setter is never called.
            var info1 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MicPcMix),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<bool?>?)null,
                Getter = static obj => ((MicPcMix)obj).IsInverted,
                Setter = static (obj, value) => ((MicPcMix)obj).IsInverted = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsInverted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MicPcMix).GetProperty("IsInverted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), Type.EmptyTypes, null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info1);

            // StepSize is optional in the same way as IsInverted; a JSON number sets it and a JSON
            // null sets it to null.
            var info2 = new JsonPropertyInfoValues<float?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(MicPcMix),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<float?>?)null,
                Getter = static obj => ((MicPcMix)obj).StepSize,
                Setter = static (obj, value) => ((MicPcMix)obj).StepSize = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "StepSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(MicPcMix).GetProperty("StepSize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(float?), Type.EmptyTypes, null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<float?>(options, info2);

            return properties;
        }

        /// <summary>
        /// Value is written in every case. The two nullable members are written only when they hold
        /// a value, each through its own nullable type info rather than a direct writer call.
        /// </summary>
        private void MicPcMixSerializeHandler(Utf8JsonWriter writer, MicPcMix? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // WriteNumber emits the float as a JSON number; for example, 0.25f is written as 0.25
            // under the name held in PropName_value.
            writer.WriteNumber(PropName_value, value.Value);

            // A null value means the key is omitted entirely rather than written as null.
            bool? valueIsInverted = value.IsInverted;
            if (valueIsInverted != null)
            {
                writer.WritePropertyName(PropName_isInverted);
                // The name is written first and the value is then serialized into the same writer
                // through the NullableBoolean type info, so it becomes that property's value.
                JsonSerializer.Serialize(writer, valueIsInverted, NullableBoolean);
            }

            float? valueStepSize = value.StepSize;
            if (valueStepSize != null)
            {
                writer.WritePropertyName(PropName_stepSize);
                // StepSize is written the same way through NullableSingle; for example, 0.5f is
                // written as 0.5 after the name in PropName_stepSize.
                JsonSerializer.Serialize(writer, valueStepSize, NullableSingle);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Only Value is bound through the creator, at args[0]. IsInverted and StepSize are applied
        /// through their setters after construction when they appear in the JSON.
        /// </summary>
        private static JsonParameterInfoValues[] MicPcMixCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Value",
                ParameterType = typeof(float),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// Gets the source-generated type information for MixConfig.
        /// </summary>
        public JsonTypeInfo<MixConfig> MixConfig
        {
            // Uses the same cache-on-first-access pattern for MixConfig, stored in _MixConfig.
            get => _MixConfig ??= (JsonTypeInfo<MixConfig>)Options.GetTypeInfo(typeof(MixConfig));
        }

        private JsonTypeInfo<MixConfig> Create_MixConfig(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<MixConfig>(options, out JsonTypeInfo<MixConfig> jsonTypeInfo))
            {
                // Two members are bound through the creator: args[0] becomes Id and args[1]
                // becomes Name. MixConfigCtorParamInit must therefore list them at Positions 0 and
                // 1 in that order, or the Name value would be cast into Id.
                var objectInfo = new JsonObjectInfoValues<MixConfig>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new MixConfig { Id = (string)args[0], Name = (string)args[1] },
                PropertyMetadataInitializer = _ => MixConfigPropInit(options),
                    ConstructorParameterMetadataInitializer = MixConfigCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(MixConfig).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                    SerializeHandler = MixConfigSerializeHandler
                };

                // The property table and the serialize handler named above are only referenced
                // here; the serializer invokes them when it needs them.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<MixConfig>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Set on both paths, as in Create_MainOutput, so the returned info is always tied to
            // this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
