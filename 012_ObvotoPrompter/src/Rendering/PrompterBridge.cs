/*
 * Names the values exchanged as JSON between the app and the prompter: notifications, log levels
 * and settings such as overlay, scroll, paywall, font and chat options. Each of these carries a
 * JsonConverter with string names on its members. The command enums for the prompter, script mode,
 * chat mode and mirroring, plus the script direction, carry no converter and no names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Wire names here are the member names unchanged, unlike the lowercase or upper snake case names
/// used by most enums in this file.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterLogLevel>))]
public enum PrompterLogLevel
{
    [JsonStringEnumMemberName("Trace")]
    Trace,
    [JsonStringEnumMemberName("Debug")]
    Debug,
    [JsonStringEnumMemberName("Information")]
    Information,
    [JsonStringEnumMemberName("Warning")]
    Warning,
    [JsonStringEnumMemberName("Error")]
    Error,
    [JsonStringEnumMemberName("Critical")]
    Critical,
}

/// <summary>
/// Wire names are upper snake case, for example WordChanged is written as WORD_CHANGED.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterNotification>))]
public enum PrompterNotification
{
    /// <summary>
    /// Invalid is -1 and has no wire name, so it sits outside the run of named members that starts
    /// at ApiReady = 0.
    /// </summary>
    Invalid = -1,

    [JsonStringEnumMemberName("API_READY")]
    ApiReady,
    [JsonStringEnumMemberName("SCRIPT_READY")]
    ScriptReady,
    [JsonStringEnumMemberName("WORD_CHANGED")]
    WordChanged,
    [JsonStringEnumMemberName("VISIBLE_TEXT_CHANGED")]
    VisibleTextChanged,
    [JsonStringEnumMemberName("STATE_CHANGED")]
    StateChanged,
    [JsonStringEnumMemberName("LOG")]
    Log,
    [JsonStringEnumMemberName("VIEWPORT_CHANGED")]
    ViewportChanged,
    [JsonStringEnumMemberName("AT_START_CHANGED")]
    AtStartChanged,
    [JsonStringEnumMemberName("OVERLAY_STATE")]
    OverlayState,
    [JsonStringEnumMemberName("COUNTDOWN_STATE")]
    CountdownState,
    [JsonStringEnumMemberName("PAYWALL_SUBSCRIBE_CLICKED")]
    PaywallSubscribeClicked,
    [JsonStringEnumMemberName("PAYWALL_SIGN_IN_CLICKED")]
    PaywallSignInClicked,
    [JsonStringEnumMemberName("PAYWALL_RETRY_CLICKED")]
    PaywallRetryClicked,
    [JsonStringEnumMemberName("PAYWALL_SWITCH_TO_NOTCH_CLICKED")]
    PaywallSwitchToNotchClicked,
    [JsonStringEnumMemberName("CHAT_ADD_ACCOUNT_CLICKED")]
    ChatAddAccountClicked,
    [JsonStringEnumMemberName("MIRROR_RENDERER_READY")]
    MirrorRendererReady,
    [JsonStringEnumMemberName("MIRROR_SYNC")]
    MirrorSync,
    [JsonStringEnumMemberName("MIRROR_ACTION")]
    MirrorAction,
}

/// <summary>
/// Has no converter attribute, so with default serializer options these values are written as
/// numbers, from InputScale = 0 to ApplyChatEmoteSet = 5.
/// </summary>
public enum MirrorCommand
{
    InputScale,
    Receive,
    ApplyScrollState,
    ApplyChatScrollState,
    ApplyChatFakeViewerCounts,
    ApplyChatEmoteSet,
}

/// <summary>
/// The two modes are written as script and chat.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterMode>))]
public enum PrompterMode
{
    [JsonStringEnumMemberName("script")]
    Script,
    [JsonStringEnumMemberName("chat")]
    Chat,
}

/// <summary>
/// Element names are kebab-case, so VoiceSync is written as voice-sync.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterOverlayElement>))]
public enum PrompterOverlayElement
{
    [JsonStringEnumMemberName("voice-sync")]
    VoiceSync,
    [JsonStringEnumMemberName("timer")]
    Timer,
    [JsonStringEnumMemberName("progress")]
    Progress,
}

/// <summary>
/// Written as dark and light; member order is the reverse of EditorTheme, so the numbers differ
/// even where the names match.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterOverlayTheme>))]
public enum PrompterOverlayTheme
{
    [JsonStringEnumMemberName("dark")]
    Dark,
    [JsonStringEnumMemberName("light")]
    Light,
}

/// <summary>
/// Positions are kebab-case, for example BottomCenter becomes bottom-center.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterOverlayPosition>))]
public enum PrompterOverlayPosition
{
    [JsonStringEnumMemberName("top-left")]
    TopLeft,
    [JsonStringEnumMemberName("top-center")]
    TopCenter,
    [JsonStringEnumMemberName("top-right")]
    TopRight,
    [JsonStringEnumMemberName("bottom-left")]
    BottomLeft,
    [JsonStringEnumMemberName("bottom-center")]
    BottomCenter,
    [JsonStringEnumMemberName("bottom-right")]
    BottomRight,
}

/// <summary>
/// Phase names are camelCase, so LoopWaiting is written as loopWaiting.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterScrollPhase>))]
public enum PrompterScrollPhase
{
    [JsonStringEnumMemberName("idle")]
    Idle,
    [JsonStringEnumMemberName("countdown")]
    Countdown,
    [JsonStringEnumMemberName("scrolling")]
    Scrolling,
    [JsonStringEnumMemberName("loopWaiting")]
    LoopWaiting,
}

/// <summary>
/// Names are camelCase, for example PrompterDisconnected becomes prompterDisconnected.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterPaywallState>))]
public enum PrompterPaywallState
{
    [JsonStringEnumMemberName("hidden")]
    Hidden,
    [JsonStringEnumMemberName("checking")]
    Checking,
    [JsonStringEnumMemberName("noPurchase")]
    NoPurchase,
    [JsonStringEnumMemberName("unreachable")]
    Unreachable,
    [JsonStringEnumMemberName("prompterDisconnected")]
    PrompterDisconnected,
}

/// <summary>
/// Written as line or smooth.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterWheelScrollMode>))]
public enum PrompterWheelScrollMode
{
    [JsonStringEnumMemberName("line")]
    Line,
    [JsonStringEnumMemberName("smooth")]
    Smooth,
}

/// <summary>
/// Written as readingPace or pixelsPerSecond.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterAutoScrollSpeedMode>))]
public enum PrompterAutoScrollSpeedMode
{
    [JsonStringEnumMemberName("readingPace")]
    ReadingPace,
    [JsonStringEnumMemberName("pixelsPerSecond")]
    PixelsPerSecond,
}

/// <summary>
/// Providers are written as short lowercase names: seventv, bttv and ffz.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterThirdPartyEmoteProvider>))]
public enum PrompterThirdPartyEmoteProvider
{
    [JsonStringEnumMemberName("seventv")]
    Seventv,
    [JsonStringEnumMemberName("bttv")]
    Bttv,
    [JsonStringEnumMemberName("ffz")]
    Ffz,
}

/// <summary>
/// Providers are written in lowercase: twitch, youtube, kick.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PrompterChatProvider>))]
public enum PrompterChatProvider
{
    [JsonStringEnumMemberName("twitch")]
    Twitch,
    [JsonStringEnumMemberName("youtube")]
    Youtube,
    [JsonStringEnumMemberName("kick")]
    Kick,
}

/// <summary>
/// Uses the same five wire names as TwitchChatFragmentType but has no Unknown and a different
/// member order, so the numbers differ. For example, Text is 0 here and 1 there, and a cast would
/// turn Twitch Text (1) into Emote (1). Conversion between the two must go by name.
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
    Mention,
    [JsonStringEnumMemberName("gif")]
    Gif,
}

/// <summary>
/// OpenDyslexic is written as opendyslexic; the other members are lowercase too.
/// </summary>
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
    OpenDyslexic,
}

/// <summary>
/// Values are +1 and -1 rather than 0 and 1, so the value itself carries the sign. With no
/// converter, default options write it as 1 or -1.
/// </summary>
public enum PrompterScriptDirection
{
    Forward = 1,
    Backward = -1,
}

/// <summary>
/// Numbered from AccentColor = 0 to ReceiveMirrorAction = 7. Strings here is 6, separate from the
/// Strings members of the script and chat command enums.
/// </summary>
public enum PrompterCommand
{
    AccentColor,
    Mode,
    Mirrored,  
    Locale,
    PaywallState,
    Fullscreen,
    Strings,
    ReceiveMirrorAction,
}

/// <summary>
/// Numbered implicitly from ForegroundColor = 0, so inserting or reordering a member changes the
/// number of every later one, for example Strings is 38. This matters wherever the number, not the
/// name, is stored or sent.
/// </summary>
public enum PrompterScriptCommand
{
    ForegroundColor,
    BackgroundColor,
    BackgroundAlphaPercent,
    FontSizePt,
    FontFamily,
    WheelScrollMode,
    ScrollLineUp,
    ScrollLineDown,
    ScrollByLines,
    ScrollByWords,
    ScrollToNextParagraph,
    ScrollToPreviousParagraph,
    AutoScrollSpeedPercent,
    AutoScrollSpeedMode,
    AutoScrollPixelsPerSecond,
    StartAutoScroll,
    StopAutoScroll,
    ToggleAutoScroll,
    IsAutoScrolling,
    CenterHighlightEnabled,
    ReadingLinePositionPercent,
    LineSpacingPercent,
    ReadingLineVisible,
    CurrentWordIndex,
    CurrentWordText,
    VisibleLines,
    LineCount,
    GlideByLines,
    ExtendLine,
    LoopEnabled,
    LoopDelay,
    Direction,
    HorizontalPaddingPercent,
    VerticalPaddingPercent,
    ParagraphSpacingPercent,
    Script,
    ScriptName,
    ScriptLanguage,
    Strings,
    DimmingEnabled,
    OutlineVisible,
    OverlayVisible,
    OverlayPosition,
    OverlayTheme,
    OverlayElementVisible,
    CountdownEnabled,
    CountdownSeconds,
    VoiceSyncActive,
    VoiceSyncError,
    Paragraphs,
    VisibleText,
    Words,
    WordCount,
    ScriptRemainingSeconds,
    ScriptElapsedSeconds,
    ScriptProgressPercent,
    OverlayState,
    CountdownState,
    SeekToWord,
    SeekToStart,
    SeekToEnd,
    ExtendWord,
    ClearSelection,
    ClearScript,
    StartTimer,
    StopTimer,
    ResetTimer,
    MoveToWordIndex,
    MoveToTokenIndex
}

/// <summary>
/// Also numbered implicitly, so shared names do not share numbers. ForegroundColor is 2 here but 0
/// in PrompterScriptCommand, and Strings is 22 here against 38 there.
/// </summary>
public enum PrompterChatCommand
{
    BackgroundColor,
    BackgroundAlphaPercent,
    ForegroundColor,
    FontSizePt,
    FontFamily,
    LineSpacingPercent,
    DemoModeEnabled,
    AlternatingBackgroundsEnabled,
    TimestampsVisible,
    PlatformBadgesVisible,
    HorizontalPaddingPercent,
    VerticalPaddingPercent,
    MessageSpacingPercent,
    RemovedMessagesVisible,
    SourceVisible,
    ProviderVisible,
    ThirdPartyEmoteProviderEnabled,
    AnimatedEmotesEnabled,
    EmoteModifiersEnabled,
    GifsEnabled,
    NamePaintsEnabled,
    AppVersion,
    Strings,
    SourceDemoGenerationEnabled,
    MetricsOverlayVisible,
    ViewerMetrics,
    ChatAccounts,
    AddMessage,
    ClearMessages,
    RemoveMessage,
    RemoveUserMessages,
    ClearSourceMessages,
}
