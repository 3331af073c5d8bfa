using System;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Prompter.Rendering;

[JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(int?))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(double?))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(string[]))]
[JsonSerializable(typeof(JsonElement))]
[JsonSerializable(typeof(PrompterTwitchChatMessage))]
[JsonSerializable(typeof(PrompterYouTubeChatMessage))]
[JsonSerializable(typeof(PrompterKickChatMessage))]
[JsonSerializable(typeof(PrompterChatBadge))]
[JsonSerializable(typeof(PrompterChatCheermoteData))]
[JsonSerializable(typeof(PrompterChatEmoteData))]
[JsonSerializable(typeof(PrompterChatFragment))]
[JsonSerializable(typeof(PrompterChatFragmentType))]
[JsonSerializable(typeof(PrompterChatGifData))]
[JsonSerializable(typeof(PrompterChatMentionData))]
[JsonSerializable(typeof(PrompterChatProvider))]
[JsonSerializable(typeof(PrompterSuperChatData))]
[JsonSerializable(typeof(PrompterSuperStickerData))]
[JsonSerializable(typeof(PrompterChatReplyData))]
[JsonSerializable(typeof(PrompterIncomingChatMessage))]
[JsonSerializable(typeof(PrompterPlatformViewerCount))]
[JsonSerializable(typeof(PrompterViewerMetrics))]
[JsonSerializable(typeof(PrompterChatAccount))]
[JsonSerializable(typeof(PrompterChatAccount[]))]
[JsonSerializable(typeof(PrompterScriptDirection))]
[JsonSerializable(typeof(PrompterScriptStrings))]
[JsonSerializable(typeof(PrompterSharedStrings))]
[JsonSerializable(typeof(PrompterChatStrings))]
[JsonSerializable(typeof(PrompterThirdPartyEmoteProvider))]
[JsonSerializable(typeof(PrompterFontFamily))]
[JsonSerializable(typeof(PrompterMode))]
[JsonSerializable(typeof(PrompterWheelScrollMode))]
[JsonSerializable(typeof(PrompterAutoScrollSpeedMode))]
[JsonSerializable(typeof(PrompterNumericRange))]
[JsonSerializable(typeof(PrompterVisibleText))]
[JsonSerializable(typeof(PrompterVisibleLine))]
[JsonSerializable(typeof(PrompterScrollPhase))]
[JsonSerializable(typeof(PrompterCountdownState))]
[JsonSerializable(typeof(PrompterOverlayElement))]
[JsonSerializable(typeof(PrompterOverlayPosition))]
[JsonSerializable(typeof(PrompterOverlayState))]
[JsonSerializable(typeof(PrompterOverlayTheme))]
[JsonSerializable(typeof(PrompterPaywallState))]
[JsonSerializable(typeof(PrompterLogLevel))]
[JsonSerializable(typeof(PrompterNotification))]
[JsonSerializable(typeof(PrompterNotificationEnvelope))]
[JsonSerializable(typeof(StateChangedNotification))]
[JsonSerializable(typeof(ViewportChangedNotification))]
[JsonSerializable(typeof(VisibleTextChangedNotification))]
[JsonSerializable(typeof(WordChangedNotification))]
[JsonSerializable(typeof(AtStartChangedNotification))]
[JsonSerializable(typeof(CountdownStateNotification))]
[JsonSerializable(typeof(OverlayStateNotification))]
[JsonSerializable(typeof(LogNotification))]
[JsonSerializable(typeof(MirrorSyncNotification))]
[JsonSerializable(typeof(MirrorActionNotification))]
[JsonSerializable(typeof(ScriptReadyNotification))]
[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.15.3008")]
public partial class PrompterRenderingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    private JsonTypeInfo<PrompterViewerMetrics>? _PrompterViewerMetrics;

    private static readonly JsonEncodedText PropName_sourceId = JsonEncodedText.Encode("sourceId");
    private static readonly JsonEncodedText PropName_id = JsonEncodedText.Encode("id");
    private static readonly JsonEncodedText PropName_text = JsonEncodedText.Encode("text");
    private static readonly JsonEncodedText PropName_userId = JsonEncodedText.Encode("userId");
    private static readonly JsonEncodedText PropName_broadcasterId = JsonEncodedText.Encode("broadcasterId");
    private static readonly JsonEncodedText PropName_messageType = JsonEncodedText.Encode("messageType");
    private static readonly JsonEncodedText PropName_username = JsonEncodedText.Encode("username");
    private static readonly JsonEncodedText PropName_userColor = JsonEncodedText.Encode("userColor");
    private static readonly JsonEncodedText PropName_fragments = JsonEncodedText.Encode("fragments");
    private static readonly JsonEncodedText PropName_reply = JsonEncodedText.Encode("reply");
    private static readonly JsonEncodedText PropName_badges = JsonEncodedText.Encode("badges");

    public JsonTypeInfo<PrompterChatBadge> PrompterChatBadge { get; }
    public JsonTypeInfo<PrompterChatFragment> PrompterChatFragment { get; }
    public JsonTypeInfo<PrompterChatReplyData> PrompterChatReplyData { get; }
    public JsonTypeInfo<PrompterPlatformViewerCount> PrompterPlatformViewerCount { get; }
    public JsonTypeInfo<PrompterTwitchChatMessage> PrompterTwitchChatMessage { get; }
    private static JsonPropertyInfo[] PrompterTwitchChatMessagePropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[11];
        var info0 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).Id,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Id",
            JsonPropertyName = "id",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).SourceId,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SourceId",
            JsonPropertyName = "sourceId",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("SourceId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).BroadcasterId,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "BroadcasterId",
            JsonPropertyName = "broadcasterId",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("BroadcasterId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        var info3 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).MessageType,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MessageType",
            JsonPropertyName = "messageType",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("MessageType", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;
        var info4 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).UserId,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "UserId",
            JsonPropertyName = "userId",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("UserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
        var info5 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).Username,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Username",
            JsonPropertyName = "username",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("Username", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;
        var info6 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).UserColor,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "UserColor",
            JsonPropertyName = "userColor",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("UserColor", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
        var info7 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).Text,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Text",
            JsonPropertyName = "text",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("Text", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(string), Array.Empty<Type>(), null)!,
        };
        properties[7] = JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
        properties[7].IsGetNullable = false;
        properties[7].IsSetNullable = false;
        var info8 = new JsonPropertyInfoValues<PrompterChatFragment[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).Fragments,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Fragments",
            JsonPropertyName = "fragments",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("Fragments", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(PrompterChatFragment[]), Array.Empty<Type>(), null)!,
        };
        properties[8] = JsonMetadataServices.CreatePropertyInfo<PrompterChatFragment[]>(options, info8);
        properties[8].IsGetNullable = false;
        properties[8].IsSetNullable = false;
        var info9 = new JsonPropertyInfoValues<PrompterChatReplyData>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).Reply,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Reply",
            JsonPropertyName = "reply",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("Reply", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(PrompterChatReplyData), Array.Empty<Type>(), null)!,
        };
        properties[9] = JsonMetadataServices.CreatePropertyInfo<PrompterChatReplyData>(options, info9);
        var info10 = new JsonPropertyInfoValues<PrompterChatBadge[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PrompterTwitchChatMessage),
            Converter = null,
            Getter = static obj => ((PrompterTwitchChatMessage)obj).Badges,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Badges",
            JsonPropertyName = "badges",
            AttributeProviderFactory = static () => typeof(PrompterTwitchChatMessage).GetProperty("Badges", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, typeof(PrompterChatBadge[]), Array.Empty<Type>(), null)!,
        };
        properties[10] = JsonMetadataServices.CreatePropertyInfo<PrompterChatBadge[]>(options, info10);
        properties[10].IsGetNullable = false;
        properties[10].IsSetNullable = false;
        return properties;
    }
    private void PrompterTwitchChatMessageSerializeHandler(Utf8JsonWriter writer, PrompterTwitchChatMessage? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteString(PropName_id, value.Id);
        writer.WriteString(PropName_sourceId, value.SourceId);
        writer.WriteString(PropName_broadcasterId, value.BroadcasterId);
        writer.WriteString(PropName_messageType, value.MessageType);
        writer.WriteString(PropName_userId, value.UserId);
        writer.WriteString(PropName_username, value.Username);
        writer.WriteString(PropName_userColor, value.UserColor);
        writer.WriteString(PropName_text, value.Text);
        writer.WritePropertyName(PropName_fragments);
        PrompterChatFragmentArraySerializeHandler(writer, value.Fragments);
        writer.WritePropertyName(PropName_reply);
        PrompterChatReplyDataSerializeHandler(writer, value.Reply);
        writer.WritePropertyName(PropName_badges);
        PrompterChatBadgeArraySerializeHandler(writer, value.Badges);
        writer.WriteEndObject();
    }
    private static JsonParameterInfoValues[] PrompterTwitchChatMessageCtorParamInit() => new JsonParameterInfoValues[]
    {
        new JsonParameterInfoValues
        {
            Name = "Id",
            ParameterType = typeof(string),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new JsonParameterInfoValues
        {
            Name = "SourceId",
            ParameterType = typeof(string),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new JsonParameterInfoValues
        {
            Name = "BroadcasterId",
            ParameterType = typeof(string),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = true,
        },
        new JsonParameterInfoValues
        {
            Name = "MessageType",
            ParameterType = typeof(string),
            Position = 3,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new JsonParameterInfoValues
        {
            Name = "UserId",
            ParameterType = typeof(string),
            Position = 4,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = true,
        },
        new JsonParameterInfoValues
        {
            Name = "Username",
            ParameterType = typeof(string),
            Position = 5,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new JsonParameterInfoValues
        {
            Name = "UserColor",
            ParameterType = typeof(string),
            Position = 6,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = true,
        },
        new JsonParameterInfoValues
        {
            Name = "Text",
            ParameterType = typeof(string),
            Position = 7,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new JsonParameterInfoValues
        {
            Name = "Fragments",
            ParameterType = typeof(PrompterChatFragment[]),
            Position = 8,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new JsonParameterInfoValues
        {
            Name = "Reply",
            ParameterType = typeof(PrompterChatReplyData),
            Position = 9,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = true,
        },
        new JsonParameterInfoValues
        {
            Name = "Badges",
            ParameterType = typeof(PrompterChatBadge[]),
            Position = 10,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
    };
    public JsonTypeInfo<PrompterViewerMetrics> PrompterViewerMetrics
    {
        get => _PrompterViewerMetrics ?? (_PrompterViewerMetrics = (JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterViewerMetrics>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterViewerMetrics)));
    }

    private JsonTypeInfo<PrompterViewerMetrics> Create_PrompterViewerMetrics(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterViewerMetrics>(options, out JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterViewerMetrics> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterViewerMetrics>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterViewerMetrics((bool)args[0]!, (global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[])args[1]!),
                PropertyMetadataInitializer = _ => PrompterViewerMetricsPropInit(options),
                ConstructorParameterMetadataInitializer = PrompterViewerMetricsCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterViewerMetrics).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, Type.DefaultBinder, new Type[] { typeof(bool), typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]) }, null)!,
                SerializeHandler = PrompterViewerMetricsSerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterViewerMetrics>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
