using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// One button of a device surface — a command the surface offers the
/// user, declared by the surface's owner rather than inferred from its
/// data set.
/// </summary>
/// <remarks>
/// The declaration is what makes a command trustworthy: the service
/// invokes <see cref="ExecuteAsync"/> exactly as the owner passed it,
/// with the owner's own parameters, while the data set can only ever
/// light the button. Enabled-ness is read back from the surface's own
/// state through <see cref="GetIsEnabled"/>.
/// </remarks>
public sealed record DeviceAction(
    string ActionId,
    string DisplayName,
    Func<JsonObject?, Task<JsonNode?>> ExecuteAsync,
    string? ParamsInfo = null)
{
    /// <summary>
    /// Whether the action takes no parameters and may therefore be
    /// bound to a keyboard shortcut.
    /// </summary>
    public bool IsShortcutBindable => this.ParamsInfo is null;

    /// <summary>
    /// Identifies a developer-owned category this action belongs to, or
    /// <see langword="null"/> for a device action.
    /// </summary>
    public string? CategoryId { get; init; }

    /// <summary>
    /// The category's current enabled state, or <see langword="null"/>
    /// when the action is not category-owned.
    /// </summary>
    public Func<bool>? GetIsEnabled { get; init; }

    /// <summary>
    /// Invokes the action with the given parameters (or
    /// <see langword="null"/>), exactly as the surface has directed.
    /// </summary>
    public Task<JsonNode?> InvokeAsync(JsonObject? parameters)
    {
        // A parameterless action refuses a non-empty object, but null and an empty object both
        // count as "no parameters".
        if (this.ParamsInfo is null && parameters is not null && parameters.Count > 0)
        {
            throw new ArgumentException($"Action '{this.ActionId}' does not accept parameters.", nameof(parameters));
        }

        // Parameters are passed straight through; only parameterless actions are checked here.
        return this.ExecuteAsync(parameters);
    }
}
