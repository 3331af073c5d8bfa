namespace Obvoto.Prompter.Editor
{
    using global::Obvoto.Prompter.Editor;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    public partial class PrompterEditorJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<Obvoto.Prompter.Editor.Device> Create_Device(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.Device>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.Device> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Editor.Device>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Editor.Device((global::System.String)args[0], (global::System.String)args[1]),
                    PropertyMetadataInitializer = _ => DevicePropInit(options),
                    ConstructorParameterMetadataInitializer = DeviceCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.Device).GetConstructor(
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    new global::System.Type[] { typeof(global::System.String), typeof(global::System.String), },
                    modifiers: null),
                    SerializeHandler = DeviceSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DevicePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.Device),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Editor.Device)obj).Id,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.Device).GetProperty("Id",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::System.String),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.Device),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Editor.Device)obj).Name,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = "name",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.Device).GetProperty("Name",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::System.String),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            return properties;
        }

        private void DeviceSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Editor.Device value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] DeviceCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Id",
                ParameterType = typeof(global::System.String),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true,
            },
            new()
            {
                Name = "Name",
                ParameterType = typeof(global::System.String),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = default,
                IsNullable = true,
            },
        };
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.Device[]> DeviceArray
        {
            get => _DeviceArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.Device[]>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Editor.Device[]));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.Device[]> Create_DeviceArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.Device[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.Device[]> jsonTypeInfo))
            {
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Obvoto.Prompter.Editor.Device[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = DeviceArraySerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void DeviceArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Editor.Device[] value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                DeviceSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorBlockType> EditorBlockType
        {
            get => _EditorBlockType ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorBlockType>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Editor.EditorBlockType));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorBlockType> Create_EditorBlockType(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.EditorBlockType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorBlockType> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Editor.EditorBlockType), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Editor.EditorBlockType>(), options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Editor.EditorBlockType>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions> EditorLoadMarkdownOptions
        {
            get => _EditorLoadMarkdownOptions ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions> Create_EditorLoadMarkdownOptions(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions((global::System.Nullable<global::System.Double>)args[0], (global::System.Nullable<global::System.Double>)args[1], (global::System.Nullable<global::System.Double>)args[2]),
                    PropertyMetadataInitializer = _ => EditorLoadMarkdownOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = EditorLoadMarkdownOptionsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions).GetConstructor(
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    new global::System.Type[] { typeof(global::System.Nullable<global::System.Double>), typeof(global::System.Nullable<global::System.Double>), typeof(global::System.Nullable<global::System.Double>), },
                    modifiers: null),
                    SerializeHandler = EditorLoadMarkdownOptionsSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EditorLoadMarkdownOptionsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.Double>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions)obj).Position,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Position",
                JsonPropertyName = "position",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions).GetProperty("Position",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::System.Nullable<global::System.Double>),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.Double>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions)obj).Selection,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Selection",
                JsonPropertyName = "selection",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions).GetProperty("Selection",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::System.Nullable<global::System.Double>),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.Double>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions)obj).ScrollTop,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ScrollTop",
                JsonPropertyName = "scrollTop",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions).GetProperty("ScrollTop",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::System.Nullable<global::System.Double>),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        private void EditorLoadMarkdownOptionsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Editor.EditorLoadMarkdownOptions value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            var mainTypeInfoProperty0 = value.Position;

            if (mainTypeInfoProperty0 is not null)
            {
                writer.WritePropertyName(PropName_position);
                global::System.Text.Json.JsonSerializer.Serialize(writer, mainTypeInfoProperty0, NullableDouble);
            }

            var mainTypeInfoProperty1 = value.Selection;

            if (mainTypeInfoProperty1 is not null)
            {
                writer.WritePropertyName(PropName_selection);
                global::System.Text.Json.JsonSerializer.Serialize(writer, mainTypeInfoProperty1, NullableDouble);
            }

            var mainTypeInfoProperty2 = value.ScrollTop;

            if (mainTypeInfoProperty2 is not null)
            {
                writer.WritePropertyName(PropName_scrollTop);
                global::System.Text.Json.JsonSerializer.Serialize(writer, mainTypeInfoProperty2, NullableDouble);
            }

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] EditorLoadMarkdownOptionsCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Position",
                ParameterType = typeof(global::System.Nullable<global::System.Double>),
                Position = 0,
                HasDefaultValue = true,
                DefaultValue = default,
                IsNullable = true,
            },
            new()
            {
                Name = "Selection",
                ParameterType = typeof(global::System.Nullable<global::System.Double>),
                Position = 1,
                HasDefaultValue = true,
                DefaultValue = default,
                IsNullable = true,
            },
            new()
            {
                Name = "ScrollTop",
                ParameterType = typeof(global::System.Nullable<global::System.Double>),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = default,
                IsNullable = true,
            },
        };
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLogLevel> EditorLogLevel
        {
            get => _EditorLogLevel ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLogLevel>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Editor.EditorLogLevel));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLogLevel> Create_EditorLogLevel(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.EditorLogLevel>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorLogLevel> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Editor.EditorLogLevel), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Editor.EditorLogLevel>(), options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Editor.EditorLogLevel>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotification> EditorNotification
        {
            get => _EditorNotification ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Editor.EditorNotification));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotification> Create_EditorNotification(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.EditorNotification>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotification> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Editor.EditorNotification), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Editor.EditorNotification>(), options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Editor.EditorNotification>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotificationEnvelope> EditorNotificationEnvelope
        {
            get => _EditorNotificationEnvelope ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotificationEnvelope>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Editor.EditorNotificationEnvelope));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotificationEnvelope> Create_EditorNotificationEnvelope(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Editor.EditorNotificationEnvelope>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Editor.EditorNotificationEnvelope> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Editor.EditorNotificationEnvelope>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Editor.EditorNotificationEnvelope((global::System.String)args[0]),
                    PropertyMetadataInitializer = _ => EditorNotificationEnvelopePropInit(options),
                    ConstructorParameterMetadataInitializer = EditorNotificationEnvelopeCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorNotificationEnvelope).GetConstructor(
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                    binder: null,
                    new global::System.Type[] { typeof(global::System.String), },
                    modifiers: null),
                    SerializeHandler = EditorNotificationEnvelopeSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EditorNotificationEnvelopePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.EditorNotificationEnvelope),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Editor.EditorNotificationEnvelope)obj).Type,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Type",
                JsonPropertyName = "type",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorNotificationEnvelope).GetProperty("Type",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::System.String),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Editor.EditorNotification>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Editor.EditorNotificationEnvelope),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Notification",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Editor.EditorNotificationEnvelope).GetProperty("Notification",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic,
                null,
                typeof(global::Obvoto.Prompter.Editor.EditorNotification),
                global::System.Array.Empty<global::System.Type>(),
                null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            return properties;
        }
    }
}
