/*
 * Runs an action once per key after a quiet period. Each call for a key replaces that key's
 * pending timer, so only the last call within the delay runs. Keys compare case-insensitively, and
 * one delay set at construction applies to all of them. Timer callbacks and callers share the
 * timer map, and ExecuteAsync removes a timer only while it is still the current one for its key.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Prompter.Helpers;

internal sealed class Debouncer : IDebouncer
{
    private readonly TimeProvider _timeProvider;
    private readonly TimeSpan _delay;
    private readonly ConcurrentDictionary<string, ITimer> _timers = new(StringComparer.OrdinalIgnoreCase);
    private bool _disposed;

    public Debouncer(TimeProvider timeProvider, TimeSpan delay)
    {
        _timeProvider = timeProvider;
        _delay = delay;
    }

    public void Debounce(string key, Action action)
    {
        // Wraps the synchronous action as an already-completed Task so both overloads share one
        // timer path.
        Debounce(key, () =>
        {
            action();
            return Task.CompletedTask;
        });
    }

    public void Debounce(string key, Func<Task> asyncAction)
    {
        ThrowIfDisposed();

        if (_timers.TryRemove(key, out var previousTimer))
        {
            previousTimer.Dispose();
        }

        // The callback needs its own timer to compare against the map, but the timer exists only
        // after CreateTimer returns, so the box is filled afterwards.
        var holder = new StrongBox<ITimer?>();
        // The timer is created stopped, with an infinite due time, so the box and the map are set
        // before the callback can fire. The static lambda gets all its state through the tuple.
        var timer = _timeProvider.CreateTimer(static state =>
        {
            var (debouncer, itemKey, action, box) = ((Debouncer, string, Func<Task>, StrongBox<ITimer?>))state!;
            _ = debouncer.ExecuteAsync(itemKey, action, box.Value!);
        }, state: (this, key, asyncAction, holder), Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);

        holder.Value = timer;
        _timers[key] = timer;
        timer.Change(_delay, Timeout.InfiniteTimeSpan);
    }

    public void CancelAll()
    {
        foreach (var timer in _timers.Values)
        {
            timer.Dispose();
        }

        _timers.Clear();
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;
        CancelAll();
    }

    private async Task ExecuteAsync(string key, Func<Task> asyncAction, ITimer timer)
    {
        // Frees the key's slot before awaiting, so a new call made while the action runs starts
        // its own timer. A timer that a newer call has replaced does nothing.
        if (!_timers.TryRemove(new KeyValuePair<string, ITimer>(key, timer)))
        {
            return;
        }

        timer.Dispose();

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
