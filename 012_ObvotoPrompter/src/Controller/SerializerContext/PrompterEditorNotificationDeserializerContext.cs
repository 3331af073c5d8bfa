using System.Text.Json.Serialization;
using Obvoto.Prompter.Editor;

namespace Obvoto.Prompter.Controller.SerializerContext;

[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata, NumberHandling = JsonNumberHandling.AllowReadingFromString, UseStringEnumConverter = true)]
[JsonSerializable(typeof(NotificationEnvelope<EditorNotification>))]
[JsonSerializable(typeof(ContentPatchNotification))]
[JsonSerializable(typeof(ContentSavedNotification))]
[JsonSerializable(typeof(ContentAutosavedNotification))]
[JsonSerializable(typeof(ScrollChangedNotification))]
[JsonSerializable(typeof(SelectionChangedNotification))]
[JsonSerializable(typeof(ZoomChangedNotification))]
[JsonSerializable(typeof(PresentNotification))]
[JsonSerializable(typeof(ShortcutNotification))]
[JsonSerializable(typeof(LogNotification))]
internal partial class PrompterEditorNotificationDeserializerContext : JsonSerializerContext
{
}
