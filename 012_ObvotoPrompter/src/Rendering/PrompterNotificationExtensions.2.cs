/*
 * Turns the upper-snake-case notification names that arrive as strings into PrompterNotification
 * enum members, so callers can branch on a typed value instead of raw text. Matching is exact and
 * case-sensitive. Any string not listed, including an empty one, yields
 * PrompterNotification.Invalid instead of throwing, so callers have to check for Invalid
 * themselves.
 */
namespace Obvoto.Prompter.Rendering;

public static class PrompterNotificationExtensions
{
    /// <summary>
    /// For example, "WORD_CHANGED" returns WordChanged, while "word_changed" or "WORD_CHANGED "
    /// with a trailing space returns Invalid.
    /// </summary>
    public static PrompterNotification Convert(string notification)
    {
        // A null argument matches none of the constant string cases and falls to the discard arm,
        // so it also returns Invalid.
        return notification switch
        {
            "API_READY" => PrompterNotification.ApiReady,
            "SCRIPT_READY" => PrompterNotification.ScriptReady,
            "WORD_CHANGED" => PrompterNotification.WordChanged,
            "VISIBLE_TEXT_CHANGED" => PrompterNotification.VisibleTextChanged,
            "STATE_CHANGED" => PrompterNotification.StateChanged,
            "LOG" => PrompterNotification.Log,
            "SCROLL_STATE" => PrompterNotification.ScrollState,
            "CHAT_SCROLL_STATE" => PrompterNotification.ChatScrollState,
            "CHAT_MESSAGE_GENERATED" => PrompterNotification.ChatMessageGenerated,
            "CHAT_FAKE_VIEWER_COUNTS" => PrompterNotification.ChatFakeViewerCounts,
            "CHAT_EMOTE_SET_CHANGED" => PrompterNotification.ChatEmoteSetChanged,
            "AT_START_CHANGED" => PrompterNotification.AtStartChanged,
            "OVERLAY_STATE" => PrompterNotification.OverlayState,
            "COUNTDOWN_STATE" => PrompterNotification.CountdownState,
            "PAYWALL_SUBSCRIBE_CLICKED" => PrompterNotification.PaywallSubscribeClicked,
            "PAYWALL_SIGN_IN_CLICKED" => PrompterNotification.PaywallSignInClicked,
            "PAYWALL_RETRY_CLICKED" => PrompterNotification.PaywallRetryClicked,
            "PAYWALL_SWITCH_TO_NOTCH_CLICKED" => PrompterNotification.PaywallSwitchToNotchClicked,
            "MIRROR_RENDERER_READY" => PrompterNotification.MirrorRendererReady,
            "MIRROR_ACTION" => PrompterNotification.MirrorAction,
            _ => PrompterNotification.Invalid
        };
    }
}
