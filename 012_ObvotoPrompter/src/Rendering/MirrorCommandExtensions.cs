/*
 * Turns MirrorCommand values into JavaScript call strings on window.mirrorAPI. The setter strings
 * keep {0} as a slot for the argument. The get and range lookups return no string for any command.
 */
namespace Obvoto.Prompter.Rendering;

public static class MirrorCommandExtensions
{
    private const string _apiPath = "window.mirrorAPI";

    /// <summary>
    /// Returns a composite format template rather than a finished call. For example, string.Format
    /// on the InputScale template with 1.5 gives window.mirrorAPI.setInputScale(1.5). Braces inside
    /// an inserted JSON argument are not reparsed, but any literal brace added to a template would
    /// have to be doubled. Values outside the five listed cases throw ArgumentOutOfRangeException.
    /// </summary>
    public static string ToSetCommandString(this MirrorCommand command)
    {
        return command switch
        {
            MirrorCommand.ApplyScrollState =>
                "window.mirrorAPI.applyScrollState({0})",
            MirrorCommand.ApplyChatScrollState =>
                "window.mirrorAPI.applyChatScrollState({0})",
            MirrorCommand.InputScale =>
                "window.mirrorAPI.setInputScale({0})",
            MirrorCommand.ApplyChatFakeViewerCounts =>
                "window.mirrorAPI.applyChatFakeViewerCounts({0})",
            MirrorCommand.ApplyChatEmoteSet =>
                "window.mirrorAPI.applyChatEmoteSet({0})",
            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
        };
    }

    /// <summary>
    /// Each of the five listed commands throws NotSupportedException. Any other enum value throws
    /// ArgumentOutOfRangeException, so this method never returns a string.
    /// </summary>
    public static string ToGetCommandString(this MirrorCommand command)
    {
        return command switch
        {
            MirrorCommand.ApplyScrollState => throw new NotSupportedException(),
            MirrorCommand.ApplyChatScrollState => throw new NotSupportedException(),
            MirrorCommand.InputScale => throw new NotSupportedException(),
            MirrorCommand.ApplyChatFakeViewerCounts => throw new NotSupportedException(),
            MirrorCommand.ApplyChatEmoteSet => throw new NotSupportedException(),
            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
        };
    }

    /// <summary>
    /// Behaves like the get lookup: it throws NotSupportedException for the listed commands and
    /// ArgumentOutOfRangeException otherwise.
    /// </summary>
    public static string ToGetRangeCommandString(this MirrorCommand command)
    {
        return command switch
        {
            MirrorCommand.ApplyScrollState => throw new NotSupportedException(),
            MirrorCommand.ApplyChatScrollState => throw new NotSupportedException(),
            MirrorCommand.InputScale => throw new NotSupportedException(),
            MirrorCommand.ApplyChatFakeViewerCounts => throw new NotSupportedException(),
            MirrorCommand.ApplyChatEmoteSet => throw new NotSupportedException(),
            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
        };
    }
}
