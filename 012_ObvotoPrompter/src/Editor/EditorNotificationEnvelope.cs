using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// An envelope structure for received events.
/// </summary>
/// <param name="Type">The type.</param>
public record EditorNotificationEnvelope([property: JsonPropertyName("type")] string Type)
{
    /// <summary>
    /// Gets the typed notification.
    /// </summary>
    [JsonIgnore]
    public EditorNotification Notification => EditorNotificationExtensions.Convert(Type);
}
