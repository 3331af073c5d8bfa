using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Wraps a <see cref="DispatcherQueue"/>.
/// </summary>
/// <remarks>
/// <para>
/// <c>DispatcherQueue</c> cannot be constructed outside of a UI thread, nor is it designed to be sealed, which makes
/// it nigh impossible for mocking in unit tests.
/// </para>
/// <para>
/// This exposes a subset of the members that are often used in our applications. If you need something on the original
/// dispatcher queue that's not on this interface, either file a feature request, or remove the interface and build a
/// custom wrapper.
/// </para>
/// </remarks>
#pragma warning disable SYSLIB1054 // This interface isn't a COM interface
public interface IDispatcherQueueWrapper
{
    /// <summary>
    /// Attempts to enqueue a callback on the current wrapped queue.
    /// </summary>
    /// <param name="callback">A handler that is callled if the enqueue operation succeeds.</param>
    /// <returns><see langword="true"/> if the operation succeeds, otherwise <see langword="false"/>.</returns>
    bool TryEnqueue(DispatcherQueueHandler callback);

    /// <summary>
    /// Attempts to enqueue a callback on the current wrapped queue.
    /// </summary>
    /// <param name="priority">The priority level at which the handler runs.</param>
    /// <param name="callback">A handler that is callled if the enqueue operation succeeds.</param>
    /// <returns><see langword="true"/> if the operation succeeds, otherwise <see langword="false"/>.</returns>
    bool TryEnqueue(DispatcherQueuePriority priority, DispatcherQueueHandler callback);

    /// <summary>
    /// Asynchronously enqueues a function on the wrapped queue.
    /// </summary>
    /// <param name="function">The function to be executed.</param>
    /// <param name="priority">The relative priority at which the function goes onto the message queue.</param>
    /// <returns>A task that can be used for await operations.</returns>
    Task EnqueueAsync(Action function, DispatcherQueuePriority priority = default);

    /// <summary>
    /// Asynchronously enqueues a function on the wrapped queue.
    /// </summary>
    /// <param name="function">The function to be executed.</param>
    /// <param name="priority">The relative priority at which the function goes onto the message queue.</param>
    /// <returns>A task that can be used for await operations.</returns>
    Task EnqueueAsync(Func<Task> function, DispatcherQueuePriority priority = default);

    /// <summary>
    /// Asynchronously enqueues a function on the wrapped queue.
    /// </summary>
    /// <param name="function">The function to be executed.</param>
    /// <param name="priority">The relative priority at which the function goes onto the message queue.</param>
    /// <returns>A task that can be used for await operations.</returns>
    Task<T> EnqueueAsync<T>(Func<T> function, DispatcherQueuePriority priority = default);

    /// <summary>
    /// Asynchronously enqueues a function on the wrapped queue.
    /// </summary>
    /// <param name="function">The function to be executed.</param>
    /// <param name="priority">The relative priority at which the function goes onto the message queue.</param>
    /// <returns>A task that can be used for await operations.</returns>
    Task<T> EnqueueAsync<T>(Func<Task<T>> function, DispatcherQueuePriority priority = default);

    /// <summary>
    /// Creates a new wrapper around a <see cref="DispatcherQueueTimer"/>.
    /// </summary>
    /// <returns>The timer wrapper.</returns>
    IDispatcherQueueTimerWrapper CreateTimer();

    /// <summary>
    /// Gets whether the current thread has access to the dispatcher queue.
    /// </summary>
    bool HasThreadAccess { get; }
}
#pragma warning restore SYSLIB1054
