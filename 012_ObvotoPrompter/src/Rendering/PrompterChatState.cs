using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents the chat state and message collection that are rendered for the chat overlay.
/// </summary>
/// <param name="FontSizePt">The font size expressed in points. Optional when rendering a message-only payload.</param>
/// <param name="FontFamily">The named font family token resolved by the chat overlay. Optional when rendering a message-only payload.</param>
/// <param name="ForegroundColor">The foreground color expressed as <c>#RRGGBB</c>. Optional when rendering a message-only payload.</param>
/// <param name="BackgroundColor">The background color expressed as <c>#RRGGBB</c>. Optional when rendering a message-only payload.</param>
/// <param name="BackgroundAlphaPercent">The background alpha percentage. Optional when rendering a message-only payload.</param>
/// <param name="AlternatingBackgroundsEnabled">Whether alternating message backgrounds are enabled.</param>
/// <param name="TimestampsVisible">Whether timestamps are visible.</param>
/// <param name="PlatformBadgesVisible">Whether platform badges are visible.</param>
/// <param name="HorizontalPaddingPercent">The horizontal padding percentage. Optional when rendering a message-only payload.</param>
/// <param name="VerticalPaddingPercent">The vertical padding percentage. Optional when rendering a message-only payload.</param>
/// <param name="LineSpacingPercent">The line spacing percentage. Optional when rendering a message-only payload.</param>
/// <param name="MessageSpacingPercent">The message spacing percentage. Optional when rendering a message-only payload.</param>
/// <param name="MetricsOverlayVisible">Whether the viewer metrics overlay is visible.</param>
/// <param name="ViewerMetrics">The viewer metrics to display.</param>
/// <param name="DemoModeEnabled">Whether demo mode is enabled.</param>
/// <param name="Messages">The rendered chat messages.</param>
/// <param name="Strings">Externalized user-visible text (e.g. the viewer metrics label "viewers").</param>
/// <param name="ThirdPartyEmoteProviders">Which third-party emote providers (BTTV, 7TV, etc.) the plugin should fetch emote metadata for. Empty or null disables the lookup.</param>
/// <param name="AnimatedEmotesEnabled">When false, the chat window must not animate animated emote formats (e.g. GIF, animated WebP) in the message pane. Static emotes always render regardless.</param>
/// <param name="ThirdPartyEmoteSets">When <see cref="ThirdPartyEmoteProviders"/> is non-empty but no Twitch emote fragments arrived in the current message batch, the chat window fetches third-party emote sets for each channel ID listed here (from <see cref="PrompterChatMessage.ChannelId"/> of cached display messages) and renders emote names in message text.</param>
/// <remarks>
/// This type is serialized to camelCased JSON when persisted or transmitted.
/// </remarks>
public record PrompterChatState(
	[property: JsonPropertyName("fontSizePt")] int FontSizePt,
	[property: JsonPropertyName("fontFamily")] PrompterFontFamily FontFamily,
	[property: JsonPropertyName("foregroundColor")] string ForegroundColor,
	[property: JsonPropertyName("backgroundColor")] string BackgroundColor,
	[property: JsonPropertyName("backgroundAlphaPercent")] int BackgroundAlphaPercent,
	[property: JsonPropertyName("alternatingBackgroundsEnabled")] bool AlternatingBackgroundsEnabled,
	[property: JsonPropertyName("timestampsVisible")] bool TimestampsVisible,
	[property: JsonPropertyName("platformBadgesVisible")] bool PlatformBadgesVisible,
	[property: JsonPropertyName("horizontalPaddingPercent")] int HorizontalPaddingPercent,
	[property: JsonPropertyName("verticalPaddingPercent")] int VerticalPaddingPercent,
	[property: JsonPropertyName("lineSpacingPercent")] int LineSpacingPercent,
	[property: JsonPropertyName("messageSpacingPercent")] int MessageSpacingPercent,
	[property: JsonPropertyName("metricsOverlayVisible")] bool MetricsOverlayVisible,
	[property: JsonPropertyName("viewerMetrics")] PrompterViewerMetrics ViewerMetrics,
	[property: JsonPropertyName("demoModeEnabled")] bool DemoModeEnabled,
	[property: JsonPropertyName("messages")] PrompterChatStateMessage[] Messages,
	[property: JsonPropertyName("strings")] PrompterChatStrings Strings,
	[property: JsonPropertyName("thirdPartyEmoteProviders")] PrompterThirdPartyEmoteProvider[]? ThirdPartyEmoteProviders = null,
	[property: JsonPropertyName("animatedEmotesEnabled")] bool AnimatedEmotesEnabled = true,
	[property: JsonPropertyName("thirdPartyEmoteSets")] PrompterThirdPartyEmoteSet[]? ThirdPartyEmoteSets = null);
