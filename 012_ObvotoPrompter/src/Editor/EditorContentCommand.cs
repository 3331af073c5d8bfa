/*
 * Commands exchanged with the editor for content, formatting, history, navigation and settings.
 * Members serialize by their names as written, in PascalCase, unlike the camelCase block types.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Editor;

[JsonConverter(typeof(JsonStringEnumConverter<EditorContentCommand>))]
public enum EditorContentCommand
{
    /// <summary>
    /// Markdown is value 0, so it is the default when a command field is never set.
    /// </summary>
    Markdown,

    LoadMarkdown,

    SaveMarkdown,

    Theme,

    Platform,

    ToggleBold,

    ToggleItalic,

    ToggleUnderline,

    ToggleStrikethrough,

    ToggleCode,

    IsBold,

    IsItalic,

    IsUnderline,

    IsStrikethrough,

    IsCode,

    BlockType,

    TextAlignment,

    Indent,

    Outdent,

    CanIndent,

    CanOutdent,

    Undo,

    Redo,

    CanUndo,

    CanRedo,

    InsertDivider,

    ToggleToc,

    IsTocOpen,

    OpenSearch,

    CloseSearch,

    WordCount,

    CharacterCount,

    BlockCount,

    ReadingTime,

    SaveStatus,

    Strings,

    Locale,

    AccentColor,

    AutosaveInterval,

    Selection,

    ScrollPosition,

    Zoom,

    Devices,
}
