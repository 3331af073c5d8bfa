namespace Obvoto.Prompter.Editor;

/// <summary>
/// Provides extension methods for converting editor content commands to their JavaScript command string representations.
/// </summary>
public static class EditorContentCommandExtensions
{
    /// <summary>
    /// Base API path for the editor JavaScript API.
    /// </summary>
    private const string _apiPath = "window.editorAPI";

    /// <summary>
    /// Converts the editor content command to its set command string representation.
    /// </summary>
    /// <param name="command">The command to convert.</param>
    /// <returns>The JavaScript command string for setting or performing actions with the command, with placeholders for dynamic values.</returns>
    /// <exception cref="NotSupportedException">Thrown for commands that do not support set operations (getter-only).</exception>
    /// <exception cref="ArgumentOutOfRangeException">Thrown for unknown or invalid command values.</exception>
    public static string ToSetCommandString(this EditorContentCommand command) =>
        command switch
        {
            EditorContentCommand.LoadMarkdown => _apiPath + ".loadMarkdown({0}, {1})",

            EditorContentCommand.SaveMarkdown => _apiPath + ".saveMarkdown()",

            EditorContentCommand.Theme => _apiPath + ".setTheme({0})",

            EditorContentCommand.Platform => _apiPath + ".setPlatform({0})",

            EditorContentCommand.ToggleBold => _apiPath + ".toggleBold()",

            EditorContentCommand.ToggleItalic => _apiPath + ".toggleItalic()",

            EditorContentCommand.ToggleUnderline => _apiPath + ".toggleUnderline()",

            EditorContentCommand.ToggleStrikethrough => _apiPath + ".toggleStrikethrough()",

            EditorContentCommand.ToggleCode => _apiPath + ".toggleCode()",

            EditorContentCommand.BlockType => _apiPath + ".setBlockType({0})",

            EditorContentCommand.TextAlignment => _apiPath + ".setTextAlignment({0})",

            EditorContentCommand.Indent => _apiPath + ".indent()",

            EditorContentCommand.Outdent => _apiPath + ".outdent()",

            EditorContentCommand.Undo => _apiPath + ".undo()",

            EditorContentCommand.Redo => _apiPath + ".redo()",

            EditorContentCommand.InsertDivider => _apiPath + ".insertDivider()",

            EditorContentCommand.ToggleToc => _apiPath + ".toggleToc()",

            EditorContentCommand.OpenSearch => _apiPath + ".openSearch()",

            EditorContentCommand.CloseSearch => _apiPath + ".closeSearch()",

            EditorContentCommand.Strings => _apiPath + ".setStrings({0})",

            EditorContentCommand.Locale => _apiPath + ".setLocale({0})",

            EditorContentCommand.AccentColor => _apiPath + ".setAccentColor({0})",

            EditorContentCommand.AutosaveInterval => _apiPath + ".setAutosaveInterval({0})",

            EditorContentCommand.Selection => _apiPath + ".setSelection({0}, {1})",

            EditorContentCommand.ScrollPosition => _apiPath + ".setScrollPosition({0}, {1})",

            EditorContentCommand.Zoom => _apiPath + ".setZoom({0})",

            EditorContentCommand.Devices => _apiPath + ".setDevices({0})",

            EditorContentCommand.Markdown => throw new NotSupportedException(),

            EditorContentCommand.IsBold => throw new NotSupportedException(),

            EditorContentCommand.IsItalic => throw new NotSupportedException(),

            EditorContentCommand.IsUnderline => throw new NotSupportedException(),

            EditorContentCommand.IsStrikethrough => throw new NotSupportedException(),

            EditorContentCommand.IsCode => throw new NotSupportedException(),

            EditorContentCommand.CanIndent => throw new NotSupportedException(),

            EditorContentCommand.CanOutdent => throw new NotSupportedException(),

            EditorContentCommand.CanUndo => throw new NotSupportedException(),

            EditorContentCommand.CanRedo => throw new NotSupportedException(),

            EditorContentCommand.IsTocOpen => throw new NotSupportedException(),

            EditorContentCommand.WordCount => throw new NotSupportedException(),

            EditorContentCommand.CharacterCount => throw new NotSupportedException(),

            EditorContentCommand.BlockCount => throw new NotSupportedException(),

            EditorContentCommand.ReadingTime => throw new NotSupportedException(),

            EditorContentCommand.SaveStatus => throw new NotSupportedException(),

            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
        };

