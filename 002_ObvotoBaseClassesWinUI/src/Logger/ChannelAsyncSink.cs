using System;
using System.Threading;
using System.Threading.Channels;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Parsing;

namespace Obvoto.BaseClasses.WinUI.Logger;

/// <summary>
///     A sink wrapper (like Serilog's own Async sink) that hands events to the inner sink on a
///     background thread. Events below <c>waitForWriteLevel</c> that arrive while the queue is
///     full are dropped — logging never blocks the caller (use WriteTo.Async to block instead) —
///     and the drop count is reported with the next event that gets through.
/// </summary>
public sealed class ChannelAsyncSink : ILogEventSink, IDisposable
{
    private static readonly TimeSpan DefaultWaitForWriteTimeout = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan DisposeTimeout = TimeSpan.FromSeconds(10);

    private static readonly MessageTemplate DroppedTemplate =
        new MessageTemplateParser().Parse("Log queue was full, dropped {DroppedCount} events");

    /// <summary>
    /// Marks the drop warning as coming from this sink, so it can be filtered like other events.
    /// </summary>
    private static readonly LogEventProperty DroppedSourceContext =
        new("SourceContext", new ScalarValue(typeof(ChannelAsyncSink).FullName));

    /// <summary>How many events are queued before Emit starts dropping.</summary>
    public const int DefaultCapacity = 10000;

    private readonly Channel<Entry> _channel;
    private readonly ILogEventSink _inner;
    private readonly LogEventLevel _waitForWriteLevel;

    private readonly TimeSpan _waitForWriteTimeout;
    private readonly Thread _worker;
    private long _droppedCount;

    private int _disposed;

    public ChannelAsyncSink(
        ILogEventSink inner,
        int capacity = DefaultCapacity,
        LogEventLevel waitForWriteLevel = LogEventLevel.Fatal,
        TimeSpan? waitForWriteTimeout = null)
    {
        ArgumentNullException.ThrowIfNull(inner);
        // Zero or a negative capacity is rejected here, before the channel is created.
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(capacity);
        _inner = inner;
        _waitForWriteLevel = waitForWriteLevel;
        _waitForWriteTimeout = waitForWriteTimeout ?? DefaultWaitForWriteTimeout;

        // Wait mode makes WriteAsync wait for room when the queue is full, while TryWrite still
        // returns false right away. Emit relies on both: ordinary events use only TryWrite, and
        // waiting events fall back to WriteAsync.
        _channel = Channel.CreateBounded<Entry>(new BoundedChannelOptions(capacity)
        {
            FullMode = BoundedChannelFullMode.Wait,
            SingleReader = true,
            SingleWriter = false,
            AllowSynchronousContinuations = true
        });

        // A background thread does not keep the process alive if Dispose is never called.
        _worker = new Thread(Pump) { IsBackground = true, Name = "Log writer" };
        _worker.Start();
    }

    /// <summary>Events dropped since the last warning. Test/diagnostics only.</summary>
    public long PendingDroppedCount => Interlocked.Read(ref _droppedCount);

    public void Emit(LogEvent logEvent)
    {
        // Each crash/fatal event costs an allocation to make waiting possible: everything else skips it
        bool blockUntilWritten = (int)logEvent.Level >= (int)_waitForWriteLevel
                                 && Thread.CurrentThread !=
                                 _worker; // the worker itself blocking on its own write would deadlock the pump
        using ManualResetEventSlim? written = blockUntilWritten ? new ManualResetEventSlim() : null;
        Entry entry = new(logEvent, written);

        // When the queue is full, ordinary events are dropped at once. Waiting events are dropped
        // only if no room opens within the timeout or the channel is closed.
        if (!_channel.Writer.TryWrite(entry) &&
            (!blockUntilWritten || !TryWriteBlocking(entry, _waitForWriteTimeout)))
        {
            Interlocked.Increment(ref _droppedCount);
            return;
        }

        // A waiting event is counted as handled once the worker has passed it to the inner sink,
        // even if the inner sink threw.
        if (written is not null && !written.Wait(_waitForWriteTimeout))
            SelfLog.WriteLine("{0}: timed out waiting for a {1} event to be written", nameof(ChannelAsyncSink),
                logEvent.Level);
    }

