using System.Text.Json.Serialization;

#pragma warning disable IL2026, IL2072

namespace Obvoto.Prompter.Rendering;

// Each shape needs its own entry, so PrompterChatAccount[] and string[] are listed apart from
// their element types, and int? and double? apart from int and double. The options attribute
// applies to the whole context wherever it sits in the list. With AllowReadingFromString, a JSON
// string such as "42" can be read into an int or double property as 42. JsonElement lets an
// untyped JSON fragment be kept as-is.
[JsonSerializable(typeof(AtStartChangedNotification))]
[JsonSerializable(typeof(CountdownStateNotification))]
[JsonSerializable(typeof(LogNotification))]
[JsonSerializable(typeof(MirrorActionNotification))]
[JsonSerializable(typeof(MirrorSyncNotification))]
[JsonSerializable(typeof(OverlayStateNotification))]
[JsonSerializable(typeof(PrompterAutoScrollSpeedMode))]
[JsonSerializable(typeof(PrompterChatAccount))]
[JsonSerializable(typeof(PrompterChatAccount[]))]
[JsonSerializable(typeof(PrompterChatBadge))]
[JsonSerializable(typeof(PrompterChatCheermoteData))]
[JsonSerializable(typeof(PrompterChatEmoteData))]
[JsonSerializable(typeof(PrompterChatFragment))]
[JsonSerializable(typeof(PrompterChatFragmentType))]
[JsonSerializable(typeof(PrompterChatGifData))]
[JsonSerializable(typeof(PrompterChatMentionData))]
[JsonSerializable(typeof(PrompterChatProvider))]
[JsonSerializable(typeof(PrompterChatReplyData))]
[JsonSerializable(typeof(PrompterChatStrings))]
[JsonSerializable(typeof(PrompterCountdownState))]
[JsonSerializable(typeof(PrompterFontFamily))]
[JsonSerializable(typeof(PrompterIncomingChatMessage))]
[JsonSerializable(typeof(PrompterKickChatMessage))]
[JsonSerializable(typeof(PrompterLogLevel))]
[JsonSerializable(typeof(PrompterMode))]
[JsonSerializable(typeof(PrompterNotification))]
[JsonSerializable(typeof(PrompterNotificationEnvelope))]
[JsonSerializable(typeof(PrompterNumericRange))]
[JsonSerializable(typeof(PrompterOverlayElement))]
[JsonSerializable(typeof(PrompterOverlayPosition))]
[JsonSerializable(typeof(PrompterOverlayState))]
[JsonSerializable(typeof(PrompterOverlayTheme))]
[JsonSerializable(typeof(PrompterPaywallState))]
[JsonSerializable(typeof(PrompterPlatformViewerCount))]
[JsonSerializable(typeof(PrompterScriptDirection))]
[JsonSerializable(typeof(PrompterScriptStrings))]
[JsonSerializable(typeof(PrompterScrollPhase))]
[JsonSerializable(typeof(PrompterSharedStrings))]
[JsonSerializable(typeof(PrompterSuperChatData))]
[JsonSerializable(typeof(PrompterSuperStickerData))]
[JsonSerializable(typeof(PrompterThirdPartyEmoteProvider))]
[JsonSerializable(typeof(PrompterTwitchChatMessage))]
[JsonSerializable(typeof(PrompterViewerMetrics))]
[JsonSerializable(typeof(PrompterVisibleLine))]
[JsonSerializable(typeof(PrompterVisibleText))]
[JsonSerializable(typeof(PrompterWheelScrollMode))]
[JsonSerializable(typeof(PrompterYouTubeChatMessage))]
[JsonSerializable(typeof(ScriptReadyNotification))]
[JsonSerializable(typeof(StateChangedNotification))]
[JsonSerializable(typeof(ViewportChangedNotification))]
[JsonSerializable(typeof(VisibleTextChangedNotification))]
[JsonSerializable(typeof(WordChangedNotification))]
[JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(int?))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(double?))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(string[]))]
[JsonSerializable(typeof(System.Text.Json.JsonElement))]
public partial class PrompterRenderingJsonContext : JsonSerializerContext
{
}
