/*
 * Notifications from the editor, read from upper snake case strings such as CONTENT_PATCH and
 * mapped onto members.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

[JsonConverter(typeof(JsonStringEnumConverter<EditorNotification>))]
public enum EditorNotification
{
    /// <summary>
    /// Invalid has value -1 and no custom string name, so Ready becomes 0 and is the default value.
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
    Shortcut,
}
