using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Shortcuts;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Runs the handler registered for an action id when its shortcut fires. A handler that throws
/// is logged and counts as not dispatched.
/// </summary>
internal sealed class ActionDispatcher(ILogger<ActionDispatcher> log) : IActionDispatcher
{
    private readonly Lock _lock = new();
    private readonly Dictionary<string, Func<Task>> _handlers = new(StringComparer.Ordinal);

    public void Register(string actionId, Func<Task> handler)
    {
        using (_lock.EnterScope())
        {
            // Registering an id again replaces its earlier handler.
            _handlers[actionId] = handler;
        }
    }

    public void Unregister(string actionId)
    {
        using (_lock.EnterScope())
        {
            _handlers.Remove(actionId);
        }
    }

    public bool IsRegistered(string actionId)
    {
        using (_lock.EnterScope())
        {
            return _handlers.ContainsKey(actionId);
        }
    }

    public async Task<bool> DispatchAsync(string actionId)
    {
        Func<Task>? handler;
        // The handler is taken under the lock but runs outside it, so the lock is never held while
        // it runs. A handler unregistered meanwhile still finishes this call.
        using (_lock.EnterScope())
        {
            _handlers.TryGetValue(actionId, out handler);
        }

        if (handler is null)
        {
            return false;
        }

        // Any exception, cancellation included, is logged and reported as not dispatched.
        try
        {
            await handler();
            return true;
        }
        catch (Exception exception)
        {
            log.LogError(exception, "The shortcut action {ActionId} failed", actionId);
            return false;
        }
    }
}
