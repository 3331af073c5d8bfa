/*
 * Merges flush requests from many level meters into low-priority passes on a dispatcher queue.
 * Register returns a Registration whose Request marks it dirty and asks the owner to schedule a
 * pass. The owner's _isPending flag lets only one queued pass exist at a time. Each pass clears
 * that flag, then calls the flush of every registration that was requested and not disposed. The
 * registrations array is replaced rather than changed under the lock, so Run iterates a snapshot
 * without locking.
 */
namespace Obvoto.WaveLink.Helpers;

using System.Runtime.ExceptionServices;
using System.Threading;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

internal sealed class LevelMeterUiFlush : ILevelMeterUiFlush
{
    private readonly IDispatcherQueueWrapper         _dispatcherQueue;
    private readonly ReusableDispatcherQueueHandler  _handler;
    private readonly Lock                            _registrationsLock = new ();
    private          Registration[]                  _registrations     = [];
    private          int                             _isPending;

    public LevelMeterUiFlush(IDispatcherQueueWrapper dispatcherQueue)
    {
        _dispatcherQueue = dispatcherQueue;
        // One reusable handler is created up front and enqueued for every pass.
        _handler         = dispatcherQueue.CreateReusableHandler(Run);
    }

    public ILevelMeterUiFlushRegistration Register(Action flush)
    {
        Registration registration = new Registration(this, flush);

        using (_registrationsLock.EnterScope())
        {
            _registrations = [.. _registrations, registration];
        }

        return registration;
    }

    private void Unregister(Registration registration)
    {
        using (_registrationsLock.EnterScope())
        {
            _registrations = Array.FindAll(_registrations, r => r != registration);
        }
    }

    private void RequestRun()
    {
        // Coalesce a burst of meter pokes into one UI callback. Overlapping pokes collapse into one pass.
        if (Interlocked.Exchange(ref _isPending, 1) == 1)
        {
            return;
        }

        if (!_dispatcherQueue.TryEnqueueReusable(DispatcherQueuePriority.Low, _handler))
        {
            // Queue shut down — clear the flag so a later Request can retry.
            Volatile.Write(ref _isPending, 0);
        }
    }

    private void Run()
    {
        // Clear pending first so a pass that requests again schedules a fresh flush.
        Volatile.Write(ref _isPending, 0);

        Exception? firstException = null;

        // The array read here is never changed in place, so registering or unregistering during
        // the loop affects only the next pass.
        foreach (Registration registration in Volatile.Read(ref _registrations))
        {
            try
            {
                registration.RunIfRequested();
            }
            catch (Exception exception)
            {
                // Keep going for the other flushes, but never silently swallow an error.
                firstException ??= exception;
            }
        }

        if (firstException is not null)
        {
            // Rethrows the first error with its original stack trace after every registration has
            // had its turn; later errors are dropped.
            ExceptionDispatchInfo.Throw(firstException);
        }
    }

    private sealed class Registration : ILevelMeterUiFlushRegistration
    {
        private readonly LevelMeterUiFlush _owner;
        private readonly Action            _flush;
        private          int               _isRequested;
        private          int               _isDisposed;

        public Registration(LevelMeterUiFlush owner, Action flush)
        {
            _owner = owner;
            _flush = flush;
        }

        public void Request()
        {
            if (Volatile.Read(ref _isDisposed) == 1)
            {
                return;
            }

            Volatile.Write(ref _isRequested, 1);
            _owner.RequestRun();
        }

        internal void RunIfRequested()
        {
            // Exchange clears the request before the flush runs, so a Request made during _flush
            // sets it again and schedules the next pass.
            if (Interlocked.Exchange(ref _isRequested, 0) == 0 || Volatile.Read(ref _isDisposed) == 1)
            {
                return;
            }

            _flush();
        }

        public void Dispose()
        {
            // Only the first Dispose call unregisters; repeated calls return at once.
            if (Interlocked.Exchange(ref _isDisposed, 1) == 1)
            {
                return;
            }

            _owner.Unregister(this);
        }
    }
}
