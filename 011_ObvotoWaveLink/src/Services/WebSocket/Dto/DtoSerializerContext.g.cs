namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Diagnostics;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "10.0.15.2326")]
    [JsonSourceGenerationOptions(WriteIndented = true, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetPluginInfoRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetPluginInfoResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.CreateProfileRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetInputDevicesResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetInputDeviceRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetInputDeviceResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetOutputDeviceRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetOutputDeviceResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetChannelsResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetChannelRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetChannelResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetMixRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetMixResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetSubscriptionRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetSubscriptionResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppChangedNotification))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.LevelMeterChangedNotification))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.WindowModeConfig))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetWindowModeRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.WindowModeSettings))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundConfig))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerSoundRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerSoundResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundChangedNotification))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerRandomSoundRequest))]
    [JsonSerializable(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerRandomSoundResponse))]
    internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<bool>? _Boolean;
        public JsonTypeInfo<bool> Boolean => _Boolean ?? (_Boolean = (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool)));

        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<bool?>? _NullableBoolean;
        public JsonTypeInfo<bool?> NullableBoolean => _NullableBoolean ?? (_NullableBoolean = (JsonTypeInfo<bool?>)Options.GetTypeInfo(typeof(bool?)));

        private JsonTypeInfo<bool?> Create_NullableBoolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool?>(options, out JsonTypeInfo<bool?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<bool>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<double>? _Double;
        public JsonTypeInfo<double> Double => _Double ?? (_Double = (JsonTypeInfo<double>)Options.GetTypeInfo(typeof(double)));

        private JsonTypeInfo<double> Create_Double(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out JsonTypeInfo<double> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<double>(options, JsonMetadataServices.DoubleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<double?>? _NullableDouble;
        public JsonTypeInfo<double?> NullableDouble => _NullableDouble ?? (_NullableDouble = (JsonTypeInfo<double?>)Options.GetTypeInfo(typeof(double?)));

        private JsonTypeInfo<double?> Create_NullableDouble(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double?>(options, out JsonTypeInfo<double?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<double>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<double?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<float>? _Single;
        public JsonTypeInfo<float> Single => _Single ?? (_Single = (JsonTypeInfo<float>)Options.GetTypeInfo(typeof(float)));

        private JsonTypeInfo<float> Create_Single(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<float>(options, out JsonTypeInfo<float> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<float>(options, JsonMetadataServices.SingleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<float?>? _NullableSingle;
        public JsonTypeInfo<float?> NullableSingle => _NullableSingle ?? (_NullableSingle = (JsonTypeInfo<float?>)Options.GetTypeInfo(typeof(float?)));

        private JsonTypeInfo<float?> Create_NullableSingle(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<float?>(options, out JsonTypeInfo<float?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<float>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<float?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<float[]>? _SingleArray;
        public JsonTypeInfo<float[]> SingleArray => _SingleArray ?? (_SingleArray = (JsonTypeInfo<float[]>)Options.GetTypeInfo(typeof(float[])));

        private JsonTypeInfo<float[]> Create_SingleArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<float[]>(options, out JsonTypeInfo<float[]> jsonTypeInfo))
            {
                var objectInfo = new JsonCollectionInfoValues<float[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = SingleArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<float>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void SingleArraySerializeHandler(Utf8JsonWriter writer, float[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        private JsonTypeInfo<AddToChannelRequest>? _AddToChannelRequest;
        public JsonTypeInfo<AddToChannelRequest> AddToChannelRequest => _AddToChannelRequest ?? (_AddToChannelRequest = (JsonTypeInfo<AddToChannelRequest>)Options.GetTypeInfo(typeof(AddToChannelRequest)));

        private JsonTypeInfo<AddToChannelRequest> Create_AddToChannelRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AddToChannelRequest>(options, out JsonTypeInfo<AddToChannelRequest> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AddToChannelRequest>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new AddToChannelRequest
                    {
                        AppId = (string)args[0],
                        ChannelId = (string)args[1],
                    },
                    PropertyMetadataInitializer = _ => AddToChannelRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = AddToChannelRequestCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest).GetConstructor(InstanceMemberBindingFlags, Type.EmptyTypes),
                    SerializeHandler = AddToChannelRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AddToChannelRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] AddToChannelRequestPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest)obj).AppId,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest)obj).AppId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest).GetProperty("AppId", InstanceMemberBindingFlags, null, typeof(string), Type.EmptyTypes, null),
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
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest)obj).ChannelId,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest)obj).ChannelId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ChannelId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest).GetProperty("ChannelId", InstanceMemberBindingFlags, null, typeof(string), Type.EmptyTypes, null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        private void AddToChannelRequestSerializeHandler(Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            if (value.AppId != null)
            {
                writer.WriteString(PropName_appId, value.AppId);
            }

            if (value.ChannelId != null)
            {
                writer.WriteString(PropName_channelId, value.ChannelId);
            }

            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[]? AddToChannelRequestCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "AppId",
                ParameterType = typeof(string),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "ChannelId",
                ParameterType = typeof(string),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            }
        };

        private JsonTypeInfo<AddToChannelResponse>? _AddToChannelResponse;
        public JsonTypeInfo<AddToChannelResponse> AddToChannelResponse => _AddToChannelResponse ?? (_AddToChannelResponse = (JsonTypeInfo<AddToChannelResponse>)Options.GetTypeInfo(typeof(AddToChannelResponse)));

        private JsonTypeInfo<App>? _App;

        private JsonTypeInfo<App[]>? _AppArray;

        private JsonTypeInfo<ChannelConfig>? _ChannelConfig;

        private JsonTypeInfo<ChannelConfig[]>? _ChannelConfigArray;

        private JsonTypeInfo<ChannelImage>? _ChannelImage;

        private JsonTypeInfo<ChannelType>? _ChannelType;

        private JsonTypeInfo<ChannelType?>? _NullableChannelType;

        private JsonTypeInfo<CreateProfileRequest>? _CreateProfileRequest;

        private JsonTypeInfo<DspEffect>? _DspEffect;

        private JsonTypeInfo<DspEffect[]>? _DspEffectArray;

        private JsonTypeInfo<Effect>? _Effect;

        private JsonTypeInfo<Effect[]>? _EffectArray;

        private JsonTypeInfo<EffectUpdate>? _EffectUpdate;

        private JsonTypeInfo<EffectUpdate[]>? _EffectUpdateArray;

        private JsonTypeInfo<FocusedAppChangedNotification>? _FocusedAppChangedNotification;

        private JsonTypeInfo<FocusedAppSubscriptionConfig>? _FocusedAppSubscriptionConfig;

        private JsonTypeInfo<Gain>? _Gain;

        private JsonTypeInfo<GetApplicationInfoResponse>? _GetApplicationInfoResponse;

        private JsonTypeInfo<GetChannelsResponse>? _GetChannelsResponse;

        private JsonTypeInfo<GetInputDevicesResponse>? _GetInputDevicesResponse;

        private JsonTypeInfo<GetMixesResponse>? _GetMixesResponse;

        private JsonTypeInfo<GetOutputDevicesResponse>? _GetOutputDevicesResponse;

        private JsonTypeInfo<GetRemoteMixersResponse>? _GetRemoteMixersResponse;

        private JsonTypeInfo<GetSoundCategoriesResponse>? _GetSoundCategoriesResponse;

        private JsonTypeInfo<GetSoundsResponse>? _GetSoundsResponse;

        private JsonTypeInfo<InputConfig>? _InputConfig;

        private JsonTypeInfo<InputConfig[]>? _InputConfigArray;

        private JsonTypeInfo<InputConfigUpdate>? _InputConfigUpdate;

        private JsonTypeInfo<InputConfigUpdate[]>? _InputConfigUpdateArray;

        private JsonTypeInfo<InputDeviceConfig>? _InputDeviceConfig;

        private JsonTypeInfo<InputDeviceConfig[]>? _InputDeviceConfigArray;

        private JsonTypeInfo<LevelMeter>? _LevelMeter;

        private JsonTypeInfo<LevelMeter[]>? _LevelMeterArray;

        private JsonTypeInfo<LevelMeterChangedNotification>? _LevelMeterChangedNotification;

        private JsonTypeInfo<LevelMeterSubscriptionConfig>? _LevelMeterSubscriptionConfig;

        private JsonTypeInfo<MainOutput>? _MainOutput;

        private JsonTypeInfo<MicPcMix>? _MicPcMix;

        private JsonTypeInfo<MixConfig>? _MixConfig;

        private JsonTypeInfo<MixConfig[]>? _MixConfigArray;

        private JsonTypeInfo<MixImage>? _MixImage;

        private JsonTypeInfo<MixRef>? _MixRef;

        private JsonTypeInfo<MixRef[]>? _MixRefArray;

        private JsonTypeInfo<OutputConfig>? _OutputConfig;

        private JsonTypeInfo<OutputConfig[]>? _OutputConfigArray;

        private JsonTypeInfo<OutputConfigUpdate>? _OutputConfigUpdate;

        private JsonTypeInfo<OutputConfigUpdate[]>? _OutputConfigUpdateArray;

        private JsonTypeInfo<OutputDeviceConfig>? _OutputDeviceConfig;

        private JsonTypeInfo<OutputDeviceConfig[]>? _OutputDeviceConfigArray;

        private JsonTypeInfo<OutputDeviceUpdate>? _OutputDeviceUpdate;

        private JsonTypeInfo<RemoteMixerConfig>? _RemoteMixerConfig;

        private JsonTypeInfo<RemoteMixerConfig[]>? _RemoteMixerConfigArray;

        private JsonTypeInfo<SdDeviceType>? _SdDeviceType;

        private JsonTypeInfo<SdDeviceType[]>? _SdDeviceTypeArray;

        private JsonTypeInfo<SetChannelRequest>? _SetChannelRequest;

        private JsonTypeInfo<SetChannelResponse>? _SetChannelResponse;

        private JsonTypeInfo<SetInputDeviceRequest>? _SetInputDeviceRequest;

        private JsonTypeInfo<SetInputDeviceResponse>? _SetInputDeviceResponse;

        private JsonTypeInfo<SetMixRequest>? _SetMixRequest;

        private JsonTypeInfo<SetMixResponse>? _SetMixResponse;

        private JsonTypeInfo<SetOutputDeviceRequest>? _SetOutputDeviceRequest;

        private JsonTypeInfo<SetOutputDeviceResponse>? _SetOutputDeviceResponse;

        private JsonTypeInfo<SetPluginInfoRequest>? _SetPluginInfoRequest;

        private JsonTypeInfo<SetPluginInfoResponse>? _SetPluginInfoResponse;

        private JsonTypeInfo<SetSubscriptionRequest>? _SetSubscriptionRequest;

        private JsonTypeInfo<SetSubscriptionResponse>? _SetSubscriptionResponse;

        private JsonTypeInfo<SetWindowModeRequest>? _SetWindowModeRequest;

        private JsonTypeInfo<SoundCategory>? _SoundCategory;

        private JsonTypeInfo<SoundCategory[]>? _SoundCategoryArray;

        private JsonTypeInfo<SoundChangedNotification>? _SoundChangedNotification;

        private JsonTypeInfo<SoundConfig>? _SoundConfig;

        private JsonTypeInfo<SoundConfig[]>? _SoundConfigArray;

        private JsonTypeInfo<SoundImage>? _SoundImage;

        private JsonTypeInfo<TriggerRandomSoundRequest>? _TriggerRandomSoundRequest;

        private JsonTypeInfo<TriggerRandomSoundResponse>? _TriggerRandomSoundResponse;

        private JsonTypeInfo<TriggerSoundRequest>? _TriggerSoundRequest;

        private JsonTypeInfo<TriggerSoundResponse>? _TriggerSoundResponse;

        private JsonTypeInfo<WindowModeConfig>? _WindowModeConfig;

        private JsonTypeInfo<WindowModeSettings>? _WindowModeSettings;

        private JsonTypeInfo<List<float[]>>? _ListSingleArray;

        private JsonTypeInfo<int>? _Int32;

        private JsonTypeInfo<int?>? _NullableInt32;

        private JsonTypeInfo<string>? _String;

        private JsonTypeInfo<string[]>? _StringArray;

        private const System.Reflection.BindingFlags InstanceMemberBindingFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
    }
}
