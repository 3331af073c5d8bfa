using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Obvoto.WaveLink.Services.WebSocket.Dto;
#nullable disable
namespace Obvoto.WaveLink.Services.WebSocket.Dto{
    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<float[]>> Create_ListSingleArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<float[]>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<float[]>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<float[]>> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<float[]>>()
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<float[]>(),
                    SerializeHandler = ListSingleArraySerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<float[]>, float[]>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ListSingleArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<float[]> value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Count; i++)
            {
                SingleArraySerializeHandler(writer, value[i]);
            }
            writer.WriteEndArray();
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Int32
        {
            get => _Int32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> NullableInt32
        {
            get => _NullableInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> Create_NullableInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Nullable<int>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Nullable<int>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter<int?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int?>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> String
        {
            get => _String ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> Create_String(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<string>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string[]> StringArray
        {
            get => _StringArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string[]>)Options.GetTypeInfo(typeof(string[]));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string[]> Create_StringArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string[]> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<string[]> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<string[]>()
                {
                    ObjectCreator = null,
                    SerializeHandler = StringArraySerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void StringArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, string[] value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                writer.WriteStringValue(value[i]);
            }
            writer.WriteEndArray();
        }

        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;
        public DtoSerializerContext() : base(null)
        {
        }

        public DtoSerializerContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            global::System.Text.Json.Serialization.JsonConverter converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }
        private static global::System.Text.Json.Serialization.JsonConverter GetRuntimeConverterForType(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                global::System.Text.Json.Serialization.JsonConverter converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;

        }
        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(global::System.Type type, global::System.Text.Json.Serialization.JsonConverter converter, global::System.Text.Json.JsonSerializerOptions options, bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException($"The converter '{converter.GetType()}' is not compatible with the type '{type}'.");
            }

            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                if (converter is null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException($"The converter '{factory.GetType()}' cannot return null or a JsonConverterFactory instance.");
                }
            }

            return converter;
        }

        /// <inheritdoc/>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo GetTypeInfo(global::System.Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo info);
            return info;
        }
        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            if (type == typeof(global::System.Boolean))
            {
                return Create_Boolean(options);
            }
            if (type == typeof(global::System.Nullable<global::System.Boolean>))
            {
                return Create_NullableBoolean(options);
            }
            if (type == typeof(global::System.Double))
            {
                return Create_Double(options);
            }
            if (type == typeof(global::System.Nullable<global::System.Double>))
            {
                return Create_NullableDouble(options);
            }
            if (type == typeof(global::System.Single))
            {
                return Create_Single(options);
            }
            if (type == typeof(global::System.Nullable<global::System.Single>))
            {
                return Create_NullableSingle(options);
            }
            if (type == typeof(global::System.Single[]))
            {
                return Create_SingleArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelRequest))
            {
                return Create_AddToChannelRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.AddToChannelResponse))
            {
                return Create_AddToChannelResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.App))
            {
                return Create_App(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.App[]))
            {
                return Create_AppArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.ChannelConfig))
            {
                return Create_ChannelConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.ChannelConfig[]))
            {
                return Create_ChannelConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.ChannelImage))
            {
                return Create_ChannelImage(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.ChannelType))
            {
                return Create_ChannelType(options);
            }
            if (type == typeof(global::System.Nullable<global::Obvoto.WaveLink.Services.WebSocket.Dto.ChannelType>))
            {
                return Create_NullableChannelType(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.CreateProfileRequest))
            {
                return Create_CreateProfileRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.DspEffect))
            {
                return Create_DspEffect(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.DspEffect[]))
            {
                return Create_DspEffectArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.Effect))
            {
                return Create_Effect(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.Effect[]))
            {
                return Create_EffectArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.EffectUpdate))
            {
                return Create_EffectUpdate(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.EffectUpdate[]))
            {
                return Create_EffectUpdateArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppChangedNotification))
            {
                return Create_FocusedAppChangedNotification(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.FocusedAppSubscriptionConfig))
            {
                return Create_FocusedAppSubscriptionConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.Gain))
            {
                return Create_Gain(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetApplicationInfoResponse))
            {
                return Create_GetApplicationInfoResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetChannelsResponse))
            {
                return Create_GetChannelsResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetInputDevicesResponse))
            {
                return Create_GetInputDevicesResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse))
            {
                return Create_GetMixesResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse))
            {
                return Create_GetOutputDevicesResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse))
            {
                return Create_GetRemoteMixersResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse))
            {
                return Create_GetSoundCategoriesResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse))
            {
                return Create_GetSoundsResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.InputConfig))
            {
                return Create_InputConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.InputConfig[]))
            {
                return Create_InputConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.InputConfigUpdate))
            {
                return Create_InputConfigUpdate(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.InputConfigUpdate[]))
            {
                return Create_InputConfigUpdateArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.InputDeviceConfig))
            {
                return Create_InputDeviceConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.InputDeviceConfig[]))
            {
                return Create_InputDeviceConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.LevelMeter))
            {
                return Create_LevelMeter(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.LevelMeter[]))
            {
                return Create_LevelMeterArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.LevelMeterChangedNotification))
            {
                return Create_LevelMeterChangedNotification(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.LevelMeterSubscriptionConfig))
            {
                return Create_LevelMeterSubscriptionConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MainOutput))
            {
                return Create_MainOutput(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MicPcMix))
            {
                return Create_MicPcMix(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig))
            {
                return Create_MixConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]))
            {
                return Create_MixConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage))
            {
                return Create_MixImage(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef))
            {
                return Create_MixRef(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]))
            {
                return Create_MixRefArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfig))
            {
                return Create_OutputConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfig[]))
            {
                return Create_OutputConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfigUpdate))
            {
                return Create_OutputConfigUpdate(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfigUpdate[]))
            {
                return Create_OutputConfigUpdateArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputDeviceConfig))
            {
                return Create_OutputDeviceConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputDeviceConfig[]))
            {
                return Create_OutputDeviceConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputDeviceUpdate))
            {
                return Create_OutputDeviceUpdate(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.RemoteMixerConfig))
            {
                return Create_RemoteMixerConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.RemoteMixerConfig[]))
            {
                return Create_RemoteMixerConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SdDeviceType))
            {
                return Create_SdDeviceType(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SdDeviceType[]))
            {
                return Create_SdDeviceTypeArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetChannelRequest))
            {
                return Create_SetChannelRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetChannelResponse))
            {
                return Create_SetChannelResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetInputDeviceRequest))
            {
                return Create_SetInputDeviceRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetInputDeviceResponse))
            {
                return Create_SetInputDeviceResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetMixRequest))
            {
                return Create_SetMixRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetMixResponse))
            {
                return Create_SetMixResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetOutputDeviceRequest))
            {
                return Create_SetOutputDeviceRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetOutputDeviceResponse))
            {
                return Create_SetOutputDeviceResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetPluginInfoRequest))
            {
                return Create_SetPluginInfoRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetPluginInfoResponse))
            {
                return Create_SetPluginInfoResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetSubscriptionRequest))
            {
                return Create_SetSubscriptionRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetSubscriptionResponse))
            {
                return Create_SetSubscriptionResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SetWindowModeRequest))
            {
                return Create_SetWindowModeRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundCategory))
            {
                return Create_SoundCategory(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundCategory[]))
            {
                return Create_SoundCategoryArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundChangedNotification))
            {
                return Create_SoundChangedNotification(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundConfig))
            {
                return Create_SoundConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundConfig[]))
            {
                return Create_SoundConfigArray(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.SoundImage))
            {
                return Create_SoundImage(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerRandomSoundRequest))
            {
                return Create_TriggerRandomSoundRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerRandomSoundResponse))
            {
                return Create_TriggerRandomSoundResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerSoundRequest))
            {
                return Create_TriggerSoundRequest(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.TriggerSoundResponse))
            {
                return Create_TriggerSoundResponse(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.WindowModeConfig))
            {
                return Create_WindowModeConfig(options);
            }
            if (type == typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.WindowModeSettings))
            {
                return Create_WindowModeSettings(options);
            }
            if (type == typeof(global::System.Collections.Generic.List<float[]>))
            {
                return Create_ListSingleArray(options);
            }
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }
            if (type == typeof(int?))
            {
                return Create_NullableInt32(options);
            }
            if (type == typeof(string))
            {
                return Create_String(options);
            }
            if (type == typeof(string[]))
            {
                return Create_StringArray(options);
            }
            return null;
        }
    }
}
