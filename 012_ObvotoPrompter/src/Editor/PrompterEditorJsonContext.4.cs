/*
 * Declares the System.Text.Json serialization context for the editor's data. The JsonSerializable
 * attributes register primitives, JsonElement, editor settings, enums and notification types.
 * JsonSerializer can then use this context's precomputed metadata instead of runtime reflection.
 * Callers pass the context, or one of its type-info properties, to the serializer calls. A type
 * that is neither listed nor reachable from a listed type has no metadata here. Both Device[] and
 * List<Device> are registered, so either collection shape can be read or written.
 */
namespace Obvoto.Prompter.Editor;

using global::System;
using global::System.Buffers;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Text.Encodings.Web;
using global::System.Text.Json;
using global::System.Text.Json.Nodes;
using global::System.Text.Json.Serialization;
using global::System.Text.Json.Serialization.Converters;
using global::System.Text.Json.Serialization.Metadata;

// These options apply to every type in the context. AllowReadingFromString lets a number arrive as
// a JSON string when reading, so "42" deserializes into an int as 42 and "1.5" into a double as
// 1.5. Writing still emits plain JSON numbers, and a quoted value that does not parse as a number
// still fails to deserialize.
[JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(int))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(int?))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(double))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(double?))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(string))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(string[]))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(JsonElement))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ContentAutosavedNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ContentPatchNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ContentSavedNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(Device))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(Device[]))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorBlockType))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorLoadMarkdownOptions))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorLogLevel))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorNotificationEnvelope))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorPlatform))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorShortcut))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorStrings))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorTextAlignment))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(EditorTheme))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(LogNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(PresentNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ScrollChangedNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(SelectionChangedNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ShortcutNotification))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(List<Device>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(ZoomChangedNotification))]
public partial class PrompterEditorJsonContext
    : JsonSerializerContext
{
}
