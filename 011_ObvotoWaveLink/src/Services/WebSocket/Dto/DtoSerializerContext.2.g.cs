#pragma warning disable CS0162

namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]> MixConfigArray
        {
            get => _MixConfigArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]> Create_MixConfigArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[]> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = MixConfigArraySerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization logic for the MixConfig[] type.
        /// </summary>
        private void MixConfigArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig[] value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                MixConfigSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// The serialization logic for the MixConfig type at path $.
        /// </summary>
        private void MixConfigSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            string? __value_Id = value.Id;
            if (__value_Id != null)
            {
                writer.WriteString(PropName_id, __value_Id);
            }

            string? __value_Name = value.Name;
            if (__value_Name != null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }

            float? __value_Level = value.Level;
            if (__value_Level != null)
            {
                writer.WritePropertyName(PropName_level);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Level, NullableSingle);
            }

            bool? __value_IsMuted = value.IsMuted;
            if (__value_IsMuted != null)
            {
                writer.WritePropertyName(PropName_isMuted);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_IsMuted, NullableBoolean);
            }

            global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage? __value_Image = value.Image;
            if (__value_Image != null)
            {
                writer.WritePropertyName(PropName_image);
                MixImageSerializeHandler(writer, __value_Image);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MixConfigPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Id,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Name,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Single?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Level,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Level = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Level",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig).GetProperty("Level", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Single?), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).IsMuted,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).IsMuted = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsMuted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig).GetProperty("IsMuted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean?), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Image,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig)obj).Image = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Image",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixConfig).GetProperty("Image", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] MixConfigCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(global::System.String),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Name",
                ParameterType = typeof(global::System.String),
                Position = 1,
                IsNullable = true,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage> MixImage
        {
            get => _MixImage ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage> Create_MixImage(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MixImagePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = MixImageSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MixImagePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage)obj).Name,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            return properties;
        }

        /// <summary>
        /// The serialization logic for the MixImage type.
        /// </summary>
        private void MixImageSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.MixImage value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            string? __value_Name = value.Name;
            if (__value_Name != null)
            {
                writer.WriteString(PropName_name, __value_Name);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef> MixRef
        {
            get => _MixRef ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef> Create_MixRef(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef
                    {
                        Id = ((global::System.String)args[0])!,
                    },
                    PropertyMetadataInitializer = _ => MixRefPropInit(options),
                    ConstructorParameterMetadataInitializer = MixRefCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = MixRefSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MixRefPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef)obj).Id,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Single?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef)obj).Level,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef)obj).Level = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Level",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef).GetProperty("Level", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Single?), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef)obj).IsMuted,
                Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef)obj).IsMuted = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsMuted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef).GetProperty("IsMuted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean?), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        /// <summary>
        /// The serialization logic for the MixRef type at path $.
        /// </summary>
        private void MixRefSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            string? __value_Id = value.Id;
            if (__value_Id != null)
            {
                writer.WriteString(PropName_id, __value_Id);
            }

            float? __value_Level = value.Level;
            if (__value_Level != null)
            {
                writer.WritePropertyName(PropName_level);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_Level, NullableSingle);
            }

            bool? __value_IsMuted = value.IsMuted;
            if (__value_IsMuted != null)
            {
                writer.WritePropertyName(PropName_isMuted);
                global::System.Text.Json.JsonSerializer.Serialize(writer, __value_IsMuted, NullableBoolean);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] MixRefCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "Id",
                ParameterType = typeof(global::System.String),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true
            }
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]> MixRefArray
        {
            get => _MixRefArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]> Create_MixRefArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[]> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = MixRefArraySerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The serialization logic for the MixRef[] type.
        /// </summary>
        private void MixRefArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.MixRef[] value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            for (int i = 0; i < value.Length; i++)
            {
                MixRefSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfig> OutputConfig
        {
            get => _OutputConfig ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfig>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.OutputConfig));
        }
    }
}
#pragma warning restore CS0162
