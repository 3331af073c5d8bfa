/*
 * Declares a testable abstraction of a dispatcher queue. It lets callers enqueue work either as a
 * try that returns a bool, or as awaitable tasks for synchronous or asynchronous work, with or
 * without a result. It also lets callers create timers and test thread access. Default interface
 * members let a handler be wrapped once and enqueued again later.
 */
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IDispatcherQueueWrapper
{
    bool TryEnqueue(DispatcherQueueHandler callback);
    bool TryEnqueue(DispatcherQueuePriority priority, DispatcherQueueHandler callback);
    Task EnqueueAsync(Action function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);
    Task EnqueueAsync(Func<Task> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);
    Task<T> EnqueueAsync<T>(Func<T> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);

    Task<T> EnqueueAsync<T>(Func<Task<T>> function,
        DispatcherQueuePriority priority = DispatcherQueuePriority.Normal);

    IDispatcherQueueTimerWrapper CreateTimer();
    bool HasThreadAccess { get; }


    public ReusableDispatcherQueueHandler CreateReusableHandler(DispatcherQueueHandler callback) =>
        new(callback);
    
    /// <summary>
    /// Enqueues the stored delegate through the ordinary `TryEnqueue`, so its result has the same
    /// meaning.
    /// </summary>
    public bool TryEnqueueReusable(DispatcherQueuePriority priority, ReusableDispatcherQueueHandler handler) =>
        TryEnqueue(priority, handler.Handler);
}

/// <summary>
/// The internal constructor rejects a `null` handler. Outside this assembly, instances come only
/// from `CreateReusableHandler`.
/// </summary>
public readonly struct ReusableDispatcherQueueHandler
{
    internal ReusableDispatcherQueueHandler(DispatcherQueueHandler handler)
    {
        ArgumentNullException.ThrowIfNull(handler);
        Handler = handler;
    }

    internal DispatcherQueueHandler Handler { get; }
}
