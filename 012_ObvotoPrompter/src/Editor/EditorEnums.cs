/*
 * Defines the vocabulary exchanged with the script editor as JSON: block and alignment kinds,
 * content commands, log levels, notifications, platform, shortcuts and theme. Each enum carries a
 * JsonStringEnumConverter, so values travel as text rather than numbers. Most use their member
 * names as written, while EditorNotification overrides them with upper-case wire names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

[JsonConverter(typeof(JsonStringEnumConverter<EditorBlockType>))]
public enum EditorBlockType
{
    Paragraph,
    Heading1,
    Heading2,
    Heading3,
    BulletListItem,
    NumberedListItem,
    Quote,
    CodeBlock,
    ToggleListItem
}

/// <summary>
/// No member has its own wire name, so a command is sent as its exact member name, for example
/// "ToggleBold". Renaming a member changes what the editor receives.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<EditorContentCommand>))]
public enum EditorContentCommand
{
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
    AutosaveInterval,
    Selection,
    ScrollPosition,
    Zoom,
    Devices
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorLogLevel>))]
public enum EditorLogLevel
{
    Trace,
    Debug,
    Information,
    Warning,
    Error,
    Critical
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorNotification>))]
public enum EditorNotification
{
    /// <summary>
    /// Invalid is pinned to -1, so the implicit numbering that follows starts Ready at 0. It has no
    /// wire name attached, so the converter writes it as "Invalid".
    /// </summary>
    Invalid = -1,

    [JsonStringEnumMemberName("READY")]
    Ready,

    [JsonStringEnumMemberName("CONTENT_PATCH")]
    ContentPatch,

    [JsonStringEnumMemberName("CONTENT_SAVED")]
    ContentSaved,

    [JsonStringEnumMemberName("CONTENT_AUTOSAVED")]
    ContentAutosaved,

    [JsonStringEnumMemberName("SELECTION_CHANGED")]
    SelectionChanged,

    [JsonStringEnumMemberName("SCROLL_CHANGED")]
    ScrollChanged,

    [JsonStringEnumMemberName("ZOOM_CHANGED")]
    ZoomChanged,

    [JsonStringEnumMemberName("LOG")]
    Log,

    [JsonStringEnumMemberName("PRESENT")]
    Present,

    [JsonStringEnumMemberName("SHORTCUT")]
    Shortcut
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorPlatform>))]
public enum EditorPlatform
{
    Windows,
    Macos
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorShortcut>))]
public enum EditorShortcut
{
    Save,
    NewTab,
    CloseTab,
    NextTab,
    PreviousTab
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorTextAlignment>))]
public enum EditorTextAlignment
{
    Left,
    Center,
    Right,
    Justify
}

[JsonConverter(typeof(JsonStringEnumConverter<EditorTheme>))]
public enum EditorTheme
{
    Light,
    Dark
}
