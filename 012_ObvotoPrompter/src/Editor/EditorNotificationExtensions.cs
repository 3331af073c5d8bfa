namespace Obvoto.Prompter.Editor;

/// <summary>
/// Provides extension methods for <see cref="EditorNotification"/>.
/// </summary>
public static class EditorNotificationExtensions
{
    /// <summary>
    /// Converts a notification string to an <see cref="EditorNotification"/> value.
    /// </summary>
    /// <param name="notification">The notification string to convert.</param>
    /// <returns>The corresponding <see cref="EditorNotification"/> value.</returns>
    public static EditorNotification Convert(string notification) =>
        notification switch
        {
            "READY" => EditorNotification.Ready,
            "CONTENT_PATCH" => EditorNotification.ContentPatch,
            "CONTENT_SAVED" => EditorNotification.ContentSaved,
            "CONTENT_AUTOSAVED" => EditorNotification.ContentAutosaved,
            "SELECTION_CHANGED" => EditorNotification.SelectionChanged,
            "SCROLL_CHANGED" => EditorNotification.ScrollChanged,
            "ZOOM_CHANGED" => EditorNotification.ZoomChanged,
            "LOG" => EditorNotification.Log,
            "PRESENT" => EditorNotification.Present,
            "SHORTCUT" => EditorNotification.Shortcut,
            _ => EditorNotification.Invalid
        };

    /// <summary>
    /// Indicates whether a notification is expected to contain content.
    /// </summary>
    /// <param name="notification">The notification to check.</param>
    /// <returns>True if the notification is expected to have content; otherwise, false.</returns>
    public static bool HasContent(this EditorNotification notification) =>
        notification switch
        {
            EditorNotification.ContentPatch => true,
            EditorNotification.ContentSaved => true,
            EditorNotification.ContentAutosaved => true,
            EditorNotification.SelectionChanged => true,
            EditorNotification.ScrollChanged => true,
            EditorNotification.ZoomChanged => true,
            EditorNotification.Log => true,
            EditorNotification.Present => true,
            EditorNotification.Shortcut => true,
            _ => false
        };

    /// <summary>
    /// Parses a log level string to an <see cref="EditorLogLevel"/> value.
    /// </summary>
    /// <param name="level">The log level string to parse.</param>
    /// <returns>The corresponding <see cref="EditorLogLevel"/> value.</returns>
    public static EditorLogLevel ParseLogLevel(string level) =>
        level switch
        {
            "Trace" => EditorLogLevel.Trace,
            "Debug" => EditorLogLevel.Debug,
            "Information" => EditorLogLevel.Information,
            "Warning" => EditorLogLevel.Warning,
            "Error" => EditorLogLevel.Error,
            "Critical" => EditorLogLevel.Critical,
            _ => EditorLogLevel.Debug
        };
}
