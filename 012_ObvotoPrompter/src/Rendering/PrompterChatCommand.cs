/*
 * Maps each chat command to JavaScript expression text on the window.prompterAPI.chat object, in
 * three forms: a setter template, a getter and a range query. Setter and keyed getter strings are
 * composite format templates whose placeholders a caller fills before running them. Range queries
 * are wrapped in JSON.stringify so their result arrives as a JSON string. A command with no
 * matching form throws NotSupportedException, and a value outside the enum throws
 * ArgumentOutOfRangeException.
 */
using System;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Names one chat display setting or action; a member can have a setter, a getter and a range
/// query, but not every member has all three.
/// </summary>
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

public static class PrompterChatCommandExtensions
{
	/// <summary>
	/// Prefix shared by every generated expression, so changing it retargets all three mappings at
	/// once.
	/// </summary>
	private const string _apiPath = "window.prompterAPI.chat";

	/// <summary>
	/// The extension block lets callers write command.ToSetCommandString() as though the methods
	/// were declared on the enum itself.
	/// </summary>
	extension(PrompterChatCommand command)
	{
		// Returns a format template, not finished script: the doubled braces leave literal {0},
		// {1} placeholders, so FontSizePt yields "window.prompterAPI.chat.setFontSizePt({0})", and
		// string.Format(template, 24) gives "...setFontSizePt(24)". The argument text is inserted
		// verbatim, so strings must already be quoted or JSON-encoded.
		public string ToSetCommandString()
		{
			// Placeholder counts differ: SourceVisible, ProviderVisible and
			// ThirdPartyEmoteProviderEnabled take two, SourceDemoGenerationEnabled four,
			// ClearMessages none, and the rest one; string.Format throws FormatException if it
			// gets fewer arguments than a template references.
			return command switch
			{
				PrompterChatCommand.BackgroundColor => $"{_apiPath}.setBackgroundColor({{0}})",
				PrompterChatCommand.BackgroundAlphaPercent => $"{_apiPath}.setBackgroundAlphaPercent({{0}})",
				PrompterChatCommand.ForegroundColor => $"{_apiPath}.setForegroundColor({{0}})",
				PrompterChatCommand.FontSizePt => $"{_apiPath}.setFontSizePt({{0}})",
				PrompterChatCommand.FontFamily => $"{_apiPath}.setFontFamily({{0}})",
				PrompterChatCommand.ScrollToFraction => $"{_apiPath}.scrollToFraction({{0}})",
				PrompterChatCommand.LineSpacingPercent => $"{_apiPath}.setLineSpacingPercent({{0}})",
				PrompterChatCommand.DemoModeEnabled => $"{_apiPath}.setDemoModeEnabled({{0}})",
				PrompterChatCommand.AlternatingBackgroundsEnabled => $"{_apiPath}.setAlternatingBackgroundsEnabled({{0}})",
                PrompterChatCommand.TimestampsVisible => $"{_apiPath}.setTimestampsVisible({{0}})",
				PrompterChatCommand.PlatformBadgesVisible => $"{_apiPath}.setPlatformBadgesVisible({{0}})",
				PrompterChatCommand.HorizontalPaddingPercent => $"{_apiPath}.setHorizontalPaddingPercent({{0}})",
				PrompterChatCommand.VerticalPaddingPercent => $"{_apiPath}.setVerticalPaddingPercent({{0}})",
				PrompterChatCommand.MessageSpacingPercent => $"{_apiPath}.setMessageSpacingPercent({{0}})",
				PrompterChatCommand.SourceVisible => $"{_apiPath}.setSourceVisible({{0}}, {{1}})",
				PrompterChatCommand.ProviderVisible => $"{_apiPath}.setProviderVisible({{0}}, {{1}})",
				PrompterChatCommand.ThirdPartyEmoteProviderEnabled => $"{_apiPath}.setThirdPartyEmoteProviderEnabled({{0}}, {{1}})",
				PrompterChatCommand.AnimatedEmotesEnabled => $"{_apiPath}.setAnimatedEmotesEnabled({{0}})",
				PrompterChatCommand.Strings => $"{_apiPath}.setStrings({{0}})",
				PrompterChatCommand.SourceDemoGenerationEnabled => $"{_apiPath}.setSourceDemoGenerationEnabled({{0}}, {{1}}, {{2}}, {{3}})",
				PrompterChatCommand.MetricsOverlayVisible => $"{_apiPath}.setMetricsOverlayVisible({{0}})",
				PrompterChatCommand.ViewerMetrics => $"{_apiPath}.setViewerMetrics({{0}})",
				PrompterChatCommand.State => $"{_apiPath}.setState({{0}})",
				PrompterChatCommand.AddMessage => $"{_apiPath}.addMessage({{0}})",
				PrompterChatCommand.ClearMessages => $"{_apiPath}.clearMessages()",
				PrompterChatCommand.SelectMessage => $"{_apiPath}.selectMessage({{0}})",
				_ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
			};
		}

