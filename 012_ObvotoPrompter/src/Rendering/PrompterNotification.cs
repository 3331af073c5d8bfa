/*
 * Lists the notification kinds exchanged as JSON, with fixed integer values. The generic string
 * enum converter writes each member under its upper-snake-case JsonStringEnumMemberName, such as
 * API_READY or MIRROR_ACTION, instead of its number. The same names are expected when reading.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterNotification>))]
public enum PrompterNotification
{
    /// <summary>
    /// Invalid has no JsonStringEnumMemberName, so the converter uses its C# name. Its value of -1
    /// keeps it outside the 0 to 19 range of the real notifications.
    /// </summary>
    Invalid = -1,

    [JsonStringEnumMemberName("API_READY")]
    ApiReady = 0,
    [JsonStringEnumMemberName("SCRIPT_READY")]
    ScriptReady = 1,
    [JsonStringEnumMemberName("WORD_CHANGED")]
    WordChanged = 2,
    [JsonStringEnumMemberName("VISIBLE_TEXT_CHANGED")]
    VisibleTextChanged = 3,
    [JsonStringEnumMemberName("STATE_CHANGED")]
    StateChanged = 4,
    [JsonStringEnumMemberName("LOG")]
    Log = 5,
    [JsonStringEnumMemberName("SCROLL_STATE")]
    ScrollState = 6,
    [JsonStringEnumMemberName("CHAT_SCROLL_STATE")]
    ChatScrollState = 7,
    [JsonStringEnumMemberName("CHAT_MESSAGE_GENERATED")]
    ChatMessageGenerated = 8,
    [JsonStringEnumMemberName("CHAT_FAKE_VIEWER_COUNTS")]
    ChatFakeViewerCounts = 9,
    [JsonStringEnumMemberName("CHAT_EMOTE_SET_CHANGED")]
    ChatEmoteSetChanged = 10,
    [JsonStringEnumMemberName("AT_START_CHANGED")]
    AtStartChanged = 11,
    [JsonStringEnumMemberName("OVERLAY_STATE")]
    OverlayState = 12,
    [JsonStringEnumMemberName("COUNTDOWN_STATE")]
    CountdownState = 13,
    [JsonStringEnumMemberName("PAYWALL_SUBSCRIBE_CLICKED")]
    PaywallSubscribeClicked = 14,
    [JsonStringEnumMemberName("PAYWALL_SIGN_IN_CLICKED")]
    PaywallSignInClicked = 15,
    [JsonStringEnumMemberName("PAYWALL_RETRY_CLICKED")]
    PaywallRetryClicked = 16,
    [JsonStringEnumMemberName("PAYWALL_SWITCH_TO_NOTCH_CLICKED")]
    PaywallSwitchToNotchClicked = 17,
    [JsonStringEnumMemberName("MIRROR_RENDERER_READY")]
    MirrorRendererReady = 18,
    [JsonStringEnumMemberName("MIRROR_ACTION")]
    MirrorAction = 19,
}
