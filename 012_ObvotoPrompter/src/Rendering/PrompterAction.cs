/*
 * Vocabulary for messages to and from the prompter renderer: mirror, chat and general commands,
 * plus JSON-serialized chat fragment kinds, providers, font families, log levels and modes. The
 * three command enums carry no converter attribute. Every other enum here has a string converter
 * with explicit lower-case names or names equal to the members.
 */
using System.Text.Json.Serialization;
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.Rendering;

public enum MirrorCommand
{
    ApplyScrollState,
    ApplyChatScrollState,
    InputScale,
    ApplyChatFakeViewerCounts,
    ApplyChatEmoteSet
}

public enum PrompterChatCommand
{
    BackgroundColor,
    BackgroundAlphaPercent,
    ForegroundColor,
    FontSizePt,
    FontFamily,
    ScrollToFraction,
    LineSpacingPercent,
    DemoModeEnabled,
    AlternatingBackgroundsEnabled,
    TimestampsVisible,
    PlatformBadgesVisible,
    HorizontalPaddingPercent,
    VerticalPaddingPercent,
    MessageSpacingPercent,
    SourceVisible,
    ProviderVisible,
    ThirdPartyEmoteProviderEnabled,
    AnimatedEmotesEnabled,
    Strings,
    SourceDemoGenerationEnabled,
    MetricsOverlayVisible,
    ViewerMetrics,
    State,
    AddMessage,
    ClearMessages,
    SelectMessage
}

public enum PrompterCommand
{
    AccentColor,
    Mode,
    Mirrored,
    Locale,
    PaywallState,
    Fullscreen,
    Strings
}

/// <summary>
/// Wire names match those of TwitchChatFragmentType, but the member order differs: Emote and
/// Cheermote are swapped. Convert between the two by name, never by numeric value.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterChatFragmentType>))]
public enum PrompterChatFragmentType
{
    [JsonStringEnumMemberName("text")]
    Text,
    [JsonStringEnumMemberName("emote")]
    Emote,
    [JsonStringEnumMemberName("cheermote")]
    Cheermote,
    [JsonStringEnumMemberName("mention")]
    Mention
}

/// <summary>
/// Provider names are lower-case, so Youtube is written as "youtube".
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterChatProvider>))]
public enum PrompterChatProvider
{
    [JsonStringEnumMemberName("twitch")]
    Twitch,
    [JsonStringEnumMemberName("youtube")]
    Youtube,
    [JsonStringEnumMemberName("kick")]
    Kick
}

[JsonConverter(typeof(JsonStringEnumConverter<PrompterFontFamily>))]
public enum PrompterFontFamily
{
    [JsonStringEnumMemberName("default")]
    Default,
    [JsonStringEnumMemberName("serif")]
    Serif,
    [JsonStringEnumMemberName("mono")]
    Mono,
    [JsonStringEnumMemberName("arial")]
    Arial,
    [JsonStringEnumMemberName("opendyslexic")]
    OpenDyslexic
}

[JsonConverter(typeof(JsonStringEnumConverter<PrompterLogLevel>))]
public enum PrompterLogLevel
{
    /// <summary>
    /// nameof keeps each wire name equal to its member name, for example "Warning", so renaming a
    /// member also renames what is read and written.
    /// </summary>
    [JsonStringEnumMemberName(nameof(Trace))]
    Trace,
    [JsonStringEnumMemberName(nameof(Debug))]
    Debug,
    [JsonStringEnumMemberName(nameof(Information))]
    Information,
    [JsonStringEnumMemberName(nameof(Warning))]
    Warning,
    [JsonStringEnumMemberName(nameof(Error))]
    Error,
    [JsonStringEnumMemberName(nameof(Critical))]
    Critical
}

[JsonConverter(typeof(JsonStringEnumConverter<PrompterMode>))]
public enum PrompterMode
{
    [JsonStringEnumMemberName("script")]
    Script,
    [JsonStringEnumMemberName("chat")]
    Chat
}
