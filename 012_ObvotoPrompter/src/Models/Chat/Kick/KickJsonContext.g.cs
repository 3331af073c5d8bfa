#nullable disable annotations // Compiler nullability annotations are interpreted in the metadata factory functions below.
namespace Obvoto.Prompter.Models.Chat.Kick
{
    /// <inheritdoc />
    internal partial class KickJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PusherEventPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
            var info0Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent)obj).Event,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Event",
                JsonPropertyName = "event",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent).GetProperty("Event", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0Values);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Text.Json.JsonElement>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent)obj).Data,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = "data",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Text.Json.JsonElement), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Text.Json.JsonElement>(options, info1Values);

            var info2Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent)obj).Channel,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Channel",
                JsonPropertyName = "channel",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent).GetProperty("Channel", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2Values);
            return properties;
        }

        private void PusherEventSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.PusherEvent value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_Event = value.Event;
            writer.WriteString(PropName_event, __value_Event);

            var __value_Data = value.Data;
            writer.WritePropertyName(PropName_data);
            global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Data, JsonElement);

            var __value_Channel = value.Channel;
            writer.WriteString(PropName_channel, __value_Channel);

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PusherEventCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Event",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Data",
                ParameterType = typeof(global::System.Text.Json.JsonElement),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Channel",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData> PusherPingData
        {
            get => _PusherPingData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData> Create_PusherPingData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>
                {
                    ObjectCreator = () => new global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PusherPingDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData).GetConstructor(
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            global::System.Array.Empty<global::System.Type>(),
                            modifiers: null),
                    SerializeHandler = PusherPingDataSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PusherPingDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[0];
            return properties;
        }

        private void PusherPingDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();


            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>> PusherPingRequest
        {
            get => _PusherPingRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>> Create_PusherPingRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>((string)args[0], (global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData)args[1]),
                    ConstructorParameterMetadataInitializer = PusherPingRequestCtorParamInit,
                    PropertyMetadataInitializer = _ => PusherPingRequestPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>).GetConstructor(
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            new[] { typeof(string), typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData) },
                            modifiers: null),
                    SerializeHandler = PusherPingRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PusherPingRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>)obj).Event,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Event",
                JsonPropertyName = "event",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>).GetProperty("Event", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0Values);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>)obj).Data,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = "data",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData>(options, info1Values);
            return properties;
        }

        private void PusherPingRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_Event = value.Event;
            writer.WriteString(PropName_event, __value_Event);

            var __value_Data = value.Data;
            writer.WritePropertyName(PropName_data);
            PusherPingDataSerializeHandler(writer, __value_Data);

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PusherPingRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Event",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Data",
                ParameterType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherPingData),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>> PusherSubscribeRequest
        {
            get => _PusherSubscribeRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>> Create_PusherSubscribeRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>((string)args[0], (global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData)args[1]),
                    ConstructorParameterMetadataInitializer = PusherSubscribeRequestCtorParamInit,
                    PropertyMetadataInitializer = _ => PusherSubscribeRequestPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>).GetConstructor(
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            new[] { typeof(string), typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData) },
                            modifiers: null),
                    SerializeHandler = PusherSubscribeRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PusherSubscribeRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>)obj).Event,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Event",
                JsonPropertyName = "event",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>).GetProperty("Event", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0Values);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1Values = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>)obj).Data,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = "data",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>(options, info1Values);
            return properties;
        }

        private void PusherSubscribeRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.PusherRequest<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var __value_Event = value.Event;
            writer.WriteString(PropName_event, __value_Event);

            var __value_Data = value.Data;
            writer.WritePropertyName(PropName_data);
            PusherSubscribeDataSerializeHandler(writer, __value_Data);

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PusherSubscribeRequestCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Event",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Data",
                ParameterType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData> PusherSubscribeData
        {
            get => _PusherSubscribeData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData> Create_PusherSubscribeData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData((string)args[0], (string)args[1]),
                    ConstructorParameterMetadataInitializer = PusherSubscribeDataCtorParamInit,
                    PropertyMetadataInitializer = _ => PusherSubscribeDataPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData).GetConstructor(
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            binder: null,
                            new[] { typeof(string), typeof(string) },
                            modifiers: null),
                    SerializeHandler = PusherSubscribeDataSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.PusherSubscribeData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