    /// <summary>
    /// Converts the editor content command to its get command string representation.
    /// </summary>
    /// <param name="command">The command to convert.</param>
    /// <returns>The JavaScript command string for getting the current value of the command.</returns>
    /// <exception cref="NotSupportedException">Thrown for commands that do not support get operations (setter-only).</exception>
    /// <exception cref="ArgumentOutOfRangeException">Thrown for unknown or invalid command values.</exception>
    public static string ToGetCommandString(this EditorContentCommand command) =>
        command switch
        {
            EditorContentCommand.Markdown => _apiPath + ".getMarkdown()",

            EditorContentCommand.Theme => _apiPath + ".getTheme()",

            EditorContentCommand.Platform => _apiPath + ".getPlatform()",

            EditorContentCommand.IsBold => _apiPath + ".isBold()",

            EditorContentCommand.IsItalic => _apiPath + ".isItalic()",

            EditorContentCommand.IsUnderline => _apiPath + ".isUnderline()",

            EditorContentCommand.IsStrikethrough => _apiPath + ".isStrikethrough()",

            EditorContentCommand.IsCode => _apiPath + ".isCode()",

            EditorContentCommand.BlockType => _apiPath + ".getBlockType()",

            EditorContentCommand.TextAlignment => _apiPath + ".getTextAlignment()",

            EditorContentCommand.CanIndent => _apiPath + ".canIndent()",

            EditorContentCommand.CanOutdent => _apiPath + ".canOutdent()",

            EditorContentCommand.CanUndo => _apiPath + ".canUndo()",

            EditorContentCommand.CanRedo => _apiPath + ".canRedo()",

            EditorContentCommand.IsTocOpen => _apiPath + ".isTocOpen()",

            EditorContentCommand.WordCount => _apiPath + ".getWordCount()",

            EditorContentCommand.CharacterCount => _apiPath + ".getCharacterCount()",

            EditorContentCommand.BlockCount => _apiPath + ".getBlockCount()",

            EditorContentCommand.ReadingTime => _apiPath + ".getReadingTime()",

            EditorContentCommand.SaveStatus => _apiPath + ".getSaveStatus()",

            EditorContentCommand.Strings => _apiPath + ".getStrings()",

            EditorContentCommand.Locale => _apiPath + ".getLocale()",

            EditorContentCommand.AccentColor => _apiPath + ".getAccentColor()",

            EditorContentCommand.AutosaveInterval => _apiPath + ".getAutosaveInterval()",

            EditorContentCommand.Selection => _apiPath + ".getSelection()",

            EditorContentCommand.ScrollPosition => _apiPath + ".getScrollPosition()",

            EditorContentCommand.Zoom => _apiPath + ".getZoom()",

            EditorContentCommand.LoadMarkdown => throw new NotSupportedException(),

            EditorContentCommand.SaveMarkdown => throw new NotSupportedException(),

            EditorContentCommand.ToggleBold => throw new NotSupportedException(),

            EditorContentCommand.ToggleItalic => throw new NotSupportedException(),

            EditorContentCommand.ToggleUnderline => throw new NotSupportedException(),

            EditorContentCommand.ToggleStrikethrough => throw new NotSupportedException(),

            EditorContentCommand.ToggleCode => throw new NotSupportedException(),

            EditorContentCommand.Indent => throw new NotSupportedException(),

            EditorContentCommand.Outdent => throw new NotSupportedException(),

            EditorContentCommand.Undo => throw new NotSupportedException(),

            EditorContentCommand.Redo => throw new NotSupportedException(),

            EditorContentCommand.InsertDivider => throw new NotSupportedException(),

            EditorContentCommand.ToggleToc => throw new NotSupportedException(),

            EditorContentCommand.OpenSearch => throw new NotSupportedException(),

            EditorContentCommand.CloseSearch => throw new NotSupportedException(),

            EditorContentCommand.Devices => throw new NotSupportedException(),

            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
        };


