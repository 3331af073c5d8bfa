/*
 * Maps each PrompterScriptCommand value to the text of a JavaScript call on the
 * window.prompterAPI.script object, in three forms: setters or actions, getters, and range queries
 * wrapped in JSON.stringify. Each of the three extension methods is one switch over the enum that
 * joins the shared _apiPath constant to a method name and returns the whole expression as a
 * string. Nothing is executed here and no state is kept between calls. Setter and getter strings
 * may hold composite-format placeholders such as {0} that these methods leave unfilled. A member
 * with no call of the requested form throws NotSupportedException, while a value matching no
 * listed member throws ArgumentOutOfRangeException, so a new enum member needs a case in all three
 * switches.
 */
using System;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// Generators for prompter script commands.
    /// </summary>
    public static class PrompterScriptCommandExtensions
    {
        /// <summary>
        /// A constant string representation of the API Path.
        /// </summary>
        private const string _apiPath = "window.prompterAPI.script";

        /// <summary>
        /// Generates a set command string
        /// </summary>
        /// <param name="command">The command to generate a set command for</param>
        /// <returns>The generated command</returns>
        public static string ToSetCommandString(this PrompterScriptCommand command)
        {
            // Every branch that reaches the return assigns apiCommand and every other branch
            // throws, so this empty starting value is never what the caller receives.
            string apiCommand = string.Empty;

            // Each case builds "window.prompterAPI.script." plus a method name. For example,
            // FontSizePt yields "window.prompterAPI.script.setFontSizePt({0})", and filling the
            // placeholder with 48 gives setFontSizePt(48). The placeholder receives raw text with
            // no quoting or escaping added here, so whatever fills it must already be a valid
            // JavaScript argument.
            switch (command)
            {
                case Rendering.PrompterScriptCommand.AutoScrollSpeed:
                    // AutoScrollSpeed is accepted by all three methods: it is set here, read
                    // through getAutoScrollSpeed, and ranged through getAutoScrollSpeedRange.
                    apiCommand = _apiPath + ".setAutoScrollSpeed({0})";
                    break;
                case Rendering.PrompterScriptCommand.BackgroundAlphaPercent:
                    apiCommand = _apiPath + ".setBackgroundAlphaPercent({0})";
                    break;
                case Rendering.PrompterScriptCommand.BackgroundColor:
                    // BackgroundColor and ForegroundColor have set and get strings but no range,
                    // so ToGetRangeCommandString throws NotSupportedException for them.
                    apiCommand = _apiPath + ".setBackgroundColor({0})";
                    break;
                case Rendering.PrompterScriptCommand.CenterHighlightEnabled:
                    apiCommand = _apiPath + ".setCenterHighlightEnabled({0})";
                    break;
                case Rendering.PrompterScriptCommand.ReadingLinePositionPercent:
                    apiCommand = _apiPath + ".setReadingLinePositionPercent({0})";
                    break;
                case Rendering.PrompterScriptCommand.LineSpacingPercent:
                    apiCommand = _apiPath + ".setLineSpacingPercent({0})";
                    break;
                case Rendering.PrompterScriptCommand.ReadingLineVisible:
                    apiCommand = _apiPath + ".setReadingLineVisible({0})";
                    break;
                case Rendering.PrompterScriptCommand.ExtendLine:
                    // ExtendLine has only a set form; ToGetCommandString and
                    // ToGetRangeCommandString both throw NotSupportedException for the same
                    // member.
                    apiCommand = _apiPath + ".extendLine({0})";
                    break;
                case Rendering.PrompterScriptCommand.ForegroundColor:
                    apiCommand = _apiPath + ".setForegroundColor({0})";
                    break;
                case Rendering.PrompterScriptCommand.FontFamily:
                    apiCommand = _apiPath + ".setFontFamily({0})";
                    break;
                case Rendering.PrompterScriptCommand.FontSizePt:
                    apiCommand = _apiPath + ".setFontSizePt({0})";
                    break;
                case Rendering.PrompterScriptCommand.LoopEnabled:
                    // LoopEnabled has set and get forms only, while LoopDelay below also has a
                    // range string.
                    apiCommand = _apiPath + ".setLoopEnabled({0})";
                    break;
                case Rendering.PrompterScriptCommand.LoopDelay:
                    apiCommand = _apiPath + ".setLoopDelay({0})";
                    break;
                case Rendering.PrompterScriptCommand.Direction:
                    apiCommand = _apiPath + ".setDirection({0})";
                    break;
                case Rendering.PrompterScriptCommand.HorizontalPaddingPercent:
                    apiCommand = _apiPath + ".setHorizontalPaddingPercent({0})";
                    break;
                case Rendering.PrompterScriptCommand.VerticalPaddingPercent:
                    apiCommand = _apiPath + ".setVerticalPaddingPercent({0})";
                    break;
                case Rendering.PrompterScriptCommand.ParagraphSpacingPercent:
                    apiCommand = _apiPath + ".setParagraphSpacingPercent({0})";
                    break;
                case Rendering.PrompterScriptCommand.ScrollLineUp:
                    // Strings ending in "()" carry no placeholder, so formatting them with
                    // string.Format leaves them unchanged. ScrollLineUp and ScrollLineDown are
                    // single-step actions with no argument.
                    apiCommand = _apiPath + ".scrollLineUp()";
                    break;
                case Rendering.PrompterScriptCommand.ScrollLineDown:
                    apiCommand = _apiPath + ".scrollLineDown()";
                    break;
                case Rendering.PrompterScriptCommand.ScrollByLines:
                    // ScrollByLines and ScrollByWords take one argument through {0}, unlike the
                    // fixed single-step scrolls above.
                    apiCommand = _apiPath + ".scrollByLines({0})";
                    break;
                case Rendering.PrompterScriptCommand.ScrollByWords:
                    apiCommand = _apiPath + ".scrollByWords({0})";
                    break;
                case Rendering.PrompterScriptCommand.ScrollToNextParagraph:
                    apiCommand = _apiPath + ".scrollToNextParagraph()";
                    break;
                case Rendering.PrompterScriptCommand.ScrollToPreviousParagraph:
                    apiCommand = _apiPath + ".scrollToPreviousParagraph()";
                    break;
                case Rendering.PrompterScriptCommand.SeekToScrollOffset:
                    // SeekToScrollOffset, like the other scroll actions here, has no getter, so
                    // asking ToGetCommandString for it throws NotSupportedException.
                    apiCommand = _apiPath + ".seekToScrollOffset({0})";
                    break;
                case Rendering.PrompterScriptCommand.Script:
                    // Script, ScriptName and Strings each have a matching getter in
                    // ToGetCommandString but no range, so ToGetRangeCommandString throws for them.
                    apiCommand = _apiPath + ".setScript({0})";
                    break;
                case Rendering.PrompterScriptCommand.ScriptName:
                    apiCommand = _apiPath + ".setScriptName({0})";
                    break;
                case Rendering.PrompterScriptCommand.Strings:
                    apiCommand = _apiPath + ".setStrings({0})";
                    break;
                case Rendering.PrompterScriptCommand.StartAutoScroll:
                    // Start, stop and toggle are argument-free actions. Whether scrolling is
                    // running is read through the separate IsAutoScrolling member, which only
                    // ToGetCommandString accepts.
                    apiCommand = _apiPath + ".startAutoScroll()";
                    break;
                case Rendering.PrompterScriptCommand.StopAutoScroll:
                    apiCommand = _apiPath + ".stopAutoScroll()";
                    break;
                case Rendering.PrompterScriptCommand.ToggleAutoScroll:
                    apiCommand = _apiPath + ".toggleAutoScroll()";
                    break;
                case Rendering.PrompterScriptCommand.DimmingEnabled:
                    apiCommand = _apiPath + ".setDimmingEnabled({0})";
                    break;
                case Rendering.PrompterScriptCommand.OutlineVisible:
                    apiCommand = _apiPath + ".setOutlineVisible({0})";
                    break;
                case Rendering.PrompterScriptCommand.State:
                    apiCommand = _apiPath + ".setState({0})";
                    break;
                case Rendering.PrompterScriptCommand.OverlayVisible:
                    apiCommand = _apiPath + ".setOverlayVisible({0})";
                    break;
                case Rendering.PrompterScriptCommand.OverlayPosition:
                    apiCommand = _apiPath + ".setOverlayPosition({0})";
                    break;
                case Rendering.PrompterScriptCommand.OverlayTheme:
                    apiCommand = _apiPath + ".setOverlayTheme({0})";
                    break;
                case Rendering.PrompterScriptCommand.OverlayElementVisible:
                    // OverlayElementVisible is the only set string with two placeholders, {0} and
                    // {1}. Filling it needs two values, and string.Format given only one throws
                    // FormatException because {1} has no argument. Its getter form takes just {0}.
                    apiCommand = _apiPath + ".setOverlayElementVisible({0}, {1})";
                    break;
                case Rendering.PrompterScriptCommand.OverlayState:
                    apiCommand = _apiPath + ".setOverlayState({0})";
                    break;
                case Rendering.PrompterScriptCommand.CountdownEnabled:
                    apiCommand = _apiPath + ".setCountdownEnabled({0})";
                    break;
                case Rendering.PrompterScriptCommand.CountdownSeconds:
                    // CountdownSeconds is set here, read in ToGetCommandString and ranged in
                    // ToGetRangeCommandString, whereas CountdownEnabled and CountdownState have no
                    // range.
                    apiCommand = _apiPath + ".setCountdownSeconds({0})";
                    break;
                case Rendering.PrompterScriptCommand.CountdownState:
                    apiCommand = _apiPath + ".setCountdownState({0})";
                    break;
                case Rendering.PrompterScriptCommand.VoiceSyncActive:
                    apiCommand = _apiPath + ".setVoiceSyncActive({0})";
                    break;
                case Rendering.PrompterScriptCommand.VoiceSyncError:
                    apiCommand = _apiPath + ".setVoiceSyncError({0})";
                    break;
                case Rendering.PrompterScriptCommand.SeekToWord:
                    // From here to ResetTimer the cases are action-only: each has a string here,
                    // and ToGetCommandString rejects each with NotSupportedException.
                    apiCommand = _apiPath + ".seekToWord({0})";
                    break;
                case Rendering.PrompterScriptCommand.SeekToStart:
                    // SeekToStart takes an argument through {0}, while SeekToEnd below takes none.
                    apiCommand = _apiPath + ".seekToStart({0})";
                    break;
                case Rendering.PrompterScriptCommand.SeekToEnd:
                    apiCommand = _apiPath + ".seekToEnd()";
                    break;
                case Rendering.PrompterScriptCommand.ExtendWord:
                    apiCommand = _apiPath + ".extendWord({0})";
                    break;
                case Rendering.PrompterScriptCommand.ClearSelection:
                    // The selection, script-clearing and timer calls take no arguments, so their
                    // strings can be evaluated as returned.
                    apiCommand = _apiPath + ".clearSelection()";
                    break;
                case Rendering.PrompterScriptCommand.ClearScript:
                    apiCommand = _apiPath + ".clearScript()";
                    break;
                case Rendering.PrompterScriptCommand.StartTimer:
                    apiCommand = _apiPath + ".startTimer()";
                    break;
                case Rendering.PrompterScriptCommand.StopTimer:
                    apiCommand = _apiPath + ".stopTimer()";
                    break;
                case Rendering.PrompterScriptCommand.ResetTimer:
                    apiCommand = _apiPath + ".resetTimer()";
                    break;
                // Read-only getters must not be handled here
                case Rendering.PrompterScriptCommand.IsAutoScrolling:
                case Rendering.PrompterScriptCommand.CurrentWordIndex:
                case Rendering.PrompterScriptCommand.CurrentWordText:
                case Rendering.PrompterScriptCommand.VisibleLines:
                case Rendering.PrompterScriptCommand.LineCount:
                case Rendering.PrompterScriptCommand.Paragraphs:
                case Rendering.PrompterScriptCommand.VisibleText:
                case Rendering.PrompterScriptCommand.Words:
                case Rendering.PrompterScriptCommand.WordCount:
                case Rendering.PrompterScriptCommand.ScriptRemainingSeconds:
                case Rendering.PrompterScriptCommand.ScriptElapsedSeconds:
                case Rendering.PrompterScriptCommand.ScriptProgressPercent:
                    // These read-only members share one throw, so a setter request fails with
                    // NotSupportedException instead of producing a string; ToGetCommandString is
                    // the method that accepts them.
                    throw new NotSupportedException();
                default:
                    // Reached only by a value that matches none of the listed members, such as an
                    // integer cast to PrompterScriptCommand or a member added to the enum without
                    // a case here. The exception carries the rejected value.
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }

            // Only reached after a case has assigned a string; every rejected member has already
            // thrown.
            return apiCommand;
        }

        /// <summary>
        /// Generates a get command string
        /// </summary>
        /// <param name="command">The command to generate a get command for</param>
        /// <returns>The generated command</returns>
        public static string ToGetCommandString(this PrompterScriptCommand command)
        {
            // As in ToSetCommandString, this empty value is always overwritten, or replaced by a
            // throw, before the return.
            string apiCommand = string.Empty;

            // Getter strings call a get-prefixed method, except IsAutoScrolling, which calls
            // isAutoScrolling(). For example, LoopDelay yields
            // "window.prompterAPI.script.getLoopDelay()". Unlike the range strings, these are not
            // wrapped in JSON.stringify, so the expression evaluates to whatever the script method
            // returns.
            switch (command)
            {
                case Rendering.PrompterScriptCommand.AutoScrollSpeed:
                    apiCommand = _apiPath + ".getAutoScrollSpeed()";
                    break;
                case Rendering.PrompterScriptCommand.BackgroundAlphaPercent:
                    apiCommand = _apiPath + ".getBackgroundAlphaPercent()";
                    break;
                case Rendering.PrompterScriptCommand.BackgroundColor:
                    apiCommand = _apiPath + ".getBackgroundColor()";
                    break;
                case Rendering.PrompterScriptCommand.IsAutoScrolling:
                    // IsAutoScrolling exists only as a getter and throws NotSupportedException in
                    // ToSetCommandString and ToGetRangeCommandString.
                    apiCommand = _apiPath + ".isAutoScrolling()";
                    break;
                case Rendering.PrompterScriptCommand.CenterHighlightEnabled:
                    apiCommand = _apiPath + ".getCenterHighlightEnabled()";
                    break;
                case Rendering.PrompterScriptCommand.ReadingLinePositionPercent:
                    apiCommand = _apiPath + ".getReadingLinePositionPercent()";
                    break;
                case Rendering.PrompterScriptCommand.LineSpacingPercent:
                    apiCommand = _apiPath + ".getLineSpacingPercent()";
                    break;
                case Rendering.PrompterScriptCommand.ReadingLineVisible:
                    apiCommand = _apiPath + ".getReadingLineVisible()";
                    break;
                case Rendering.PrompterScriptCommand.CurrentWordIndex:
                    // CurrentWordIndex through LineCount are read-only values with no set form, so
                    // ToSetCommandString rejects them.
                    apiCommand = _apiPath + ".getCurrentWordIndex()";
                    break;
                case Rendering.PrompterScriptCommand.CurrentWordText:
                    apiCommand = _apiPath + ".getCurrentWordText()";
                    break;
                case Rendering.PrompterScriptCommand.VisibleLines:
                    apiCommand = _apiPath + ".getVisibleLines()";
                    break;
                case Rendering.PrompterScriptCommand.LineCount:
                    apiCommand = _apiPath + ".getLineCount()";
                    break;
                case Rendering.PrompterScriptCommand.ExtendLine:
                    // ExtendLine is an action with nothing to read back, so a getter request
                    // throws instead of returning a string.
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ForegroundColor:
                    apiCommand = _apiPath + ".getForegroundColor()";
                    break;
                case Rendering.PrompterScriptCommand.FontFamily:
                    apiCommand = _apiPath + ".getFontFamily()";
                    break;
                case Rendering.PrompterScriptCommand.FontSizePt:
                    apiCommand = _apiPath + ".getFontSizePt()";
                    break;
                case Rendering.PrompterScriptCommand.LoopEnabled:
                    apiCommand = _apiPath + ".getLoopEnabled()";
                    break;
                case Rendering.PrompterScriptCommand.LoopDelay:
                    apiCommand = _apiPath + ".getLoopDelay()";
                    break;
                case Rendering.PrompterScriptCommand.Direction:
                    apiCommand = _apiPath + ".getDirection()";
                    break;
                case Rendering.PrompterScriptCommand.HorizontalPaddingPercent:
                    apiCommand = _apiPath + ".getHorizontalPaddingPercent()";
                    break;
                case Rendering.PrompterScriptCommand.VerticalPaddingPercent:
                    apiCommand = _apiPath + ".getVerticalPaddingPercent()";
                    break;
                case Rendering.PrompterScriptCommand.ParagraphSpacingPercent:
                    apiCommand = _apiPath + ".getParagraphSpacingPercent()";
                    break;
                case Rendering.PrompterScriptCommand.ScrollLineUp:
                    // The scroll actions below have nothing to read back, so each throws
                    // NotSupportedException in its own case. Without these cases they would fall
                    // into the default branch and throw ArgumentOutOfRangeException instead.
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ScrollLineDown:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ScrollByLines:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ScrollByWords:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ScrollToNextParagraph:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ScrollToPreviousParagraph:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.SeekToScrollOffset:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.Script:
                    apiCommand = _apiPath + ".getScript()";
                    break;
                case Rendering.PrompterScriptCommand.ScriptName:
                    apiCommand = _apiPath + ".getScriptName()";
                    break;
                case Rendering.PrompterScriptCommand.Strings:
                    apiCommand = _apiPath + ".getStrings()";
                    break;
                case Rendering.PrompterScriptCommand.Paragraphs:
                    // Calling ToString on the constant gives the same text, so these four strings
                    // have the same shape as the others, for example
                    // "window.prompterAPI.script.getWords()". Paragraphs, VisibleText, Words and
                    // WordCount are read-only and are rejected by the set method.
                    apiCommand = _apiPath.ToString() + ".getParagraphs()";
                    break;
                case Rendering.PrompterScriptCommand.VisibleText:
                    apiCommand = _apiPath.ToString() + ".getVisibleText()";
                    break;
                case Rendering.PrompterScriptCommand.Words:
                    apiCommand = _apiPath.ToString() + ".getWords()";
                    break;
                case Rendering.PrompterScriptCommand.WordCount:
                    apiCommand = _apiPath.ToString() + ".getWordCount()";
                    break;
                case Rendering.PrompterScriptCommand.StartAutoScroll:
                    // StartAutoScroll, StopAutoScroll and ToggleAutoScroll are actions; their
                    // running state is read through IsAutoScrolling instead.
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.StopAutoScroll:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.ToggleAutoScroll:
                    throw new NotSupportedException();
                case Rendering.PrompterScriptCommand.DimmingEnabled:
                    apiCommand = _apiPath + ".getDimmingEnabled()";
                    break;
                case Rendering.PrompterScriptCommand.OutlineVisible:
                    apiCommand = _apiPath + ".getOutlineVisible()";
                    break;
                case Rendering.PrompterScriptCommand.State:
                    apiCommand = _apiPath + ".getState()";
                    break;
                case Rendering.PrompterScriptCommand.ScriptRemainingSeconds:
                    // ScriptRemainingSeconds, ScriptElapsedSeconds and ScriptProgressPercent are
                    // read-only and are rejected by both the set and range methods.
                    apiCommand = _apiPath + ".getScriptRemainingSeconds()";
                    break;
                case Rendering.PrompterScriptCommand.ScriptElapsedSeconds:
                    apiCommand = _apiPath + ".getScriptElapsedSeconds()";
                    break;
                case Rendering.PrompterScriptCommand.ScriptProgressPercent:
                    apiCommand = _apiPath + ".getScriptProgressPercent()";
                    break;
                case Rendering.PrompterScriptCommand.OverlayVisible:
                    apiCommand = _apiPath + ".getOverlayVisible()";
                    break;
                case Rendering.PrompterScriptCommand.OverlayPosition:
                    apiCommand = _apiPath + ".getOverlayPosition()";
                    break;
                case Rendering.PrompterScriptCommand.OverlayTheme:
                    apiCommand = _apiPath + ".getOverlayTheme()";
                    break;
                case Rendering.PrompterScriptCommand.OverlayElementVisible:
                    // OverlayElementVisible is the only getter with a placeholder. {0} must be
                    // filled before the string is evaluated, and it lines up with the first of the
                    // two placeholders in the set form.
                    apiCommand = _apiPath + ".getOverlayElementVisible({0})";
                    break;
                case Rendering.PrompterScriptCommand.OverlayState:
                    apiCommand = _apiPath + ".getOverlayState()";
                    break;
                case Rendering.PrompterScriptCommand.CountdownEnabled:
                    apiCommand = _apiPath + ".getCountdownEnabled()";
                    break;
                case Rendering.PrompterScriptCommand.CountdownSeconds:
                    apiCommand = _apiPath + ".getCountdownSeconds()";
                    break;
                case Rendering.PrompterScriptCommand.CountdownState:
                    apiCommand = _apiPath + ".getCountdownState()";
                    break;
                case Rendering.PrompterScriptCommand.VoiceSyncActive:
                    apiCommand = _apiPath + ".getVoiceSyncActive()";
                    break;
                case Rendering.PrompterScriptCommand.VoiceSyncError:
                    apiCommand = _apiPath + ".getVoiceSyncError()";
                    break;
                // Action-only commands must not be handled here
                case Rendering.PrompterScriptCommand.SeekToWord:
                case Rendering.PrompterScriptCommand.SeekToStart:
                case Rendering.PrompterScriptCommand.SeekToEnd:
                case Rendering.PrompterScriptCommand.ExtendWord:
                case Rendering.PrompterScriptCommand.ClearSelection:
                case Rendering.PrompterScriptCommand.ClearScript:
                case Rendering.PrompterScriptCommand.StartTimer:
                case Rendering.PrompterScriptCommand.StopTimer:
                case Rendering.PrompterScriptCommand.ResetTimer:
                    throw new NotSupportedException();
                default:
                    // Reached only by a value matching none of the listed members, such as a cast
                    // integer or a newly added enum member with no case here.
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }

            // Only reached after a case has assigned a getter string.
            return apiCommand;
        }

        /// <summary>
        /// Generates a get-range command string
        /// </summary>
        /// <param name="command">The command to generate a get-range command for</param>
        /// <returns>The generated command</returns>
        public static string ToGetRangeCommandString(this PrompterScriptCommand command)
        {
            // Overwritten by one of the ten range cases or replaced by a throw, so it is never
            // returned.
            string apiCommand = string.Empty;

            // Each range string wraps the getter in JSON.stringify so the expression evaluates to
            // JSON text instead of a script object. For example, LoopDelay yields
            // "JSON.stringify(window.prompterAPI.script.getLoopDelayRange())". None of these
            // strings carry placeholders, so they can be evaluated as returned.
            switch (command)
            {
                case Rendering.PrompterScriptCommand.BackgroundAlphaPercent:
                    // Each of the ten members accepted here also has both a set string and a get
                    // string in the other two methods.
                    apiCommand = $"JSON.stringify({_apiPath}.getBackgroundAlphaPercentRange())";
                    break;
                case Rendering.PrompterScriptCommand.FontSizePt:
                    apiCommand = $"JSON.stringify({_apiPath}.getFontSizePtRange())";
                    break;
                case Rendering.PrompterScriptCommand.AutoScrollSpeed:
                    apiCommand = $"JSON.stringify({_apiPath}.getAutoScrollSpeedRange())";
                    break;
                case Rendering.PrompterScriptCommand.ReadingLinePositionPercent:
                    apiCommand = $"JSON.stringify({_apiPath}.getReadingLinePositionPercentRange())";
                    break;
                case Rendering.PrompterScriptCommand.LineSpacingPercent:
                    apiCommand = $"JSON.stringify({_apiPath}.getLineSpacingPercentRange())";
                    break;
                case Rendering.PrompterScriptCommand.LoopDelay:
                    apiCommand = $"JSON.stringify({_apiPath}.getLoopDelayRange())";
                    break;
                case Rendering.PrompterScriptCommand.HorizontalPaddingPercent:
                    apiCommand = $"JSON.stringify({_apiPath}.getHorizontalPaddingPercentRange())";
                    break;
                case Rendering.PrompterScriptCommand.VerticalPaddingPercent:
                    apiCommand = $"JSON.stringify({_apiPath}.getVerticalPaddingPercentRange())";
                    break;
                case Rendering.PrompterScriptCommand.ParagraphSpacingPercent:
                    apiCommand = $"JSON.stringify({_apiPath}.getParagraphSpacingPercentRange())";
                    break;
                case Rendering.PrompterScriptCommand.CountdownSeconds:
                    apiCommand = $"JSON.stringify({_apiPath}.getCountdownSecondsRange())";
                    break;
                // Commands without a range must not be handled here
                case Rendering.PrompterScriptCommand.ForegroundColor:
                case Rendering.PrompterScriptCommand.BackgroundColor:
                case Rendering.PrompterScriptCommand.FontFamily:
                case Rendering.PrompterScriptCommand.ScrollLineUp:
                case Rendering.PrompterScriptCommand.ScrollLineDown:
                case Rendering.PrompterScriptCommand.ScrollByLines:
                case Rendering.PrompterScriptCommand.ScrollByWords:
                case Rendering.PrompterScriptCommand.ScrollToNextParagraph:
                case Rendering.PrompterScriptCommand.ScrollToPreviousParagraph:
                case Rendering.PrompterScriptCommand.SeekToScrollOffset:
                case Rendering.PrompterScriptCommand.StartAutoScroll:
                case Rendering.PrompterScriptCommand.StopAutoScroll:
                case Rendering.PrompterScriptCommand.ToggleAutoScroll:
                case Rendering.PrompterScriptCommand.IsAutoScrolling:
                case Rendering.PrompterScriptCommand.CenterHighlightEnabled:
                case Rendering.PrompterScriptCommand.ReadingLineVisible:
                case Rendering.PrompterScriptCommand.CurrentWordIndex:
                case Rendering.PrompterScriptCommand.CurrentWordText:
                case Rendering.PrompterScriptCommand.VisibleLines:
                case Rendering.PrompterScriptCommand.LineCount:
                case Rendering.PrompterScriptCommand.ExtendLine:
                case Rendering.PrompterScriptCommand.LoopEnabled:
                case Rendering.PrompterScriptCommand.Direction:
                case Rendering.PrompterScriptCommand.Script:
                case Rendering.PrompterScriptCommand.ScriptName:
                case Rendering.PrompterScriptCommand.Strings:
                case Rendering.PrompterScriptCommand.DimmingEnabled:
                case Rendering.PrompterScriptCommand.OutlineVisible:
                case Rendering.PrompterScriptCommand.State:
                case Rendering.PrompterScriptCommand.OverlayVisible:
                case Rendering.PrompterScriptCommand.OverlayPosition:
                case Rendering.PrompterScriptCommand.OverlayTheme:
                case Rendering.PrompterScriptCommand.OverlayElementVisible:
                case Rendering.PrompterScriptCommand.OverlayState:
                case Rendering.PrompterScriptCommand.CountdownEnabled:
                case Rendering.PrompterScriptCommand.CountdownState:
                case Rendering.PrompterScriptCommand.VoiceSyncActive:
                case Rendering.PrompterScriptCommand.VoiceSyncError:
                case Rendering.PrompterScriptCommand.Paragraphs:
                case Rendering.PrompterScriptCommand.VisibleText:
                case Rendering.PrompterScriptCommand.Words:
                case Rendering.PrompterScriptCommand.WordCount:
                case Rendering.PrompterScriptCommand.ScriptRemainingSeconds:
                case Rendering.PrompterScriptCommand.ScriptElapsedSeconds:
                case Rendering.PrompterScriptCommand.ScriptProgressPercent:
                case Rendering.PrompterScriptCommand.SeekToWord:
                case Rendering.PrompterScriptCommand.SeekToStart:
                case Rendering.PrompterScriptCommand.SeekToEnd:
                case Rendering.PrompterScriptCommand.ExtendWord:
                case Rendering.PrompterScriptCommand.ClearSelection:
                case Rendering.PrompterScriptCommand.ClearScript:
                case Rendering.PrompterScriptCommand.StartTimer:
                case Rendering.PrompterScriptCommand.StopTimer:
                case Rendering.PrompterScriptCommand.ResetTimer:
                    throw new NotSupportedException();
                default:
                    // Reached only by a value that matches none of the listed members; the
                    // exception carries the rejected value.
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }

            // Only reached after one of the ten cases above has assigned a JSON.stringify
            // expression.
            return apiCommand;
        }
    }
}
