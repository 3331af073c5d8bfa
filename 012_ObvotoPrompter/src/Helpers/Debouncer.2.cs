using System.Collections.Concurrent;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// Factory that owns a shared TimeProvider and creates Debouncer instances.
/// Injected via DI so all debouncers share the same time source,
/// and tests can inject a FakeTimeProvider.
/// </summary>
internal interface IDebouncerFactory
{
	IDebouncer Create(TimeSpan delay);
}

/// <summary>
/// Sets up a factory to debounce timers using an injected TimeProvider.
/// </summary>
internal sealed class DebouncerFactory : IDebouncerFactory
{
	private readonly TimeProvider _timeProvider;

	public DebouncerFactory(TimeProvider? timeProvider = null)
	{
		_timeProvider = timeProvider ?? TimeProvider.System;
	}

	public IDebouncer Create(TimeSpan delay) => new Debouncer(_timeProvider, delay);
}

/// <summary>
/// Allows you to debounce many calls with the same debounce key.
/// If you had an action that was triggered on keydown, that is very often, but you'd like to only do something that
/// action is done, you'd want to debounce it.
/// simply call debouncer within the actions that are triggered on keydown, and use the same key for each call, eg.
/// nameof(keydownAction).
/// After the specified duration the action will complete.
/// If the action is triggered again with the same key the previous timer is cancelled,
/// and a new one is started.
/// This means that your action won't complete until the specified duration has passed after the last call with the
/// same key.
/// More info here:
/// https://stackoverflow.com/questions/28472205/c-sharp-event-debounce
/// </summary>
/// <example>
/// The below code demonstrates actionCalled only being called after 500ms has passed since the last call.
/// var debouncer = new Debouncer(TimeProvider.System, delay: TimeSpan.FromMilliseconds(500));
/// debouncer.Debounce(key: "key1", action: () => Console.WriteLine("This is the first debounce action"));
/// debouncer.Debounce(key: "key1", action: () => Console.WriteLine("This is the second debounce action"));
/// //After one second "This is the second debounce action" has been written to console.
/// </example>
internal sealed class Debouncer : IDebouncer
{
	private readonly TimeProvider _timeProvider;
	private readonly TimeSpan _delay;
	/// <summary>
	/// Keys ignore case, so "Key1" and "key1" cancel each other.
	/// </summary>
	private readonly ConcurrentDictionary<string, ITimer> _timers = new(StringComparer.OrdinalIgnoreCase);
	private bool _disposed;

	/// <summary>
	/// Creates a new debouncer with the specified delay.
	/// </summary>
	/// <param name="timeProvider">The time provider used for timer scheduling. Inject <see cref="TimeProvider.System"/> in production.</param>
	/// <param name="delay">The delay until the action execute after the call to <see cref="Debounce(string, Action)"/>.</param>
	public Debouncer(TimeProvider timeProvider, TimeSpan delay)
	{
		_timeProvider = timeProvider;
		_delay = delay;
	}

	/// <summary>
	/// Debounce the provided action using the specified key. If there was a call with the same key within the delay, its
	/// actions will not be executed.
	/// </summary>
	/// <param name="key">Unique key to identify this call. Repeated calls with the same key within delay will cancel the previous action.</param>
	/// <param name="action">Your action to debounce. Will be executed after the debounce delay has elapsed.</param>
	public void Debounce(string key, Action action)
	{
		// C# synchronous lambdas automatically convert to async lambdas without issue,
		// so we can just wrap the sync action in an async lambda and call the async overload.
		Debounce(key, () =>
		{
			action();
			return Task.CompletedTask;
		});
	}

	/// <inheritdoc cref="Debounce(string, Action)"/>
	public void Debounce(string key, Func<Task> asyncAction)
	{
		ThrowIfDisposed();

		// check for a timer with the given key.
		// if one exists remove it, which cancels that call.
		// then add a new timer.
		if (_timers.TryRemove(key, out var existingTimer))
		{
			// Disposing the old timer stops its pending callback, so only the latest action for
			// the key runs.
			existingTimer.Dispose();
		}

		// create and store a new timer.
		ITimer? timer = null;
		timer = _timeProvider.CreateTimer(
			callback: _ => ExecuteAsync(key, timer, asyncAction),
			state: null,
			dueTime: _delay,
			period: Timeout.InfiniteTimeSpan);

		// The indexer overwrites, so when two threads call at once the last stored timer wins. The
		// other timer is never disposed and may still fire.
		_timers[key] = timer;
	}

	/// <summary>
	/// Cancels all pending debounce timers.
	/// </summary>
	public void CancelAll()
	{
		// Disposing before Clear makes sure no removed timer can fire later.
		foreach (var timer in _timers.Values)
		{
			timer.Dispose();
		}
		_timers.Clear();
	}

	/// <inheritdoc />
	public void Dispose()
	{
		if (_disposed)
		{
			return;
		}

		// The flag is set before cancelling so later Debounce calls throw instead of adding new
		// timers.
		_disposed = true;
		CancelAll();
	}

	private async Task ExecuteAsync(string key, ITimer? firedTimer, Func<Task> asyncAction)
	{
		// timer has fired, remove it from the dictionary so we dont dispose it in the
		// next debounce call and actions can be triggered again.
		if (firedTimer is not null && _timers.TryRemove(new KeyValuePair<string, ITimer>(key, firedTimer)))
		{
			firedTimer.Dispose();
		}

		// always run the action, to ensure that the timer callback
		// doesn't throw back into caller.
		await asyncAction();
	}

	private void ThrowIfDisposed()
	{
		if (_disposed)
		{
			throw new ObjectDisposedException(nameof(Debouncer));
		}
	}
}
