using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor
{
    /// <summary>
    /// One entry per serialized type; the compiler emits the TypeInfoResolver from this list.
    /// Register a new protocol type here when you add it.
    /// </summary>
    [JsonSerializable(typeof(bool))]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(int?))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(double?))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(string[]))]
    [JsonSerializable(typeof(JsonElement))]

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
    [JsonSourceGenerationOptions(
        NumberHandling = JsonNumberHandling.AllowReadingFromString)]
    public partial class PrompterEditorJsonContext : JsonSerializerContext
    {
    }
}
