using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor

{
    /// <summary>
    /// DTO for the <c>scroll-changed</c> WebMessageReceived notification.
    /// Carries the editor's <c>scrollTop</c>.
    /// </summary>
    /// <param name="ScrollTop">Editor's current <c>scrollTop</c> in CSS pixels.</param>
    public record ScrollChangedNotification([property: JsonPropertyName("scrollTop")] double ScrollTop);

    /// <summary>
    /// JSON serializer context for the prompter editor bridge.
    /// </summary>
    // NumberHandling.AllowReadingFromString tolerates an editor that emits a numeric
    // field (theme, platform, notification level) as a quoted JSON string.
    [JsonSourceGenerationOptions(NumberHandling = JsonNumberHandling.AllowReadingFromString)]
    [JsonSerializable(typeof(EditorNotification))]
    [JsonSerializable(typeof(EditorNotificationEnvelope))]
    [JsonSerializable(typeof(ContentAutosavedNotification))]
    [JsonSerializable(typeof(ContentPatchNotification))]
    [JsonSerializable(typeof(ContentSavedNotification))]
    [JsonSerializable(typeof(LogNotification))]
    [JsonSerializable(typeof(PresentNotification))]
    [JsonSerializable(typeof(ScrollChangedNotification))]
    [JsonSerializable(typeof(SelectionChangedNotification))]
    [JsonSerializable(typeof(ShortcutNotification))]
    [JsonSerializable(typeof(ZoomChangedNotification))]
    [JsonSerializable(typeof(EditorTheme))]
    [JsonSerializable(typeof(EditorLogLevel))]
    [JsonSerializable(typeof(EditorPlatform))]
    [JsonSerializable(typeof(EditorBlockType))]
    [JsonSerializable(typeof(EditorShortcut))]
    [JsonSerializable(typeof(Device))]
    [JsonSerializable(typeof(Device[]))]
    [JsonSerializable(typeof(EditorLoadMarkdownOptions))]
    [JsonSerializable(typeof(EditorStrings))]
    [JsonSerializable(typeof(EditorTextAlignment))]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(int?))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(double?))]
    [JsonSerializable(typeof(System.Collections.Generic.List<Device>))]
    [JsonSerializable(typeof(System.Text.Json.JsonElement))]
    [JsonSerializable(typeof(string[]))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(bool))]
    public partial class PrompterEditorJsonContext : JsonSerializerContext
    {
    }
}
