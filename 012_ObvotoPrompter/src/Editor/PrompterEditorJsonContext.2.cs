using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// AOT-safe <see cref="JsonSerializerContext"/> for the message types
/// crossing between C# and the embedded editor. Used via
/// <c>PrompterEditorJsonContext.Default.&lt;TypeName&gt;</c> at Serialize/Deserialize
/// callsites to avoid the reflection-based path that trimming would break.
/// </summary>
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(int?))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(double?))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(string[]))]
[JsonSerializable(typeof(global::System.Text.Json.JsonElement))]
[JsonSerializable(typeof(ContentAutosavedNotification))]
[JsonSerializable(typeof(ContentPatchNotification))]
[JsonSerializable(typeof(ContentSavedNotification))]
[JsonSerializable(typeof(Device))]
[JsonSerializable(typeof(Device[]))]
[JsonSerializable(typeof(EditorBlockType))]
[JsonSerializable(typeof(EditorLoadMarkdownOptions))]
[JsonSerializable(typeof(EditorLogLevel))]
[JsonSerializable(typeof(EditorNotificationEnvelope))]
[JsonSerializable(typeof(EditorNotification))]
[JsonSerializable(typeof(EditorPlatform))]
[JsonSerializable(typeof(EditorShortcut))]
[JsonSerializable(typeof(EditorStrings))]
[JsonSerializable(typeof(EditorTextAlignment))]
[JsonSerializable(typeof(EditorTheme))]
[JsonSerializable(typeof(LogNotification))]
[JsonSerializable(typeof(PresentNotification))]
[JsonSerializable(typeof(ScrollChangedNotification))]
[JsonSerializable(typeof(SelectionChangedNotification))]
[JsonSerializable(typeof(ShortcutNotification))]
[JsonSerializable(typeof(List<Device>))]
[JsonSerializable(typeof(ZoomChangedNotification))]
[JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
public partial class PrompterEditorJsonContext : JsonSerializerContext
{
}
