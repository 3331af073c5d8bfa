namespace Obvoto.BaseClasses.WinUI.Logger;

public static class LogHelpers
{
    /// <summary>The continuation lines of a multi-line message indented, so they read as part of one log entry.</summary>
    public static string IndentNewLines(this string? message, string indent = "    ") =>
        string.IsNullOrEmpty(message)
            ? string.Empty
            : string.Join(Environment.NewLine + indent, message.Split(["\r\n", "\n"], StringSplitOptions.None));
}
