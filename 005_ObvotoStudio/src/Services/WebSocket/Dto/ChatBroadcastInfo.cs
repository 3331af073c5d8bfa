namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Broadcast state for a single chat provider.
/// </summary>
public record ChatBroadcastInformation()
{
    /// <summary>
    /// Provider-specific broadcast identifier.
    /// </summary>
    public required string BroadcastId { get; set; }
    /// <summary>
    /// Title is optional and left out of the JSON when null.
    /// </summary>
    public string? Title { get; set; }

    /// <summary>
    /// Current observed viewer count.
    /// </summary>
    public required int ViewerCount { get; set; }
    /// <summary>
    /// IsEnabled is required along with BroadcastId and ViewerCount, so every full broadcast record
    /// must carry it.
    /// </summary>
    public required bool IsEnabled { get; set; }
}

/// <summary>
/// Every field defaults to null, so a patch names only the fields it changes, and a null field
/// means "leave as is" rather than "clear".
/// </summary>
public record ChatBroadcastPatch(
    string? BroadcastId = null,
    string? Title = null,
    int? ViewerCount = null,
    bool? IsEnabled = null
);
