using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto
{
    internal partial class RemoteMixerSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] WaveCastRoutingResolutionSetPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>> Resolutions_info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet)obj).Resolutions,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Resolutions",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet).GetProperty("Resolutions", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>>(options, Resolutions_info);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionPhase> Phase_info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionPhase>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet)obj).Phase,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Phase",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet).GetProperty("Phase", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionPhase), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionPhase>(options, Phase_info);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> SessionId_info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet)obj).SessionId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SessionId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet).GetProperty("SessionId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, SessionId_info);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        private void WaveCastRoutingResolutionSetSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionSet? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            global::System.Collections.Generic.List<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution> valueResolutions = value.Resolutions;
            if (valueResolutions != null)
            {
                writer.WritePropertyName(PropName_resolutions);
                ListWaveCastRoutingResolutionSerializeHandler(writer, valueResolutions);
            }

            writer.WritePropertyName(PropName_phase);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Phase, WaveCastRoutingResolutionPhase);
            string valueSessionId = value.SessionId;
            if (valueSessionId != null)
            {
                writer.WriteString(PropName_sessionId, valueSessionId);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] WaveCastRoutingResolutionSetCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Resolutions",
                ParameterType = typeof(global::System.Collections.Generic.List<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Phase",
                ParameterType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolutionPhase),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SessionId",
                ParameterType = typeof(string),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome> WaveCastRoutingSessionOutcome
        {
            get => _WaveCastRoutingSessionOutcome ?? (_WaveCastRoutingSessionOutcome = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome> Create_WaveCastRoutingSessionOutcome(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal> WaveCastRoutingSessionSignal
        {
            get => _WaveCastRoutingSessionSignal ?? (_WaveCastRoutingSessionSignal = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal> Create_WaveCastRoutingSessionSignal(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal>()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal(){ SessionId = (string)args[0], Outcome = (global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome)args[1] },
                    PropertyMetadataInitializer = _ => WaveCastRoutingSessionSignalPropInit(options),
                    ConstructorParameterMetadataInitializer = static () => WaveCastRoutingSessionSignalCtorParamInit(),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = WaveCastRoutingSessionSignalSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] WaveCastRoutingSessionSignalPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> SessionId_info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal)obj).SessionId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SessionId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal).GetProperty("SessionId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, SessionId_info);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome> Outcome_info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal)obj).Outcome,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Outcome",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal).GetProperty("Outcome", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome>(options, Outcome_info);
            properties[1].IsRequired = true;

            return properties;
        }

        private void WaveCastRoutingSessionSignalSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionSignal? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            string valueSessionId = value.SessionId;
            if (valueSessionId != null)
            {
                writer.WriteString(PropName_sessionId, valueSessionId);
            }

            writer.WritePropertyName(PropName_outcome);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Outcome, WaveCastRoutingSessionOutcome);

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] WaveCastRoutingSessionSignalCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "SessionId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "Outcome",
                ParameterType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingSessionOutcome),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType> WaveDeviceType
        {
            get => _WaveDeviceType ?? (_WaveDeviceType = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType> Create_WaveDeviceType(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter customConverter = ExpandConverter(typeof(global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType), new global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceTypeJsonConverter(), options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.WaveLink.AppLogic.Models.WaveDeviceType>(options, customConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection> RemoteAudioDeviceDirection
        {
            get => _RemoteAudioDeviceDirection ?? (_RemoteAudioDeviceDirection = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection> Create_RemoteAudioDeviceDirection(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDirection>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto> RemoteAudioDeviceDto
        {
            get => _RemoteAudioDeviceDto ?? (_RemoteAudioDeviceDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto> Create_RemoteAudioDeviceDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto>()
                {
                    ObjectCreator = static () => new global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => RemoteAudioDeviceDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = RemoteAudioDeviceDtoSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
