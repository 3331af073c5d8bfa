/*
 * Keeps one advanced-color source per display and relays its change events to every subscriber of
 * that display. Subscribe builds and starts a source the first time a display is asked for,
 * returning null if that fails. It then records a Subscription in a lock-guarded list. Disposing a
 * subscription only removes it from that list, and its source stays in _sources until the monitor
 * is disposed. When a source reports Destroyed, it is dropped and rebuilt with the first remaining
 * subscriber's window description, and subscribers are notified either way.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.Services;

[SupportedOSPlatform("windows10.0.17763.0")]
internal sealed class DisplayColorChangeMonitor : IDisplayColorChangeMonitor
{
    /// <summary>
    /// Called in TryAddSource: on the first subscription for a display, and again for each rebuild
    /// after a Destroyed event.
    /// </summary>
    private readonly Func<DisplayId, IDisplayColorSource> _createSource;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<DisplayColorChangeMonitor> _log;

    /// <summary>
    /// Keyed by DisplayId.Value, holding at most one started source per display.
    /// </summary>
    private readonly Dictionary<ulong, IDisplayColorSource> _sources = [];
    /// <summary>
    /// Displays whose creation failure has already been logged at Error level, so that later
    /// failures for them drop to Warning.
    /// </summary>
    private readonly HashSet<ulong> _reportedDisplayIds = [];

    /// <summary>
    /// Guards _subscriptions only. Handlers run over a copy taken under it, so a handler may
    /// dispose its own subscription while notifications are running.
    /// </summary>
    private readonly Lock _subscriptionsLock = new();
    private readonly List<Subscription> _subscriptions = [];

    public DisplayColorChangeMonitor(
        Func<DisplayId, IDisplayColorSource> createSource,
        IDispatcherQueueWrapper dispatcher,
        ILogger<DisplayColorChangeMonitor> log)
    {
        _createSource = createSource;
        _dispatcher = dispatcher;
        _log = log;
    }

    public IDisposable? Subscribe(DisplayId displayId, Action onChanged, Func<string> describeWindow)
    {
        // Later subscribers for the same display reuse the existing source. When creation fails,
        // nothing is stored and the caller gets null.
        if (!_sources.ContainsKey(displayId.Value) && !TryAddSource(displayId, describeWindow))
            return null;

        var subscription = new Subscription(this, displayId.Value, onChanged, describeWindow);
        using (_subscriptionsLock.EnterScope())
            _subscriptions.Add(subscription);
        return subscription;
    }

    public void Dispose()
    {
        // Sources are disposed on the dispatcher's thread. A call from another thread only queues
        // the work and returns before it runs.
        if (_dispatcher.HasThreadAccess)
            DisposeSources();
        else
            _dispatcher.TryEnqueue(DisposeSources);
    }

    /// <summary>
    /// Event handlers are attached only after Start succeeds, so a failed source never reaches
    /// _sources. If the factory itself threw, source is still null here, and DisposeSource accepts
    /// that.
    /// </summary>
    private bool TryAddSource(DisplayId displayId, Func<string> describeWindow)
    {
        IDisplayColorSource? source = null;
        try
        {
            source = _createSource(displayId);
            source.Start();
        }
        catch (Exception ex)
        {
            LogFailure(ex, displayId, source, describeWindow);
            DisposeSource(source);
            return false;
        }

        source.AdvancedColorInfoChanged += (_, _) => Notify(displayId.Value);

        // The display reconfigured behind our source (a mode change): it cannot
        // recover, so a replacement has to be built.
        source.Destroyed += (_, _) => OnSourceDestroyed(displayId);

        _sources[displayId.Value] = source;
        _log.LogDebug("Watching advanced color changes of display {DisplayId}", displayId.Value);
        return true;
    }

    private void OnSourceDestroyed(DisplayId displayId)
    {
        _log.LogDebug(
            "DisplayInformation of display {DisplayId} destroyed, recreating it", displayId.Value);

        if (_sources.Remove(displayId.Value, out var source))
            DisposeSource(source);

        // If no subscribers remain, nothing is rebuilt. A later Subscribe then finds no entry and
        // creates a fresh source.
        var describeWindow = SubscribersOf(displayId.Value).FirstOrDefault()?.DescribeWindow;
        if (describeWindow is not null)
            TryAddSource(displayId, describeWindow);

        // Runs whether or not the rebuild succeeded, so subscribers re-read the color state after
        // the mode change.
        Notify(displayId.Value);
    }

    private void Notify(ulong displayId)
    {
        // A handler that throws is logged and skipped, and the remaining handlers still run.
        foreach (var subscription in SubscribersOf(displayId))
        {
            try
            {
                subscription.OnChanged();
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex,
                    "Advanced color change handler failed for display {DisplayId}", displayId);
            }
        }
    }

    private List<Subscription> SubscribersOf(ulong displayId)
    {
        using (_subscriptionsLock.EnterScope())
            return _subscriptions.Where(s => s.DisplayId == displayId).ToList();
    }

    private void Remove(Subscription subscription)
    {
        using (_subscriptionsLock.EnterScope())
            _subscriptions.Remove(subscription);
    }

    private void DisposeSource(IDisplayColorSource? source)
    {
        try { source?.Dispose(); }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Failed to dispose a display color source");
        }
    }

    private void DisposeSources()
    {
        foreach (var source in _sources.Values)
            DisposeSource(source);
        _sources.Clear();
    }

    /// <summary>
    /// The first creation failure for a display is logged as an error, because
    /// it is the likely cause of markup lost to SDR. COM failures and repeated
    /// failures for the same display are logged as warnings.
    /// </summary>
    private void LogFailure(Exception ex, DisplayId displayId, IDisplayColorSource? source,
        Func<string> describeWindow)
    {
        // Example: the first non-COM failure for display 5 adds 5 to the set and logs at Error;
        // the next failure finds it present and logs at Warning. A COMException short-circuits
        // before Add, so the display is not recorded, and a later non-COM failure for it still
        // logs at Error.
        var level = ex is not COMException && _reportedDisplayIds.Add(displayId.Value)
            ? LogLevel.Error
            : LogLevel.Warning;

        _log.Log(level, ex,
            "Failed to subscribe to color changes of display {DisplayId}, preview continues without HDR updates. " +
            "Display: {Display}. Advanced color: {AdvancedColor}. Window: {Window}",
            displayId.Value,
            DisplayDiagnostics.DescribeDisplay(displayId, _log),
            source?.DescribeAdvancedColor() ?? "no DisplayInformation",
            DescribeSafely(describeWindow));
    }

    /// <summary>
    /// A throwing callback becomes part of the message text instead of aborting the log call.
    /// </summary>
    private static string DescribeSafely(Func<string> describe)
    {
        try { return describe(); }
        catch (Exception ex) { return $"unavailable ({ex.GetType().Name} 0x{ex.HResult:X8})"; }
    }

    /// <summary>
    /// Removal is by reference, so disposing twice is harmless because the second List.Remove finds
    /// nothing.
    /// </summary>
    private sealed class Subscription(
        DisplayColorChangeMonitor owner, ulong displayId, Action onChanged, Func<string> describeWindow) : IDisposable
    {
        public ulong DisplayId { get; } = displayId;
        public Action OnChanged { get; } = onChanged;
        public Func<string> DescribeWindow { get; } = describeWindow;

        public void Dispose() => owner.Remove(this);
    }
}
