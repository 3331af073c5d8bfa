/*
 * Wraps Task.Run and Task.Delay behind an interface: Run has overloads for actions, result
 * functions and asynchronous delegates with or without results, and every method accepts an
 * optional cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>
/// Wraps feature provided by <see cref="Task" />
/// </summary>
public interface ITaskWrapper
{
    Task Run(Action action, CancellationToken cancellationToken = default);
    Task<TResult> Run<TResult>(Func<TResult> function, CancellationToken cancellationToken = default);
    Task Run(Func<Task> function, CancellationToken cancellationToken = default);
    Task<TResult> Run<TResult>(Func<Task<TResult>> function, CancellationToken cancellationToken = default);
    Task Delay(TimeSpan delay, CancellationToken cancellationToken = default);
    Task DelaySafe(TimeSpan delay, CancellationToken cancellationToken = default);
}
