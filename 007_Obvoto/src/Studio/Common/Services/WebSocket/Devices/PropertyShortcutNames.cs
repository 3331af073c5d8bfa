namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// The per-action names of a property action. Each part is optional.
/// </summary>
public sealed record PropertyShortcutNames
{
    /// <summary>
    /// The name of the toggle action.
    /// </summary>
    public string? Toggle { get; init; }

    /// <summary>
    /// The name of the next action.
    /// </summary>
    public string? Next { get; init; }

    /// <summary>
    /// The name of the increase action.
    /// </summary>
    public string? Increase { get; init; }

    /// <summary>
    /// The name of the decrease action.
    /// </summary>
    public string? Decrease { get; init; }

    /// <summary>
    /// The per-value names of the set actions, keyed by the value.
    /// </summary>
    public IReadOnlyDictionary<int, string>? Set { get; init; }
}
