#pragma warning disable CS0618 // Suppress warnings about obsolete properties (JsonSourceGenerationOptions.JsonSerializerOptions)

using Obvoto.WaveLink.Common;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    /// <summary>
    /// Source-generated JSON type info resolver for Sys.Text.Json.
    /// </summary>
    internal partial class DtoSerializerContext : JsonSerializerContext
    {
        private JsonTypeInfo<SetChannelResponse> Create_SetChannelResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SetChannelResponse>(options, out JsonTypeInfo<SetChannelResponse>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<SetChannelResponse>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new SetChannelResponse
                    {
                        Id = (string?)args[0],
                    },
                    PropertyMetadataInitializer = _ => SetChannelResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = SetChannelResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(SetChannelResponse).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [], null),
                    SerializeHandler = SetChannelResponseSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<SetChannelResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private static JsonPropertyInfo[] SetChannelResponsePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];
            var info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetChannelRequest),
                Converter = null,
                Getter = static obj => ((SetChannelRequest)obj).Id,
                Setter = static (obj, value) => ((SetChannelRequest)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetChannelRequest).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), [], null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<MixRef[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetChannelRequest),
                Converter = null,
                Getter = static obj => ((SetChannelRequest)obj).Mixes,
                Setter = static (obj, value) => ((SetChannelRequest)obj).Mixes = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Mixes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetChannelRequest).GetProperty("Mixes", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(MixRef[]), [], null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<MixRef[]>(options, info1);

            var info2 = new JsonPropertyInfoValues<float?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetChannelRequest),
                Converter = null,
                Getter = static obj => ((SetChannelRequest)obj).Level,
                Setter = static (obj, value) => ((SetChannelRequest)obj).Level = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Level",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetChannelRequest).GetProperty("Level", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(float?), [], null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetChannelRequest),
                Converter = null,
                Getter = static obj => ((SetChannelRequest)obj).IsMuted,
                Setter = static (obj, value) => ((SetChannelRequest)obj).IsMuted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMuted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetChannelRequest).GetProperty("IsMuted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), [], null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new JsonPropertyInfoValues<EffectUpdate[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetChannelRequest),
                Converter = null,
                Getter = static obj => ((SetChannelRequest)obj).Effects,
                Setter = static (obj, value) => ((SetChannelRequest)obj).Effects = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Effects",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetChannelRequest).GetProperty("Effects", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(EffectUpdate[]), [], null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<EffectUpdate[]>(options, info4);

            return properties;
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private void SetChannelResponseSerializeHandler(Utf8JsonWriter writer, SetChannelResponse? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            string? valueId = value.Id;
            if (valueId != null)
            {
                writer.WriteString(PropName_id, valueId);
            }

            MixRef[]? valueMixes = value.Mixes;
            if (valueMixes != null)
            {
                writer.WritePropertyName(PropName_mixes);
                MixRefArraySerializeHandler(writer, valueMixes);
            }

            float? valueLevel = value.Level;
            if (valueLevel != null)
            {
                writer.WritePropertyName(PropName_level);
                JsonSerializer.Serialize(writer, valueLevel, NullableSingle);
            }

            bool? valueIsMuted = value.IsMuted;
            if (valueIsMuted != null)
            {
                writer.WritePropertyName(PropName_isMuted);
                JsonSerializer.Serialize(writer, valueIsMuted, NullableBoolean);
            }

            EffectUpdate[]? valueEffects = value.Effects;
            if (valueEffects != null)
            {
                writer.WritePropertyName(PropName_effects);
                EffectUpdateArraySerializeHandler(writer, valueEffects);
            }

            writer.WriteEndObject();
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private static JsonParameterInfoValues[] SetChannelResponseCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Id",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
        };
        #region Generated serialization delegates and helpers
        #nullable disable
        public JsonTypeInfo<SetInputDeviceRequest> SetInputDeviceRequest
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")] get => _SetInputDeviceRequest ??= (JsonTypeInfo<SetInputDeviceRequest>)Options.GetTypeInfo(typeof(SetInputDeviceRequest));
        }

        private JsonTypeInfo<SetInputDeviceRequest> Create_SetInputDeviceRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SetInputDeviceRequest>(options, out JsonTypeInfo<SetInputDeviceRequest> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<SetInputDeviceRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new SetInputDeviceRequest
                    {
                        Id = (string)args[0],
                        Inputs = (InputConfigUpdate[])args[1]
                    },
                    PropertyMetadataInitializer = _ => SetInputDeviceRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = SetInputDeviceRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(SetInputDeviceRequest).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [], null),
                    SerializeHandler = SetInputDeviceRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<SetInputDeviceRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private static JsonPropertyInfo[] SetInputDeviceRequestPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetInputDeviceRequest),
                Converter = null,
                Getter = static obj => ((SetInputDeviceRequest)obj).Id,
                Setter = static (obj, value) => ((SetInputDeviceRequest)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetInputDeviceRequest).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), [], null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<InputConfigUpdate[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetInputDeviceRequest),
                Converter = null,
                Getter = static obj => ((SetInputDeviceRequest)obj).Inputs,
                Setter = static (obj, value) => ((SetInputDeviceRequest)obj).Inputs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Inputs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetInputDeviceRequest).GetProperty("Inputs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(InputConfigUpdate[]), [], null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private void SetInputDeviceRequestSerializeHandler(Utf8JsonWriter writer, SetInputDeviceRequest value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            string valueId = value.Id;
            if (valueId != null)
            {
                writer.WriteString(PropName_id, valueId);
            }

            InputConfigUpdate[] valueInputs = value.Inputs;
            if (valueInputs != null)
            {
                writer.WritePropertyName(PropName_inputs);
                InputConfigUpdateArraySerializeHandler(writer, valueInputs);
            }

            writer.WriteEndObject();
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private static JsonParameterInfoValues[] SetInputDeviceRequestCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Id",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new()
            {
                Name = "Inputs",
                ParameterType = typeof(InputConfigUpdate[]),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true
            },
        };
        public JsonTypeInfo<SetInputDeviceResponse> SetInputDeviceResponse
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")] get => _SetInputDeviceResponse ??= (JsonTypeInfo<SetInputDeviceResponse>)Options.GetTypeInfo(typeof(SetInputDeviceResponse));
        }

        private JsonTypeInfo<SetInputDeviceResponse> Create_SetInputDeviceResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SetInputDeviceResponse>(options, out JsonTypeInfo<SetInputDeviceResponse> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<SetInputDeviceResponse>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new SetInputDeviceResponse
                    {
                        Id = (string)args[0],
                        Inputs = (InputConfigUpdate[])args[1]
                    },
                    PropertyMetadataInitializer = _ => SetInputDeviceResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = SetInputDeviceResponseCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(SetInputDeviceResponse).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [], null),
                    SerializeHandler = SetInputDeviceResponseSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<SetInputDeviceResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private static JsonPropertyInfo[] SetInputDeviceResponsePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetInputDeviceRequest),
                Converter = null,
                Getter = static obj => ((SetInputDeviceRequest)obj).Id,
                Setter = static (obj, value) => ((SetInputDeviceRequest)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetInputDeviceRequest).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), [], null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<InputConfigUpdate[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SetInputDeviceRequest),
                Converter = null,
                Getter = static obj => ((SetInputDeviceRequest)obj).Inputs,
                Setter = static (obj, value) => ((SetInputDeviceRequest)obj).Inputs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Inputs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(SetInputDeviceRequest).GetProperty("Inputs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(InputConfigUpdate[]), [], null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private void SetInputDeviceResponseSerializeHandler(Utf8JsonWriter writer, SetInputDeviceResponse value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            string valueId = value.Id;
            if (valueId != null)
            {
                writer.WriteString(PropName_id, valueId);
            }

            InputConfigUpdate[] valueInputs = value.Inputs;
            if (valueInputs != null)
            {
                writer.WritePropertyName(PropName_inputs);
                InputConfigUpdateArraySerializeHandler(writer, valueInputs);
            }

            writer.WriteEndObject();
        }

        [GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.2326")]
        private static JsonParameterInfoValues[] SetInputDeviceResponseCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Id",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new()
            {
                Name = "Inputs",
                ParameterType = typeof(InputConfigUpdate[]),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true
            },
        };
        #nullable restore
        #endregion
    }
}