    /// <summary>
    /// Converts the editor content command to its get range command string representation (if applicable).
    /// </summary>
    /// <param name="command">The command to convert.</param>
    /// <returns>The JavaScript command string for getting the ranged value of the command.</returns>
    /// <exception cref="NotSupportedException">Thrown for commands that do not support get range operations.</exception>
    public static string ToGetRangeCommandString(this EditorContentCommand command) =>
        command switch
        {
            EditorContentCommand.Markdown => throw new NotSupportedException(),

            EditorContentCommand.LoadMarkdown => throw new NotSupportedException(),

            EditorContentCommand.SaveMarkdown => throw new NotSupportedException(),

            EditorContentCommand.Theme => throw new NotSupportedException(),

            EditorContentCommand.Platform => throw new NotSupportedException(),

            EditorContentCommand.ToggleBold => throw new NotSupportedException(),

            EditorContentCommand.ToggleItalic => throw new NotSupportedException(),

            EditorContentCommand.ToggleUnderline => throw new NotSupportedException(),

            EditorContentCommand.ToggleStrikethrough => throw new NotSupportedException(),

            EditorContentCommand.ToggleCode => throw new NotSupportedException(),

            EditorContentCommand.IsBold => throw new NotSupportedException(),

            EditorContentCommand.IsItalic => throw new NotSupportedException(),

            EditorContentCommand.IsUnderline => throw new NotSupportedException(),

            EditorContentCommand.IsStrikethrough => throw new NotSupportedException(),

            EditorContentCommand.IsCode => throw new NotSupportedException(),

            EditorContentCommand.BlockType => throw new NotSupportedException(),

            EditorContentCommand.TextAlignment => throw new NotSupportedException(),

            EditorContentCommand.Indent => throw new NotSupportedException(),

            EditorContentCommand.Outdent => throw new NotSupportedException(),

            EditorContentCommand.CanIndent => throw new NotSupportedException(),

            EditorContentCommand.CanOutdent => throw new NotSupportedException(),

            EditorContentCommand.Undo => throw new NotSupportedException(),

            EditorContentCommand.Redo => throw new NotSupportedException(),

            EditorContentCommand.CanUndo => throw new NotSupportedException(),

            EditorContentCommand.CanRedo => throw new NotSupportedException(),

            EditorContentCommand.InsertDivider => throw new NotSupportedException(),

            EditorContentCommand.ToggleToc => throw new NotSupportedException(),

            EditorContentCommand.IsTocOpen => throw new NotSupportedException(),

            EditorContentCommand.OpenSearch => throw new NotSupportedException(),

            EditorContentCommand.CloseSearch => throw new NotSupportedException(),

            EditorContentCommand.WordCount => throw new NotSupportedException(),

            EditorContentCommand.CharacterCount => throw new NotSupportedException(),

            EditorContentCommand.BlockCount => throw new NotSupportedException(),

            EditorContentCommand.ReadingTime => throw new NotSupportedException(),

            EditorContentCommand.SaveStatus => throw new NotSupportedException(),

            EditorContentCommand.Strings => throw new NotSupportedException(),

            EditorContentCommand.Locale => throw new NotSupportedException(),

            EditorContentCommand.AutosaveInterval => throw new NotSupportedException(),

            EditorContentCommand.Selection => throw new NotSupportedException(),

            EditorContentCommand.ScrollPosition => throw new NotSupportedException(),

            EditorContentCommand.Zoom => throw new NotSupportedException(),

            EditorContentCommand.Devices => throw new NotSupportedException(),

            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null)
        };
}
