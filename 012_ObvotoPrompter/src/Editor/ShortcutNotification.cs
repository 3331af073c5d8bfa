/*
 * Wraps one editor shortcut value under the JSON key "shortcut" for serialization.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

public record ShortcutNotification([property: JsonPropertyName("shortcut")] EditorShortcut Shortcut);
