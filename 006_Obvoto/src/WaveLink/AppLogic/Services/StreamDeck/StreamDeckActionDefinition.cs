namespace Obvoto.WaveLink.AppLogic.Services.StreamDeck;

/// <summary>
/// A Stream Deck key action — everything needed to add the action to a profile.
/// </summary>
public sealed record StreamDeckActionDefinition
{
    /// <summary>
    /// The action's UUID.
    /// </summary>
    public required string ActionUuid { get; init; }

    /// <summary>
    /// The UUID of the plugin the action belongs to.
    /// </summary>
    public required string PluginUuid { get; init; }

    /// <summary>
    /// The name of the plugin the action belongs to.
    /// </summary>
    public required string PluginName { get; init; }

    /// <summary>
    /// The action's display name.
    /// </summary>
    public required string ActionName { get; init; }

    /// <summary>
    /// The action's settings, as stored on the profile action.
    /// </summary>
    public required IReadOnlyDictionary<string, string> Settings { get; init; }

    /// <summary>
    /// The version of the plugin the action belongs to, if known.
    /// </summary>
    public string? PluginVersion { get; init; }

    /// <summary>
    /// The number of states (icons) the action has. A Stream Deck action always has
    /// at least one.
    /// </summary>
    public int StateCount { get; init; } = 1;
}
