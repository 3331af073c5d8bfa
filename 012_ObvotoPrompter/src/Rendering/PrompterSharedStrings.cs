/*
 * Holds the text shown by the prompter's paywall overlay and fullscreen-hint pill as an immutable
 * record whose properties bind to camelCase JSON keys through System.Text.Json attributes. Every
 * property starts as an empty string, so a key missing from the JSON leaves that text empty rather
 * than null.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Localised user-facing strings handed to the renderer.
/// </summary>
public record PrompterSharedStrings
{
    // Paywall overlay.
    [JsonPropertyName("paywallCheckingHeadline")] public string PaywallCheckingHeadline { get; init; } = "";
    /// <summary>
    /// The JSON key is fixed by the attribute and not by the property name, so renaming a property
    /// keeps the wire format, while editing a key string stops that value from binding.
    /// </summary>
    [JsonPropertyName("paywallCheckingLede")] public string PaywallCheckingLede { get; init; } = "";
    [JsonPropertyName("paywallNoPurchaseHeadline")] public string PaywallNoPurchaseHeadline { get; init; } = "";
    [JsonPropertyName("paywallNoPurchaseLede")] public string PaywallNoPurchaseLede { get; init; } = "";
    [JsonPropertyName("paywallCardTitle")] public string PaywallCardTitle { get; init; } = "";
    [JsonPropertyName("paywallCardLede")] public string PaywallCardLede { get; init; } = "";
    [JsonPropertyName("paywallSubscribeButton")] public string PaywallSubscribeButton { get; init; } = "";
    [JsonPropertyName("paywallPrice")] public string PaywallPrice { get; init; } = "";
    /// <summary>
    /// The sign-in format and the sign-in link text are kept as two separate strings.
    /// </summary>
    [JsonPropertyName("paywallSignInFormat")] public string PaywallSignInFormat { get; init; } = "";
    [JsonPropertyName("paywallSignInLink")] public string PaywallSignInLink { get; init; } = "";
    [JsonPropertyName("paywallUnreachableHeadline")] public string PaywallUnreachableHeadline { get; init; } = "";
    [JsonPropertyName("paywallUnreachableLede")] public string PaywallUnreachableLede { get; init; } = "";
    [JsonPropertyName("paywallRetryButton")] public string PaywallRetryButton { get; init; } = "";

    /// <summary>
    /// The prompter-disconnected state has its own headline, lede and card lede, apart from the
    /// checking, no-purchase and unreachable states.
    /// </summary>
    [JsonPropertyName("paywallPrompterDisconnectedHeadline")] public string PaywallPrompterDisconnectedHeadline { get; init; } = "";
    [JsonPropertyName("paywallPrompterDisconnectedLede")] public string PaywallPrompterDisconnectedLede { get; init; } = "";
    [JsonPropertyName("paywallPrompterDisconnectedCardLede")] public string PaywallPrompterDisconnectedCardLede { get; init; } = "";

    [JsonPropertyName("paywallSubscribeOnMarketplaceButton")] public string PaywallSubscribeOnMarketplaceButton { get; init; } = "";
    [JsonPropertyName("paywallSwitchToNotchButton")] public string PaywallSwitchToNotchButton { get; init; } = "";

    // Fullscreen-hint pill.
    [JsonPropertyName("fullscreenHintFormat")] public string FullscreenHintFormat { get; init; } = "";
    [JsonPropertyName("fullscreenHintFirstKey")] public string FullscreenHintFirstKey { get; init; } = "";
    [JsonPropertyName("fullscreenHintSecondKey")] public string FullscreenHintSecondKey { get; init; } = "";
}
