/*
 * Turns the upper-snake-case notification type strings carried in the envelope's "type" field into
 * PrompterNotification values; the envelope's ignored Notification property calls Convert on each
 * read, so the mapping is recomputed and never stored.
 */
namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Converts notification type strings into <see cref="PrompterNotification"/> values.
/// </summary>
public static class PrompterNotificationExtensions
{
    /// <summary>
    /// Matching uses exact ordinal string equality, so casing matters: "api_ready" or "API_READY "
    /// yields Invalid rather than ApiReady; null and any unlisted type also fall through to
    /// Invalid, so callers should check for it instead of expecting an exception.
    /// </summary>
    public static PrompterNotification Convert(string notification) => notification switch
    {
        "API_READY" => PrompterNotification.ApiReady,
        "SCRIPT_READY" => PrompterNotification.ScriptReady,
        "WORD_CHANGED" => PrompterNotification.WordChanged,
        "VISIBLE_TEXT_CHANGED" => PrompterNotification.VisibleTextChanged,
        "STATE_CHANGED" => PrompterNotification.StateChanged,
        "LOG" => PrompterNotification.Log,
        "VIEWPORT_CHANGED" => PrompterNotification.ViewportChanged,
        "AT_START_CHANGED" => PrompterNotification.AtStartChanged,
        "OVERLAY_STATE" => PrompterNotification.OverlayState,
        "COUNTDOWN_STATE" => PrompterNotification.CountdownState,
        "PAYWALL_SUBSCRIBE_CLICKED" => PrompterNotification.PaywallSubscribeClicked,
        "PAYWALL_SIGN_IN_CLICKED" => PrompterNotification.PaywallSignInClicked,
        "PAYWALL_RETRY_CLICKED" => PrompterNotification.PaywallRetryClicked,
        "PAYWALL_SWITCH_TO_NOTCH_CLICKED" => PrompterNotification.PaywallSwitchToNotchClicked,
        "CHAT_ADD_ACCOUNT_CLICKED" => PrompterNotification.ChatAddAccountClicked,
        "MIRROR_RENDERER_READY" => PrompterNotification.MirrorRendererReady,
        "MIRROR_SYNC" => PrompterNotification.MirrorSync,
        "MIRROR_ACTION" => PrompterNotification.MirrorAction,
        _ => PrompterNotification.Invalid
    };
}
