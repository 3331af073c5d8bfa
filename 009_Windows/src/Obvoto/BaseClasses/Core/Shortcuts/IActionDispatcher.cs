namespace Obvoto.BaseClasses.Core.Shortcuts;

using Obvoto.BaseClasses.Core;

/// <summary>
///     Dispatches action IDs to registered handlers.
/// </summary>
public interface IActionDispatcher
{
    /// <summary>
    ///     Registers a handler for the specified action ID.
    /// </summary>
    void Register(string actionId, Func<Task> handler);

    /// <summary>
    ///     Unregisters a handler for the specified action ID.
    /// </summary>
    void Unregister(string actionId);

    /// <summary>
    ///     Dispatches an action by ID.
    /// </summary>
    Task<bool> DispatchAsync(string actionId);

    /// <summary>
    ///     Checks if an action is registered.
    /// </summary>
    bool IsRegistered(string actionId);
}
