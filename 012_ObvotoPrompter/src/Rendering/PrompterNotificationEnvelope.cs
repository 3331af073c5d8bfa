using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents an envelope for a prompter notification message (API → UI).
/// </summary>
public record PrompterNotificationEnvelope(
    [property: JsonPropertyName("type")] string Type
)
{
    /// <summary>
    /// Gets the notification type.
    /// </summary>
    [JsonIgnore]
    public PrompterNotification Notification => PrompterNotificationExtensions.Convert(Type);
}
