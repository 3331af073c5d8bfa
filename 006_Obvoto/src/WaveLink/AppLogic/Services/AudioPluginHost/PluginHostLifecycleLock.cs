/*
 * Serializes plugin-host lifecycle work through a single-slot semaphore, so only one action runs
 * at a time across both awaiting and blocking callers. The untimed async overloads wait
 * indefinitely. When they are given an isDisposed check, they evaluate it inside the lock and skip
 * the action if it returns true; the generic form then returns defaultValue. The timed overloads
 * give up after timeout, log a warning and return false. Every path releases the semaphore in
 * finally, even when the action throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    internal sealed class PluginHostLifecycleLock
    {
        /// <summary>
        /// Initial and maximum count of 1 make this a mutex. SemaphoreSlim is not reentrant, so an
        /// action that calls back into this lock waits forever.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new(1, 1);

        public async Task<T> RunAsync<T>(Func<Task<T>> action, Func<bool> isDisposed, T defaultValue)
        {
            await _semaphore.WaitAsync();
            try
            {
                // The check runs after the lock is acquired, so a disposal that finished while
                // this caller was waiting is seen and the action is skipped.
                if (isDisposed())
                {
                    return defaultValue;
                }

                return await action();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public async Task RunAsync(Func<Task> action, Func<bool> isDisposed)
        {
            await _semaphore.WaitAsync();
            try
            {
                if (isDisposed())
                {
                    return;
                }

                await action();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public async Task RunAsync(Func<Task> action)
        {
            await _semaphore.WaitAsync();
            try
            {
                await action();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Returns true when disposal was already observed even though the action did not run; it
        /// returns false only on timeout.
        /// </summary>
        public bool Run(Action action, TimeSpan timeout, Func<bool> isDisposed, ILogger logger)
        {
            if (!_semaphore.Wait(timeout))
            {
                logger.LogWarning(
                    "Plugin-host lifecycle lock could not be acquired during disposal; native teardown skipped.");
                return false;
            }

            try
            {
                if (isDisposed())
                {
                    return true;
                }

                action();
                return true;
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Awaiting counterpart of <see cref="Run(Action, TimeSpan, ILogger)"/> for asynchronous
        /// disposal: waits at most timeout for the lock, then runs the step even after disposal;
        /// false means the lock was not acquired and nothing ran.
        /// </summary>
        public async Task<bool> RunAsync(Action action, TimeSpan timeout, ILogger logger)
        {
            if (!await _semaphore.WaitAsync(timeout).ConfigureAwait(false))
            {
                logger.LogWarning(
                    "Plugin-host lifecycle lock could not be acquired during disposal; native teardown skipped.");
                return false;
            }

            try
            {
                action();
                return true;
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Unlike the overload above, this runs the action without any disposed check once the lock
        /// is held.
        /// </summary>
        public bool Run(Action action, TimeSpan timeout, ILogger logger)
        {
            if (!_semaphore.Wait(timeout))
            {
                logger.LogWarning(
                    "Plugin-host lifecycle lock could not be acquired during disposal; native teardown skipped.");
                return false;
            }

            try
            {
                action();
                return true;
            }
            finally
            {
                _semaphore.Release();
            }
        }
    }
}
