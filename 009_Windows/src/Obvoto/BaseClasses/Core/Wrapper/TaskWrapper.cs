/*
 * Passes each call straight to Task.Run or Task.Delay behind ITaskWrapper; only DelaySafe adds
 * anything, by ending normally on cancellation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// <see cref="ITaskWrapper" /> over <see cref="Task" /> itself.
/// </summary>
public sealed class TaskWrapper : ITaskWrapper
{
    public Task Run(Action action, CancellationToken cancellationToken = default) => Task.Run(action, cancellationToken);

    public Task<TResult> Run<TResult>(Func<TResult> function, CancellationToken cancellationToken = default) => Task.Run(function, cancellationToken);

    /// <summary>
    /// The Func&lt;Task&gt; overloads unwrap the inner task, so the returned task ends when the
    /// asynchronous function ends, not when it first yields.
    /// </summary>
    public Task Run(Func<Task> function, CancellationToken cancellationToken = default) => Task.Run(function, cancellationToken);

    public Task<TResult> Run<TResult>(Func<Task<TResult>> function, CancellationToken cancellationToken = default) => Task.Run(function, cancellationToken);

    public Task Delay(TimeSpan delay, CancellationToken cancellationToken = default) => Task.Delay(delay, cancellationToken);

    /// <summary>Like <see cref="Delay" />, but ends quietly when cancelled.</summary>
    public async Task DelaySafe(TimeSpan delay, CancellationToken cancellationToken = default)
    {
        // A cancelled or already-cancelled token ends the delay early with no exception, so a
        // caller has to check the token to know whether the full delay passed.
        try
        {
            await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
        }
    }
}
