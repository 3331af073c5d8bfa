/*
 * Maps each PrompterScriptCommand value to JavaScript text aimed at window.prompterAPI.script,
 * with one extension method for each kind of access: a setter or action call, a getter call, and a
 * range query. The three methods share only the path constant and keep no state, so they can be
 * called in any order. Each method is a single switch expression. In each one, a member either
 * yields a string or throws NotSupportedException when that kind of access has no script function,
 * and a value matching no arm throws ArgumentOutOfRangeException. Setter strings, and one getter,
 * are format templates with {0} or {1} holes, while range strings are complete expressions.
 */
using System;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// Because this is a static class of extension methods, the conversions read as calls on the
    /// enum value itself: PrompterScriptCommand.StopTimer.ToSetCommandString() returns
    /// "window.prompterAPI.script.stopTimer()". A member that gains a new script function needs its
    /// arm in each of the three switches below. Otherwise the discard arm at the end of each switch
    /// catches it and throws ArgumentOutOfRangeException instead of NotSupportedException. Because
    /// the discard makes every switch exhaustive, the compiler gives no warning about the missing
    /// arm.
    /// </summary>
    public static class PrompterScriptCommandExtensions
    {
        /// <summary>
        /// Prefix shared by the set and get strings through concatenation. Since it is a const,
        /// each concatenation with another literal is a constant expression folded at compile time,
        /// so the arms return interned constant strings rather than building new ones on each call.
        /// The range strings in ToGetRangeCommandString write the same path out in full instead of
        /// using this constant. A change here alters set and get output but leaves range output
        /// unchanged.
        /// </summary>
        private const string _apiPath = "window.prompterAPI.script";

        /// <summary>
        /// Returns the script text that writes a value or performs an action; the result depends
        /// only on the command, so the same command always gives the same text. Arms that carry a
        /// value contain {0}, and OverlayElementVisible contains {0} and {1}, so the result is a
        /// template until those holes are filled. Filled with string.Format, FontSizePt and 24
        /// become window.prompterAPI.script.setFontSizePt(24). Action arms such as ScrollLineUp end
        /// in empty parentheses with no hole, and string.Format ignores any argument given for
        /// them. Nothing here quotes or escapes the inserted text, so it must already be valid
        /// JavaScript; an unquoted font name would be read as an identifier.
        /// </summary>
        public static string ToSetCommandString(this PrompterScriptCommand command)
        {
            // Members that only report state, such as IsAutoScrolling, WordCount, OverlayState and
            // CountdownState, have no setter here and throw NotSupportedException with no message.
            // A request to set them therefore fails only at run time, before any script text is
            // produced. Each arm matches one distinct constant, so the order of the named arms
            // does not affect the result. Only the discard arm must stay last, because the
            // compiler rejects any arm placed after a discard as already handled.
            return command switch
            {
                PrompterScriptCommand.ForegroundColor => _apiPath + ".setForegroundColor({0})",
                PrompterScriptCommand.BackgroundColor => _apiPath + ".setBackgroundColor({0})",
                PrompterScriptCommand.BackgroundAlphaPercent => _apiPath + ".setBackgroundAlphaPercent({0})",
                PrompterScriptCommand.FontSizePt => _apiPath + ".setFontSizePt({0})",
                PrompterScriptCommand.FontFamily => _apiPath + ".setFontFamily({0})",
                PrompterScriptCommand.WheelScrollMode => _apiPath + ".setWheelScrollMode({0})",
                PrompterScriptCommand.ScrollLineUp => _apiPath + ".scrollLineUp()",
                PrompterScriptCommand.ScrollLineDown => _apiPath + ".scrollLineDown()",
                PrompterScriptCommand.ScrollByLines => _apiPath + ".scrollByLines({0})",
                PrompterScriptCommand.ScrollByWords => _apiPath + ".scrollByWords({0})",
                PrompterScriptCommand.ScrollToNextParagraph => _apiPath + ".scrollToNextParagraph()",
                PrompterScriptCommand.ScrollToPreviousParagraph => _apiPath + ".scrollToPreviousParagraph()",
                PrompterScriptCommand.AutoScrollSpeedPercent => _apiPath + ".setAutoScrollSpeedPercent({0})",
                PrompterScriptCommand.AutoScrollSpeedMode => _apiPath + ".setAutoScrollSpeedMode({0})",
                PrompterScriptCommand.AutoScrollPixelsPerSecond => _apiPath + ".setAutoScrollPixelsPerSecond({0})",
                PrompterScriptCommand.StartAutoScroll => _apiPath + ".startAutoScroll()",
                PrompterScriptCommand.StopAutoScroll => _apiPath + ".stopAutoScroll()",
                PrompterScriptCommand.ToggleAutoScroll => _apiPath + ".toggleAutoScroll()",
                PrompterScriptCommand.CenterHighlightEnabled => _apiPath + ".setCenterHighlightEnabled({0})",
                PrompterScriptCommand.ReadingLinePositionPercent => _apiPath + ".setReadingLinePositionPercent({0})",
                PrompterScriptCommand.LineSpacingPercent => _apiPath + ".setLineSpacingPercent({0})",
                PrompterScriptCommand.ReadingLineVisible => _apiPath + ".setReadingLineVisible({0})",
                PrompterScriptCommand.GlideByLines => _apiPath + ".glideByLines({0})",
                PrompterScriptCommand.ExtendLine => _apiPath + ".extendLine({0})",
                PrompterScriptCommand.LoopEnabled => _apiPath + ".setLoopEnabled({0})",
                PrompterScriptCommand.LoopDelay => _apiPath + ".setLoopDelay({0})",
                PrompterScriptCommand.Direction => _apiPath + ".setDirection({0})",
                PrompterScriptCommand.HorizontalPaddingPercent => _apiPath + ".setHorizontalPaddingPercent({0})",
                PrompterScriptCommand.VerticalPaddingPercent => _apiPath + ".setVerticalPaddingPercent({0})",
                PrompterScriptCommand.ParagraphSpacingPercent => _apiPath + ".setParagraphSpacingPercent({0})",
                PrompterScriptCommand.Script => _apiPath + ".setScript({0})",
                PrompterScriptCommand.ScriptName => _apiPath + ".setScriptName({0})",
                PrompterScriptCommand.ScriptLanguage => _apiPath + ".setScriptLanguage({0})",
                PrompterScriptCommand.Strings => _apiPath + ".setStrings({0})",
                PrompterScriptCommand.DimmingEnabled => _apiPath + ".setDimmingEnabled({0})",
                PrompterScriptCommand.OutlineVisible => _apiPath + ".setOutlineVisible({0})",
                PrompterScriptCommand.OverlayVisible => _apiPath + ".setOverlayVisible({0})",
                PrompterScriptCommand.OverlayPosition => _apiPath + ".setOverlayPosition({0})",
                PrompterScriptCommand.OverlayTheme => _apiPath + ".setOverlayTheme({0})",
                PrompterScriptCommand.OverlayElementVisible => _apiPath + ".setOverlayElementVisible({0}, {1})",
                PrompterScriptCommand.CountdownEnabled => _apiPath + ".setCountdownEnabled({0})",
                PrompterScriptCommand.CountdownSeconds => _apiPath + ".setCountdownSeconds({0})",
                PrompterScriptCommand.VoiceSyncActive => _apiPath + ".setVoiceSyncActive({0})",
                PrompterScriptCommand.VoiceSyncError => _apiPath + ".setVoiceSyncError({0})",
                PrompterScriptCommand.SeekToWord => _apiPath + ".seekToWord({0})",
                PrompterScriptCommand.SeekToStart => _apiPath + ".seekToStart({0})",
                PrompterScriptCommand.SeekToEnd => _apiPath + ".seekToEnd()",
                PrompterScriptCommand.ExtendWord => _apiPath + ".extendWord({0})",
                PrompterScriptCommand.ClearSelection => _apiPath + ".clearSelection()",
                PrompterScriptCommand.ClearScript => _apiPath + ".clearScript()",
                PrompterScriptCommand.StartTimer => _apiPath + ".startTimer()",
                PrompterScriptCommand.StopTimer => _apiPath + ".stopTimer()",
                PrompterScriptCommand.ResetTimer => _apiPath + ".resetTimer()",
                PrompterScriptCommand.MoveToWordIndex => _apiPath + ".moveToWordIndex({0})",
                PrompterScriptCommand.MoveToTokenIndex => _apiPath + ".moveToTokenIndex({0})",
                PrompterScriptCommand.IsAutoScrolling => throw new NotSupportedException(),
                PrompterScriptCommand.CurrentWordIndex => throw new NotSupportedException(),
                PrompterScriptCommand.CurrentWordText => throw new NotSupportedException(),
                PrompterScriptCommand.VisibleLines => throw new NotSupportedException(),
                PrompterScriptCommand.LineCount => throw new NotSupportedException(),
                PrompterScriptCommand.Paragraphs => throw new NotSupportedException(),
                PrompterScriptCommand.VisibleText => throw new NotSupportedException(),
                PrompterScriptCommand.Words => throw new NotSupportedException(),
                PrompterScriptCommand.WordCount => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptRemainingSeconds => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptElapsedSeconds => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptProgressPercent => throw new NotSupportedException(),
                PrompterScriptCommand.OverlayState => throw new NotSupportedException(),
                PrompterScriptCommand.CountdownState => throw new NotSupportedException(),
                _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
            };
        }

        /// <summary>
        /// Returns the script text that reads a current value. Every arm ending in empty
        /// parentheses is a complete expression that can be run as is. OverlayElementVisible is the
        /// exception: it keeps a {0} hole that must be filled before use. Query-only members such
        /// as CurrentWordText, VisibleLines and ScriptProgressPercent map to getter calls here even
        /// though ToSetCommandString rejects them, so a command can be readable here and
        /// unsupported there. Unlike the range strings, these calls are not wrapped in
        /// JSON.stringify, so the expression's value is not turned into JSON text by this code.
        /// </summary>
        public static string ToGetCommandString(this PrompterScriptCommand command)
        {
            // Actions have no readable state and throw NotSupportedException. These include the
            // scrolls, glides, seeks, extends, timer controls, ClearSelection, ClearScript and the
            // two index moves. IsAutoScrolling is the only arm whose function name starts with
            // "is" rather than "get", so the names here do not all follow one prefix pattern. A
            // value outside the named members, such as an integer cast to the enum that names no
            // arm, reaches the discard arm. It then throws ArgumentOutOfRangeException carrying
            // the parameter name and the offending value.
            return command switch
            {
                PrompterScriptCommand.ForegroundColor => _apiPath + ".getForegroundColor()",
                PrompterScriptCommand.BackgroundColor => _apiPath + ".getBackgroundColor()",
                PrompterScriptCommand.BackgroundAlphaPercent => _apiPath + ".getBackgroundAlphaPercent()",
                PrompterScriptCommand.FontSizePt => _apiPath + ".getFontSizePt()",
                PrompterScriptCommand.FontFamily => _apiPath + ".getFontFamily()",
                PrompterScriptCommand.WheelScrollMode => _apiPath + ".getWheelScrollMode()",
                PrompterScriptCommand.AutoScrollSpeedPercent => _apiPath + ".getAutoScrollSpeedPercent()",
                PrompterScriptCommand.AutoScrollSpeedMode => _apiPath + ".getAutoScrollSpeedMode()",
                PrompterScriptCommand.AutoScrollPixelsPerSecond => _apiPath + ".getAutoScrollPixelsPerSecond()",
                PrompterScriptCommand.IsAutoScrolling => _apiPath + ".isAutoScrolling()",
                PrompterScriptCommand.CenterHighlightEnabled => _apiPath + ".getCenterHighlightEnabled()",
                PrompterScriptCommand.ReadingLinePositionPercent => _apiPath + ".getReadingLinePositionPercent()",
                PrompterScriptCommand.LineSpacingPercent => _apiPath + ".getLineSpacingPercent()",
                PrompterScriptCommand.ReadingLineVisible => _apiPath + ".getReadingLineVisible()",
                PrompterScriptCommand.CurrentWordIndex => _apiPath + ".getCurrentWordIndex()",
                PrompterScriptCommand.CurrentWordText => _apiPath + ".getCurrentWordText()",
                PrompterScriptCommand.VisibleLines => _apiPath + ".getVisibleLines()",
                PrompterScriptCommand.LineCount => _apiPath + ".getLineCount()",
                PrompterScriptCommand.LoopEnabled => _apiPath + ".getLoopEnabled()",
                PrompterScriptCommand.LoopDelay => _apiPath + ".getLoopDelay()",
                PrompterScriptCommand.Direction => _apiPath + ".getDirection()",
                PrompterScriptCommand.HorizontalPaddingPercent => _apiPath + ".getHorizontalPaddingPercent()",
                PrompterScriptCommand.VerticalPaddingPercent => _apiPath + ".getVerticalPaddingPercent()",
                PrompterScriptCommand.ParagraphSpacingPercent => _apiPath + ".getParagraphSpacingPercent()",
                PrompterScriptCommand.Script => _apiPath + ".getScript()",
                PrompterScriptCommand.ScriptName => _apiPath + ".getScriptName()",
                PrompterScriptCommand.ScriptLanguage => _apiPath + ".getScriptLanguage()",
                PrompterScriptCommand.Strings => _apiPath + ".getStrings()",
                PrompterScriptCommand.DimmingEnabled => _apiPath + ".getDimmingEnabled()",
                PrompterScriptCommand.OutlineVisible => _apiPath + ".getOutlineVisible()",
                PrompterScriptCommand.OverlayVisible => _apiPath + ".getOverlayVisible()",
                PrompterScriptCommand.OverlayPosition => _apiPath + ".getOverlayPosition()",
                PrompterScriptCommand.OverlayTheme => _apiPath + ".getOverlayTheme()",
                PrompterScriptCommand.OverlayElementVisible => _apiPath + ".getOverlayElementVisible({0})",
                PrompterScriptCommand.CountdownEnabled => _apiPath + ".getCountdownEnabled()",
                PrompterScriptCommand.CountdownSeconds => _apiPath + ".getCountdownSeconds()",
                PrompterScriptCommand.VoiceSyncActive => _apiPath + ".getVoiceSyncActive()",
                PrompterScriptCommand.VoiceSyncError => _apiPath + ".getVoiceSyncError()",
                PrompterScriptCommand.Paragraphs => _apiPath + ".getParagraphs()",
                PrompterScriptCommand.VisibleText => _apiPath + ".getVisibleText()",
                PrompterScriptCommand.Words => _apiPath + ".getWords()",
                PrompterScriptCommand.WordCount => _apiPath + ".getWordCount()",
                PrompterScriptCommand.ScriptRemainingSeconds => _apiPath + ".getScriptRemainingSeconds()",
                PrompterScriptCommand.ScriptElapsedSeconds => _apiPath + ".getScriptElapsedSeconds()",
                PrompterScriptCommand.ScriptProgressPercent => _apiPath + ".getScriptProgressPercent()",
                PrompterScriptCommand.OverlayState => _apiPath + ".getOverlayState()",
                PrompterScriptCommand.CountdownState => _apiPath + ".getCountdownState()",
                PrompterScriptCommand.ScrollLineUp => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollLineDown => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollByLines => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollByWords => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollToNextParagraph => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollToPreviousParagraph => throw new NotSupportedException(),
                PrompterScriptCommand.StartAutoScroll => throw new NotSupportedException(),
                PrompterScriptCommand.StopAutoScroll => throw new NotSupportedException(),
                PrompterScriptCommand.ToggleAutoScroll => throw new NotSupportedException(),
                PrompterScriptCommand.GlideByLines => throw new NotSupportedException(),
                PrompterScriptCommand.ExtendLine => throw new NotSupportedException(),
                PrompterScriptCommand.SeekToWord => throw new NotSupportedException(),
                PrompterScriptCommand.SeekToStart => throw new NotSupportedException(),
                PrompterScriptCommand.SeekToEnd => throw new NotSupportedException(),
                PrompterScriptCommand.ExtendWord => throw new NotSupportedException(),
                PrompterScriptCommand.ClearSelection => throw new NotSupportedException(),
                PrompterScriptCommand.ClearScript => throw new NotSupportedException(),
                PrompterScriptCommand.StartTimer => throw new NotSupportedException(),
                PrompterScriptCommand.StopTimer => throw new NotSupportedException(),
                PrompterScriptCommand.ResetTimer => throw new NotSupportedException(),
                PrompterScriptCommand.MoveToWordIndex => throw new NotSupportedException(),
                PrompterScriptCommand.MoveToTokenIndex => throw new NotSupportedException(),
                _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
            };
        }

        /// <summary>
        /// Returns a complete JavaScript expression that fetches a value's allowed range and turns
        /// it into text with JSON.stringify. Evaluating it yields a JSON string rather than a
        /// script object, and that string must be parsed to read the bounds. Eleven members have a
        /// range: BackgroundAlphaPercent, FontSizePt, AutoScrollSpeedPercent,
        /// AutoScrollPixelsPerSecond, ReadingLinePositionPercent, LineSpacingPercent, LoopDelay,
        /// the horizontal and vertical padding percents, ParagraphSpacingPercent and
        /// CountdownSeconds. None of these strings has a hole, so no value needs to be inserted
        /// before use.
        /// </summary>
        public static string ToGetRangeCommandString(this PrompterScriptCommand command)
        {
            // Every other named member throws NotSupportedException, so that exception tells a
            // caller a setting has no range to offer. This covers the colors, FontFamily, the mode
            // settings, the enabled and visible flags, the actions and the read-only queries.
            // Giving a member a range means moving its arm from the throwing group to the mapped
            // group above. Because the full path is written out in each literal rather than taken
            // from _apiPath, a new entry must spell the path itself to match the others.
            return command switch
            {
                PrompterScriptCommand.BackgroundAlphaPercent => "JSON.stringify(window.prompterAPI.script.getBackgroundAlphaPercentRange())",
                PrompterScriptCommand.FontSizePt => "JSON.stringify(window.prompterAPI.script.getFontSizePtRange())",
                PrompterScriptCommand.AutoScrollSpeedPercent => "JSON.stringify(window.prompterAPI.script.getAutoScrollSpeedPercentRange())",
                PrompterScriptCommand.AutoScrollPixelsPerSecond => "JSON.stringify(window.prompterAPI.script.getAutoScrollPixelsPerSecondRange())",
                PrompterScriptCommand.ReadingLinePositionPercent => "JSON.stringify(window.prompterAPI.script.getReadingLinePositionPercentRange())",
                PrompterScriptCommand.LineSpacingPercent => "JSON.stringify(window.prompterAPI.script.getLineSpacingPercentRange())",
                PrompterScriptCommand.LoopDelay => "JSON.stringify(window.prompterAPI.script.getLoopDelayRange())",
                PrompterScriptCommand.HorizontalPaddingPercent => "JSON.stringify(window.prompterAPI.script.getHorizontalPaddingPercentRange())",
                PrompterScriptCommand.VerticalPaddingPercent => "JSON.stringify(window.prompterAPI.script.getVerticalPaddingPercentRange())",
                PrompterScriptCommand.ParagraphSpacingPercent => "JSON.stringify(window.prompterAPI.script.getParagraphSpacingPercentRange())",
                PrompterScriptCommand.CountdownSeconds => "JSON.stringify(window.prompterAPI.script.getCountdownSecondsRange())",
                PrompterScriptCommand.ForegroundColor => throw new NotSupportedException(),
                PrompterScriptCommand.BackgroundColor => throw new NotSupportedException(),
                PrompterScriptCommand.FontFamily => throw new NotSupportedException(),
                PrompterScriptCommand.WheelScrollMode => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollLineUp => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollLineDown => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollByLines => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollByWords => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollToNextParagraph => throw new NotSupportedException(),
                PrompterScriptCommand.ScrollToPreviousParagraph => throw new NotSupportedException(),
                PrompterScriptCommand.AutoScrollSpeedMode => throw new NotSupportedException(),
                PrompterScriptCommand.StartAutoScroll => throw new NotSupportedException(),
                PrompterScriptCommand.StopAutoScroll => throw new NotSupportedException(),
                PrompterScriptCommand.ToggleAutoScroll => throw new NotSupportedException(),
                PrompterScriptCommand.IsAutoScrolling => throw new NotSupportedException(),
                PrompterScriptCommand.CenterHighlightEnabled => throw new NotSupportedException(),
                PrompterScriptCommand.ReadingLineVisible => throw new NotSupportedException(),
                PrompterScriptCommand.CurrentWordIndex => throw new NotSupportedException(),
                PrompterScriptCommand.CurrentWordText => throw new NotSupportedException(),
                PrompterScriptCommand.VisibleLines => throw new NotSupportedException(),
                PrompterScriptCommand.LineCount => throw new NotSupportedException(),
                PrompterScriptCommand.GlideByLines => throw new NotSupportedException(),
                PrompterScriptCommand.ExtendLine => throw new NotSupportedException(),
                PrompterScriptCommand.LoopEnabled => throw new NotSupportedException(),
                PrompterScriptCommand.Direction => throw new NotSupportedException(),
                PrompterScriptCommand.Script => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptName => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptLanguage => throw new NotSupportedException(),
                PrompterScriptCommand.Strings => throw new NotSupportedException(),
                PrompterScriptCommand.DimmingEnabled => throw new NotSupportedException(),
                PrompterScriptCommand.OutlineVisible => throw new NotSupportedException(),
                PrompterScriptCommand.OverlayVisible => throw new NotSupportedException(),
                PrompterScriptCommand.OverlayPosition => throw new NotSupportedException(),
                PrompterScriptCommand.OverlayTheme => throw new NotSupportedException(),
                PrompterScriptCommand.OverlayElementVisible => throw new NotSupportedException(),
                PrompterScriptCommand.CountdownEnabled => throw new NotSupportedException(),
                PrompterScriptCommand.VoiceSyncActive => throw new NotSupportedException(),
                PrompterScriptCommand.VoiceSyncError => throw new NotSupportedException(),
                PrompterScriptCommand.Paragraphs => throw new NotSupportedException(),
                PrompterScriptCommand.VisibleText => throw new NotSupportedException(),
                PrompterScriptCommand.Words => throw new NotSupportedException(),
                PrompterScriptCommand.WordCount => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptRemainingSeconds => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptElapsedSeconds => throw new NotSupportedException(),
                PrompterScriptCommand.ScriptProgressPercent => throw new NotSupportedException(),
                PrompterScriptCommand.OverlayState => throw new NotSupportedException(),
                PrompterScriptCommand.CountdownState => throw new NotSupportedException(),
                PrompterScriptCommand.SeekToWord => throw new NotSupportedException(),
                PrompterScriptCommand.SeekToStart => throw new NotSupportedException(),
                PrompterScriptCommand.SeekToEnd => throw new NotSupportedException(),
                PrompterScriptCommand.ExtendWord => throw new NotSupportedException(),
                PrompterScriptCommand.ClearSelection => throw new NotSupportedException(),
                PrompterScriptCommand.ClearScript => throw new NotSupportedException(),
                PrompterScriptCommand.StartTimer => throw new NotSupportedException(),
                PrompterScriptCommand.StopTimer => throw new NotSupportedException(),
                PrompterScriptCommand.ResetTimer => throw new NotSupportedException(),
                PrompterScriptCommand.MoveToWordIndex => throw new NotSupportedException(),
                PrompterScriptCommand.MoveToTokenIndex => throw new NotSupportedException(),
                _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
            };
        }
    }
}
