/*
 * Editor shortcut actions, serialized by their PascalCase member names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

[JsonConverter(typeof(JsonStringEnumConverter<EditorShortcut>))]
public enum EditorShortcut
{
    Save,
    NewTab,
    CloseTab,
    NextTab,
    PreviousTab,
}
