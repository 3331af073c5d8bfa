/*
 * Forwards every member of the queue interface to the one DispatcherQueue given to the
 * constructor. The EnqueueAsync overloads come from the Community Toolkit's DispatcherQueue
 * extensions and return tasks that complete once the callback has run on the queue's thread,
 * carrying its result.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// The <see cref="IDispatcherQueueWrapper"/> over a real <see cref="DispatcherQueue"/>.
/// </summary>
public sealed class DispatcherQueueWrapper(DispatcherQueue dispatcherQueue) : IDispatcherQueueWrapper
{
    public bool HasThreadAccess => dispatcherQueue.HasThreadAccess;

    public bool TryEnqueue(DispatcherQueueHandler callback) => dispatcherQueue.TryEnqueue(callback);

    public bool TryEnqueue(DispatcherQueuePriority priority, DispatcherQueueHandler callback) => dispatcherQueue.TryEnqueue(priority, callback);

    public Task EnqueueAsync(Action function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal) => dispatcherQueue.EnqueueAsync(function, priority);

    public Task EnqueueAsync(Func<Task> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal) => dispatcherQueue.EnqueueAsync(function, priority);

    public Task<T> EnqueueAsync<T>(Func<T> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal) => dispatcherQueue.EnqueueAsync(function, priority);

    public Task<T> EnqueueAsync<T>(Func<Task<T>> function, DispatcherQueuePriority priority = DispatcherQueuePriority.Normal) => dispatcherQueue.EnqueueAsync(function, priority);

    /// <summary>
    /// Each call makes a new native timer and a new wrapper that subscribes to that timer's Tick,
    /// so pending debounce and throttle state belongs to one timer.
    /// </summary>
    public IDispatcherQueueTimerWrapper CreateTimer() => new DispatcherQueueTimerWrapper(dispatcherQueue.CreateTimer());
}
