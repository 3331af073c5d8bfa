/*
 * Maps each PrompterChatCommand value to JavaScript source text that calls a function on the
 * shared window.prompterAPI.chat object, held once in _apiPath. ToSetCommandString yields write
 * calls whose arguments are left as {0}-style placeholders for the caller to fill.
 * ToGetCommandString yields read calls, and ToGetRangeCommandString yields JSON.stringify-wrapped
 * range reads for numeric settings only. Each switch names every command explicitly, so a value
 * with no arm, such as a new enum member not yet added to all three methods, throws
 * ArgumentOutOfRangeException. A command without a matching JavaScript function throws
 * NotSupportedException instead.
 */
using System;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// Extension methods for <see cref="PrompterChatCommand"/> to convert commands to action or getter JavaScript commands.
    /// </summary>
    public static class PrompterChatCommandExtensions
    {
        /// <summary>
        /// Shared API path.
        /// </summary>
        private const string _apiPath = "window.prompterAPI.chat";

        /// <summary>
        /// Converts the command to a JavaScript function call string.
        /// </summary>
        /// <param name="command">Command to convert.</param>
        /// <returns>JavaScript function call string, e.g. <c>window.prompterAPI.chat.setFontSizePt({0})</c>; the token <c>{0}</c> (and <c>{1}</c> where present) must be replaced by the caller with the actual value.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if <paramref name="command"/> is not a valid <see cref="PrompterChatCommand"/>.</exception>
        public static string ToSetCommandString(this PrompterChatCommand command)
        {
            // Inside an interpolated string the doubled braces {{0}} come out as a literal {0}, so
            // each result is a composite-format template rather than runnable code. For example,
            // FontSizePt gives "window.prompterAPI.chat.setFontSizePt({0})", and string.Format
            // with 14 turns it into "window.prompterAPI.chat.setFontSizePt(14)". Most arms take
            // one placeholder. SourceVisible, ProviderVisible, ThirdPartyEmoteProviderEnabled,
            // RemoveMessage and RemoveUserMessages take two, SourceDemoGenerationEnabled takes
            // four, and ClearMessages takes none. Whatever text fills a placeholder lands verbatim
            // in the JavaScript, so it must already be valid JavaScript for that argument.
            return command switch
            {
                PrompterChatCommand.BackgroundColor => $"{_apiPath}.setBackgroundColor({{0}})",
                PrompterChatCommand.BackgroundAlphaPercent => $"{_apiPath}.setBackgroundAlphaPercent({{0}})",
                PrompterChatCommand.ForegroundColor => $"{_apiPath}.setForegroundColor({{0}})",
                PrompterChatCommand.FontSizePt => $"{_apiPath}.setFontSizePt({{0}})",
                PrompterChatCommand.FontFamily => $"{_apiPath}.setFontFamily({{0}})",
                PrompterChatCommand.LineSpacingPercent => $"{_apiPath}.setLineSpacingPercent({{0}})",
                PrompterChatCommand.DemoModeEnabled => $"{_apiPath}.setDemoModeEnabled({{0}})",
                PrompterChatCommand.AlternatingBackgroundsEnabled => $"{_apiPath}.setAlternatingBackgroundsEnabled({{0}})",
                PrompterChatCommand.TimestampsVisible => $"{_apiPath}.setTimestampsVisible({{0}})",
                PrompterChatCommand.PlatformBadgesVisible => $"{_apiPath}.setPlatformBadgesVisible({{0}})",
                PrompterChatCommand.HorizontalPaddingPercent => $"{_apiPath}.setHorizontalPaddingPercent({{0}})",
                PrompterChatCommand.VerticalPaddingPercent => $"{_apiPath}.setVerticalPaddingPercent({{0}})",
                PrompterChatCommand.MessageSpacingPercent => $"{_apiPath}.setMessageSpacingPercent({{0}})",
                PrompterChatCommand.RemovedMessagesVisible => $"{_apiPath}.setRemovedMessagesVisible({{0}})",
                PrompterChatCommand.SourceVisible => $"{_apiPath}.setSourceVisible({{0}}, {{1}})",
                PrompterChatCommand.ProviderVisible => $"{_apiPath}.setProviderVisible({{0}}, {{1}})",
                PrompterChatCommand.ThirdPartyEmoteProviderEnabled => $"{_apiPath}.setThirdPartyEmoteProviderEnabled({{0}}, {{1}})",
                PrompterChatCommand.AnimatedEmotesEnabled => $"{_apiPath}.setAnimatedEmotesEnabled({{0}})",
                PrompterChatCommand.EmoteModifiersEnabled => $"{_apiPath}.setEmoteModifiersEnabled({{0}})",
                PrompterChatCommand.GifsEnabled => $"{_apiPath}.setGifsEnabled({{0}})",
                PrompterChatCommand.NamePaintsEnabled => $"{_apiPath}.setNamePaintsEnabled({{0}})",
                PrompterChatCommand.AppVersion => $"{_apiPath}.setAppVersion({{0}})",
                PrompterChatCommand.Strings => $"{_apiPath}.setStrings({{0}})",
                PrompterChatCommand.SourceDemoGenerationEnabled => $"{_apiPath}.setSourceDemoGenerationEnabled({{0}}, {{1}}, {{2}}, {{3}})",
                PrompterChatCommand.MetricsOverlayVisible => $"{_apiPath}.setMetricsOverlayVisible({{0}})",
                PrompterChatCommand.ViewerMetrics => $"{_apiPath}.setViewerMetrics({{0}})",
                PrompterChatCommand.ChatAccounts => $"{_apiPath}.setChatAccounts({{0}})",
                PrompterChatCommand.AddMessage => $"{_apiPath}.addMessage({{0}})",
                PrompterChatCommand.ClearMessages => $"{_apiPath}.clearMessages()",
                PrompterChatCommand.RemoveMessage => $"{_apiPath}.removeMessage({{0}}, {{1}})",
                PrompterChatCommand.RemoveUserMessages => $"{_apiPath}.removeUserMessages({{0}}, {{1}})",
                PrompterChatCommand.ClearSourceMessages => $"{_apiPath}.clearSourceMessages({{0}})",
                _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
            };
        }

        /// <summary>
        /// Converts the command to a JavaScript function call string.
        /// </summary>
        /// <param name="command">Command to convert.</param>
        /// <returns>JavaScript function call string e.g. <c>window.prompterAPI.chat.getFontSizePt()</c>.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if <paramref name="command"/> is not a valid <see cref="PrompterChatCommand"/>.</exception>
        /// <exception cref="NotSupportedException">Thrown if <paramref name="command"/> is not supported.</exception>
        public static string ToGetCommandString(this PrompterChatCommand command)
        {
            // Most getters are complete calls with empty parentheses and can be evaluated as
            // returned. SourceVisible, ProviderVisible and ThirdPartyEmoteProviderEnabled still
            // carry one {0}, and SourceDemoGenerationEnabled carries {0} and {1}, so the caller
            // must format those before running them. The arms for AppVersion, AddMessage,
            // ClearMessages, RemoveMessage, RemoveUserMessages and ClearSourceMessages throw
            // NotSupportedException, because they have a set form here but no get form. That keeps
            // "known command, no getter" distinct from an unrecognised value, which falls to the
            // discard arm.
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
                PrompterChatCommand.RemovedMessagesVisible => $"{_apiPath}.getRemovedMessagesVisible()",
                PrompterChatCommand.SourceVisible => $"{_apiPath}.getSourceVisible({{0}})",
                PrompterChatCommand.ProviderVisible => $"{_apiPath}.getProviderVisible({{0}})",
                PrompterChatCommand.ThirdPartyEmoteProviderEnabled => $"{_apiPath}.getThirdPartyEmoteProviderEnabled({{0}})",
                PrompterChatCommand.AnimatedEmotesEnabled => $"{_apiPath}.getAnimatedEmotesEnabled()",
                PrompterChatCommand.EmoteModifiersEnabled => $"{_apiPath}.getEmoteModifiersEnabled()",
                PrompterChatCommand.GifsEnabled => $"{_apiPath}.getGifsEnabled()",
                PrompterChatCommand.NamePaintsEnabled => $"{_apiPath}.getNamePaintsEnabled()",
                PrompterChatCommand.Strings => $"{_apiPath}.getStrings()",
                PrompterChatCommand.SourceDemoGenerationEnabled => $"{_apiPath}.getSourceDemoGenerationEnabled({{0}}, {{1}})",
                PrompterChatCommand.MetricsOverlayVisible => $"{_apiPath}.getMetricsOverlayVisible()",
                PrompterChatCommand.ViewerMetrics => $"{_apiPath}.getViewerMetrics()",
                PrompterChatCommand.ChatAccounts => $"{_apiPath}.getChatAccounts()",
                PrompterChatCommand.AppVersion => throw new NotSupportedException(),
                PrompterChatCommand.AddMessage => throw new NotSupportedException(),
                PrompterChatCommand.ClearMessages => throw new NotSupportedException(),
                PrompterChatCommand.RemoveMessage => throw new NotSupportedException(),
                PrompterChatCommand.RemoveUserMessages => throw new NotSupportedException(),
                PrompterChatCommand.ClearSourceMessages => throw new NotSupportedException(),
                _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
            };
        }

        /// <summary>
        /// Converts the command to a JavaScript function call string for reading a numeric control's valid range.
        /// </summary>
        /// <param name="command">Command to convert.</param>
        /// <returns>
        /// JavaScript expression string evaluating to a JSON-serialized <c>{ min, max }</c> object,
        /// e.g. <c>JSON.stringify(window.prompterAPI.chat.getBackgroundAlphaPercentRange())</c>.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if <paramref name="command"/> is not a valid <see cref="PrompterChatCommand"/>.</exception>
        /// <exception cref="NotSupportedException">Thrown if <paramref name="command"/> does not expose a range.</exception>
        public static string ToGetRangeCommandString(this PrompterChatCommand command)
        {
            // Only BackgroundAlphaPercent, FontSizePt, LineSpacingPercent,
            // HorizontalPaddingPercent, VerticalPaddingPercent and MessageSpacingPercent produce
            // an expression; every other named command throws NotSupportedException.
            // JSON.stringify turns the range object into one JSON text string, so the caller
            // receives a string to deserialize rather than a script object. These strings contain
            // no placeholders and can be evaluated directly. Exposing a range for another setting
            // means moving its arm above the throwing ones and pointing it at a matching get…Range
            // function.
            return command switch
            {
                PrompterChatCommand.BackgroundAlphaPercent => $"JSON.stringify({_apiPath}.getBackgroundAlphaPercentRange())",
                PrompterChatCommand.FontSizePt => $"JSON.stringify({_apiPath}.getFontSizePtRange())",
                PrompterChatCommand.LineSpacingPercent => $"JSON.stringify({_apiPath}.getLineSpacingPercentRange())",
                PrompterChatCommand.HorizontalPaddingPercent => $"JSON.stringify({_apiPath}.getHorizontalPaddingPercentRange())",
                PrompterChatCommand.VerticalPaddingPercent => $"JSON.stringify({_apiPath}.getVerticalPaddingPercentRange())",
                PrompterChatCommand.MessageSpacingPercent => $"JSON.stringify({_apiPath}.getMessageSpacingPercentRange())",
                PrompterChatCommand.BackgroundColor => throw new NotSupportedException(),
                PrompterChatCommand.ForegroundColor => throw new NotSupportedException(),
                PrompterChatCommand.FontFamily => throw new NotSupportedException(),
                PrompterChatCommand.DemoModeEnabled => throw new NotSupportedException(),
                PrompterChatCommand.AlternatingBackgroundsEnabled => throw new NotSupportedException(),
                PrompterChatCommand.TimestampsVisible => throw new NotSupportedException(),
                PrompterChatCommand.PlatformBadgesVisible => throw new NotSupportedException(),
                PrompterChatCommand.RemovedMessagesVisible => throw new NotSupportedException(),
                PrompterChatCommand.SourceVisible => throw new NotSupportedException(),
                PrompterChatCommand.ProviderVisible => throw new NotSupportedException(),
                PrompterChatCommand.ThirdPartyEmoteProviderEnabled => throw new NotSupportedException(),
                PrompterChatCommand.AnimatedEmotesEnabled => throw new NotSupportedException(),
                PrompterChatCommand.EmoteModifiersEnabled => throw new NotSupportedException(),
                PrompterChatCommand.GifsEnabled => throw new NotSupportedException(),
                PrompterChatCommand.NamePaintsEnabled => throw new NotSupportedException(),
                PrompterChatCommand.AppVersion => throw new NotSupportedException(),
                PrompterChatCommand.Strings => throw new NotSupportedException(),
                PrompterChatCommand.SourceDemoGenerationEnabled => throw new NotSupportedException(),
                PrompterChatCommand.MetricsOverlayVisible => throw new NotSupportedException(),
                PrompterChatCommand.ViewerMetrics => throw new NotSupportedException(),
                PrompterChatCommand.ChatAccounts => throw new NotSupportedException(),
                PrompterChatCommand.AddMessage => throw new NotSupportedException(),
                PrompterChatCommand.ClearMessages => throw new NotSupportedException(),
                PrompterChatCommand.RemoveMessage => throw new NotSupportedException(),
                PrompterChatCommand.RemoveUserMessages => throw new NotSupportedException(),
                PrompterChatCommand.ClearSourceMessages => throw new NotSupportedException(),
                _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
            };
        }
    }
}
