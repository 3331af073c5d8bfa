#nullable disable annotations // Restore the default global value

namespace Obvoto.Prompter.Editor
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.3008")]
    [JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
    [JsonSerializable(typeof(bool))]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(int?))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(double?))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(string[]))]
    [JsonSerializable(typeof(JsonElement))]
    [JsonSerializable(typeof(ContentAutosavedNotification))]
    [JsonSerializable(typeof(ContentPatchNotification))]
    [JsonSerializable(typeof(ContentSavedNotification))]
    [JsonSerializable(typeof(Device))]
    [JsonSerializable(typeof(Device[]))]
    [JsonSerializable(typeof(EditorBlockType))]
    [JsonSerializable(typeof(EditorLoadMarkdownOptions))]
    [JsonSerializable(typeof(EditorLogLevel))]
    [JsonSerializable(typeof(EditorNotification))]
    [JsonSerializable(typeof(EditorNotificationEnvelope))]
    [JsonSerializable(typeof(EditorPlatform))]
    [JsonSerializable(typeof(EditorShortcut))]
    [JsonSerializable(typeof(EditorStrings))]
    [JsonSerializable(typeof(EditorTextAlignment))]
    [JsonSerializable(typeof(EditorTheme))]
    [JsonSerializable(typeof(LogNotification))]
    [JsonSerializable(typeof(PresentNotification))]
    [JsonSerializable(typeof(ScrollChangedNotification))]
    [JsonSerializable(typeof(SelectionChangedNotification))]
    [JsonSerializable(typeof(ShortcutNotification))]
    [JsonSerializable(typeof(List<Device>))]
    [JsonSerializable(typeof(ZoomChangedNotification))]
    public partial class PrompterEditorJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        public JsonTypeInfo<EditorNotificationEnvelope> EditorNotificationEnvelope { get; }
        private void EditorNotificationEnvelopeSerializeHandler(Utf8JsonWriter writer, EditorNotificationEnvelope? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_type, value.Type);
            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] EditorNotificationEnvelopeCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "Type",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        public JsonTypeInfo<EditorPlatform> EditorPlatform => _EditorPlatform ??= (JsonTypeInfo<EditorPlatform>)Options.GetTypeInfo(typeof(EditorPlatform));
        private JsonTypeInfo<EditorPlatform> Create_EditorPlatform(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<EditorPlatform>(options, out JsonTypeInfo<EditorPlatform> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(EditorPlatform), new JsonStringEnumConverter<EditorPlatform>(), options, isEnum: true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<EditorPlatform>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<EditorShortcut> EditorShortcut => _EditorShortcut ??= (JsonTypeInfo<EditorShortcut>)Options.GetTypeInfo(typeof(EditorShortcut));
        private JsonTypeInfo<EditorShortcut> Create_EditorShortcut(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<EditorShortcut>(options, out JsonTypeInfo<EditorShortcut> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(EditorShortcut), new JsonStringEnumConverter<EditorShortcut>(), options, isEnum: true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<EditorShortcut>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<EditorStrings> EditorStrings => _EditorStrings ??= (JsonTypeInfo<EditorStrings>)Options.GetTypeInfo(typeof(EditorStrings));
        private JsonTypeInfo<EditorStrings> Create_EditorStrings(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<EditorStrings>(options, out JsonTypeInfo<EditorStrings> jsonTypeInfo))
            {
                JsonObjectInfoValues<EditorStrings> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new EditorStrings() { OutlineOpen = (string)args[0], OutlineClose = (string)args[1], Present = (string)args[2], PresentNoDevices = (string)args[3], BlockTypeMenu = (string)args[4], TextStyleMenu = (string)args[5], LayoutMenu = (string)args[6], BlockTypeParagraph = (string)args[7], BlockTypeHeading1 = (string)args[8], BlockTypeHeading2 = (string)args[9], BlockTypeHeading3 = (string)args[10], BlockTypeToggleHeading1 = (string)args[11], BlockTypeToggleHeading2 = (string)args[12], BlockTypeToggleHeading3 = (string)args[13], BlockTypeQuote = (string)args[14], BlockTypeBulletList = (string)args[15], BlockTypeNumberedList = (string)args[16], BlockTypeToggleList = (string)args[17], BlockTypeCodeBlock = (string)args[18], BlockTypeDivider = (string)args[19], BlockTypeTable = (string)args[20], Bold = (string)args[21], Italic = (string)args[22], Underline = (string)args[23], Strikethrough = (string)args[24], Indent = (string)args[25], Outdent = (string)args[26], InsertDivider = (string)args[27], Undo = (string)args[28], Redo = (string)args[29], Search = (string)args[30], SearchPlaceholder = (string)args[31], SearchMatchCountFormat = (string)args[32], SearchNoResults = (string)args[33], SearchPrevious = (string)args[34], SearchNext = (string)args[35], SearchClose = (string)args[36], OutlineTitle = (string)args[37], OutlineHeadingDepth = (string)args[38], OutlineDepthH1 = (string)args[39], OutlineDepthH1H2 = (string)args[40], OutlineDepthH1H3 = (string)args[41], OutlineFilterPlaceholder = (string)args[42], OutlineClearFilter = (string)args[43], OutlineNoResultsFormat = (string)args[44], OutlineEmptyTitle = (string)args[45], OutlineEmptyHint = (string)args[46], DragBlock = (string)args[47], RemoveBlock = (string)args[48], StatusWordsFormat = (string)args[49], StatusCharactersFormat = (string)args[50], StatusBlocksFormat = (string)args[51], ReadingTimeFormat = (string)args[52], ReadingTimeUnderOneMinute = (string)args[53], ShortcutCtrl = (string)args[54], ShortcutAlt = (string)args[55], ShortcutShift = (string)args[56], ShortcutEnter = (string)args[57], ShortcutEsc = (string)args[58], ShortcutTab = (string)args[59], TooltipWithShortcutFormat = (string)args[60], },
                    PropertyMetadataInitializer = _ => EditorStringsPropInit(options),
                    ConstructorParameterMetadataInitializer = EditorStringsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(EditorStrings).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = EditorStringsSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<EditorStrings>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