    public void Dispose()
    {
        // Only the first call goes on, so the writer is completed and the inner sink disposed at
        // most once.
        if (Interlocked.Exchange(ref _disposed, 1) != 0)
            return;

        // Completing the writer still lets the worker read what is already queued. WaitToReadAsync
        // returns false only once the queue is empty, so the worker drains the queue and then
        // exits.
        _channel.Writer.TryComplete();
        if (!_worker.Join(DisposeTimeout))
            SelfLog.WriteLine("{0}: queue did not drain within {1}", nameof(ChannelAsyncSink), DisposeTimeout);

        (_inner as IDisposable)?.Dispose();
    }

    private bool TryWriteBlocking(Entry entry, TimeSpan timeout)
    {
        try
        {
            using CancellationTokenSource timeoutSource = new(timeout);
            // Sync so we still unwind to the caller's Emit if it's already inside a logging call
            _channel.Writer.WriteAsync(entry, timeoutSource.Token).AsTask().GetAwaiter().GetResult();
            return true;
        }
        catch (OperationCanceledException)
        {
            return false; // timed out; drop like the non-blocking path
        }
        catch (ChannelClosedException)
        {
            return false; // raced Dispose
        }
    }

    private void Pump()
    {
        ChannelReader<Entry> reader = _channel.Reader;
        try
        {
            // An exception out of the read loop would silently kill the only log thread
            // and everything after would vanish.
            while (reader.WaitToReadAsync().AsTask().GetAwaiter().GetResult())
                while (reader.TryRead(out Entry entry))
                {
                    // The pending drop warning is written before the next entry, so the warning
                    // appears ahead of the first event that got through after the drops.
                    WriteDroppedWarning();
                    EmitToInner(entry.LogEvent);
                    entry.Written?.Set();
                }

            // Events can be dropped after the last entry was read. This reports them before the
            // thread ends.
            WriteDroppedWarning(); // the last drain can have dropped
        }
        catch (Exception ex)
        {
            SelfLog.WriteLine("{0}: worker failed: {1}", nameof(ChannelAsyncSink), ex);
        }
    }

    private void WriteDroppedWarning()
    {
        // Exchange reads and resets the count in one step, so each drop is reported once. Drops
        // counted while this warning is being written go into the next warning.
        long dropped = Interlocked.Exchange(ref _droppedCount, 0);
        if (dropped == 0)
            return;

        EmitToInner(new LogEvent(DateTimeOffset.Now, LogEventLevel.Warning, null, DroppedTemplate,
            new[] { new LogEventProperty("DroppedCount", new ScalarValue(dropped)), DroppedSourceContext }));
    }

    private void EmitToInner(LogEvent logEvent)
    {
        try
        {
            // Catching here keeps one failing write from ending the worker and losing every later
            // event.
            _inner.Emit(logEvent);
        }
        catch (Exception ex)
        {
            SelfLog.WriteLine("{0}: inner sink failed: {1}", nameof(ChannelAsyncSink), ex);
        }
    }

    private readonly record struct Entry(LogEvent LogEvent, ManualResetEventSlim? Written);
}

public static class ChannelAsyncSinkExtensions
{
    /// <summary>
    ///     Like Serilog's WriteTo.Async
    ///     but drops events when the queue is full instead of blocking the caller —
    ///     see <see cref="ChannelAsyncSink" />.
    /// </summary>
    public static LoggerConfiguration ChannelAsync(
        this LoggerSinkConfiguration sinkConfiguration,
        Action<LoggerSinkConfiguration> configure,
        int capacity = ChannelAsyncSink.DefaultCapacity,
        LogEventLevel waitForWriteLevel = LogEventLevel.Fatal,
        LogEventLevel restrictedToMinimumLevel = LogEventLevel.Verbose,
        LoggingLevelSwitch? levelSwitch = null)
    {
        // Wrap builds the sinks set up in configure into one inner sink, and this sink queues in
        // front of it.
        ILogEventSink sink = LoggerSinkConfiguration.Wrap(
            inner => new ChannelAsyncSink(inner, capacity, waitForWriteLevel),
            configure);
        return sinkConfiguration.Sink(sink, restrictedToMinimumLevel, levelSwitch);
    }
}
