using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// Json context defining serializable types for marshalling between C# and WebView; used for
/// all incoming and outgoing marshalled requests.
/// </summary>
[JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
// Simple
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(double?))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(int?))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(string[]))]
[JsonSerializable(typeof(System.Text.Json.JsonElement))]
// Editor
[JsonSerializable(typeof(ContentAutosavedNotification))]
[JsonSerializable(typeof(ContentPatchNotification))]
[JsonSerializable(typeof(ContentSavedNotification))]
[JsonSerializable(typeof(Device))]
[JsonSerializable(typeof(Device[]))]
[JsonSerializable(typeof(EditorBlockType))]
[JsonSerializable(typeof(EditorLoadMarkdownOptions))]
[JsonSerializable(typeof(EditorLogLevel))]
[JsonSerializable(typeof(EditorNotification))]
[JsonSerializable(typeof(EditorNotificationEnvelope))]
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
#nullable disable
public partial class PrompterEditorJsonContext : JsonSerializerContext
{
}