		// Returns the expression that reads a value back; most are complete, but SourceVisible,
		// ProviderVisible and ThirdPartyEmoteProviderEnabled still carry {0}, and
		// SourceDemoGenerationEnabled carries {0} and {1}, so those must be formatted first.
		public string ToGetCommandString()
		{
			// ScrollToFraction, AddMessage, ClearMessages and SelectMessage have no getter here
			// and throw NotSupportedException; the default arm is reached only by integer values
			// cast to the enum that match no member.
			return command switch
			{
				PrompterChatCommand.BackgroundColor => $"{_apiPath}.getBackgroundColor()",
				PrompterChatCommand.BackgroundAlphaPercent => $"{_apiPath}.getBackgroundAlphaPercent()",
				PrompterChatCommand.ForegroundColor => $"{_apiPath}.getForegroundColor()",
				PrompterChatCommand.FontSizePt => $"{_apiPath}.getFontSizePt()",
				PrompterChatCommand.FontFamily => $"{_apiPath}.getFontFamily()",
				PrompterChatCommand.LineSpacingPercent => $"{_apiPath}.getLineSpacingPercent()",
				PrompterChatCommand.DemoModeEnabled => $"{_apiPath}.getDemoModeEnabled()",
				PrompterChatCommand.AlternatingBackgroundsEnabled => $"{_apiPath}.getAlternatingBackgroundsEnabled()",
				PrompterChatCommand.TimestampsVisible => $"{_apiPath}.getTimestampsVisible()",
				PrompterChatCommand.PlatformBadgesVisible => $"{_apiPath}.getPlatformBadgesVisible()",
				PrompterChatCommand.HorizontalPaddingPercent => $"{_apiPath}.getHorizontalPaddingPercent()",
				PrompterChatCommand.VerticalPaddingPercent => $"{_apiPath}.getVerticalPaddingPercent()",
				PrompterChatCommand.MessageSpacingPercent => $"{_apiPath}.getMessageSpacingPercent()",
				PrompterChatCommand.SourceVisible => $"{_apiPath}.getSourceVisible({{0}})",
				PrompterChatCommand.ProviderVisible => $"{_apiPath}.getProviderVisible({{0}})",
				PrompterChatCommand.ThirdPartyEmoteProviderEnabled => $"{_apiPath}.getThirdPartyEmoteProviderEnabled({{0}})",
				PrompterChatCommand.AnimatedEmotesEnabled => $"{_apiPath}.getAnimatedEmotesEnabled()",
				PrompterChatCommand.Strings => $"{_apiPath}.getStrings()",
				PrompterChatCommand.SourceDemoGenerationEnabled => $"{_apiPath}.getSourceDemoGenerationEnabled({{0}}, {{1}})",
				PrompterChatCommand.MetricsOverlayVisible => $"{_apiPath}.getMetricsOverlayVisible()",
				PrompterChatCommand.ViewerMetrics => $"{_apiPath}.getViewerMetrics()",
				PrompterChatCommand.State => $"{_apiPath}.getState()",
				PrompterChatCommand.ScrollToFraction or PrompterChatCommand.AddMessage or PrompterChatCommand.ClearMessages or PrompterChatCommand.SelectMessage => throw new NotSupportedException(),
				_ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
			};
		}

		// Only the six bounded numeric settings have a range query. JSON.stringify makes the range
		// come back as a JSON string the caller can deserialize, rather than as a script object.
		public string ToGetRangeCommandString()
		{
			// Listing every other member explicitly means a member added to the enum later reaches
			// the ArgumentOutOfRangeException arm, not NotSupportedException, until it is placed
			// in one of the two groups.
			return command switch
			{
				PrompterChatCommand.BackgroundAlphaPercent => $"JSON.stringify({_apiPath}.getBackgroundAlphaPercentRange())",
				PrompterChatCommand.FontSizePt => $"JSON.stringify({_apiPath}.getFontSizePtRange())",
				PrompterChatCommand.LineSpacingPercent => $"JSON.stringify({_apiPath}.getLineSpacingPercentRange())",
				PrompterChatCommand.HorizontalPaddingPercent => $"JSON.stringify({_apiPath}.getHorizontalPaddingPercentRange())",
				PrompterChatCommand.VerticalPaddingPercent => $"JSON.stringify({_apiPath}.getVerticalPaddingPercentRange())",
				PrompterChatCommand.MessageSpacingPercent => $"JSON.stringify({_apiPath}.getMessageSpacingPercentRange())",
				PrompterChatCommand.BackgroundColor or PrompterChatCommand.ForegroundColor or PrompterChatCommand.FontFamily or PrompterChatCommand.ScrollToFraction
					or PrompterChatCommand.DemoModeEnabled or PrompterChatCommand.AlternatingBackgroundsEnabled or PrompterChatCommand.TimestampsVisible or PrompterChatCommand.PlatformBadgesVisible
					or PrompterChatCommand.SourceVisible or PrompterChatCommand.ProviderVisible or PrompterChatCommand.ThirdPartyEmoteProviderEnabled or PrompterChatCommand.AnimatedEmotesEnabled
					or PrompterChatCommand.Strings or PrompterChatCommand.SourceDemoGenerationEnabled or PrompterChatCommand.MetricsOverlayVisible
					or PrompterChatCommand.ViewerMetrics or PrompterChatCommand.State or PrompterChatCommand.AddMessage or PrompterChatCommand.ClearMessages
					or PrompterChatCommand.SelectMessage => throw new NotSupportedException(),
				_ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
			};
		}
	}
}
