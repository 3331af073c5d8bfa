using System.Diagnostics;
using Obvoto.BaseClasses.Core.Diagnostics;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
/// Measures how long a <see cref="Frame" /> navigation takes, from the request through the
/// page's next completed render.
/// </summary>
/// <remarks>
/// <para>
/// <b>Why a timer?</b> Page navigation is the most visible latency in the app, and it is easy
/// to regress. Logging each navigation makes those regressions observable. Wire it to whichever
/// frame(s) should be measured.
/// </para>
/// <para>
/// <b>How it measures.</b> Timing starts when the frame begins a navigation (or at an earlier
/// <see cref="NotifyRequested"/> call) and ends at the next <see cref="CompositionTarget.Rendered"/>
/// notification once the new page has been loaded, followed by a low-priority UI tick.
/// <see cref="PerfTrace"/> intervals are emitted if enabled.
/// </para>
/// <para>
/// <b>A window, not a thread.</b> There is one timer per frame, so at most one navigation is
/// in flight at a time: a new request supersedes (abandons) any half-finished one.
/// </para>
/// </remarks>
public sealed class FrameNavigationTimer
{
    /// <summary>
    /// State of one in-flight navigation. Page is set only while waiting for the new page's Loaded
    /// event, so Abandon knows which handler to detach.
    /// </summary>
    private sealed class PendingNavigation(Type pageType, string scopeName, long startTimestamp, long navigatingTimestamp)
    {
        public Type PageType { get; } = pageType;
        public string ScopeName { get; } = scopeName;
        public long StartTimestamp { get; } = startTimestamp;
        public long NavigatingTimestamp { get; } = navigatingTimestamp;
        public FrameworkElement? Page { get; set; }
    }

    private readonly Frame _frame;
    private readonly string _frameName;
    private readonly ILogger _log;
    /// <summary>
    /// Grows for the timer's lifetime. The first Add of a page type returns true, which is what
    /// reports a first visit.
    /// </summary>
    private readonly HashSet<Type> _visitedPageTypes = new();
    /// <summary>
    /// Zero means no pending request stamp.
    /// </summary>
    private long _requestTimestamp;
    private PendingNavigation? _pending;
    /// <summary>
    /// Tracks the subscription to the static CompositionTarget.Rendered event so it is added and
    /// removed at most once.
    /// </summary>
    private bool _isWaitingForRender;

    /// <summary>
    /// Creates a navigation timer for the given frame, logging under
    /// <paramref name="frameName"/> (for example "MainPage" or "Dialog/Settings").
    /// </summary>
    public FrameNavigationTimer(Frame frame, string frameName, ILogger log)
    {
        _frame = frame;
        _frameName = frameName;
        _log = log;

        frame.Navigating += OnNavigating;
        frame.Navigated += OnNavigated;
        frame.NavigationFailed += OnNavigationFailed;
        frame.NavigationStopped += OnNavigationStopped;
    }

    /// <summary>
    /// Raised after a navigation to a page has been rendered.
    /// </summary>
    public event EventHandler<FrameNavigationTimedEventArgs>? NavigationTimed;

    /// <summary>
    /// How long a <see cref="NotifyRequested"/> call stays valid. A stale request stamp is ignored
    /// so it cannot credit the wrong navigation.
    /// </summary>
    private static readonly TimeSpan RequestLifetime = TimeSpan.FromSeconds(2);

    /// <summary>
    /// Tells the timer the user just asked for this frame's page — a sidebar click or the window's
    /// back command.
    /// </summary>
    /// <remarks>
    /// Call it before the navigation begins. The stamp lets the report cover the whole user-facing
    /// journey, including the time until <c>Frame.Navigating</c> is raised.
    /// </remarks>
    public void NotifyRequested()
    {
        _requestTimestamp = Stopwatch.GetTimestamp();
    }

    private void OnNavigating(object _, NavigatingCancelEventArgs e)
    {
        // A new navigation supersedes any unfinished one. Its Loaded handler and render wait are
        // dropped so a stale completion cannot report.
        Abandon();

        long navigatingTimestamp = Stopwatch.GetTimestamp();
        // A request stamp counts only if it is under two seconds old. For example, a stamp taken
        // 300 ms before Navigating starts the clock there, with a settle of 300 ms. A 5 s old
        // stamp is ignored, so start is the Navigating time and settle is 0.
        long start = _requestTimestamp != 0 && Stopwatch.GetElapsedTime(_requestTimestamp, navigatingTimestamp) < RequestLifetime
            ? _requestTimestamp
            : navigatingTimestamp;
        // Cleared so one request credits at most one navigation.
        _requestTimestamp = 0;
        var scopeName = $"Navigate {_frameName} {e.SourcePageType.Name}";
        _pending = new PendingNavigation(e.SourcePageType, scopeName, start, navigatingTimestamp);
        if (PerfTrace.IsEnabled)
        {
            PerfEventSource.Log.ScopeStart(scopeName);
        }
    }

    private void OnNavigated(object _, NavigationEventArgs e)
    {
        // Ignores Navigated when this timer saw no matching Navigating, or when it is for a
        // different page type than the pending one.
        if (_pending is not { } pending || pending.PageType != e.SourcePageType)
        {
            return;
        }

        // A page that is not loaded yet may not render in the next frame, so completion waits for
        // Loaded first. Content that is not a FrameworkElement, or is already loaded, goes
        // straight to the render wait.
        if (e.Content is FrameworkElement page && !page.IsLoaded)
        {
            pending.Page = page;
            page.Loaded += OnPageLoaded;
        }
        else
        {
            WaitForRender();
        }
    }

    private void OnNavigationFailed(object _, NavigationFailedEventArgs e)
    {
        Abandon();
    }

    private void OnNavigationStopped(object _, NavigationEventArgs e)
    {
        Abandon();
    }

    private void OnPageLoaded(object sender, RoutedEventArgs e)
    {
        ((FrameworkElement)sender).Loaded -= OnPageLoaded;
        if (_pending is not null)
        {
            // The handler was just removed, so Abandon must not try to detach it again.
            _pending.Page = null;
        }
        WaitForRender();
    }

    private void WaitForRender()
    {
        if (_isWaitingForRender)
        {
            return;
        }

        _isWaitingForRender = true;
        CompositionTarget.Rendered += OnRendered;
    }

    private void OnRendered(object? sender, RenderedEventArgs e)
    {
        // Rendered fires on every frame; only the first one after loading is wanted.
        StopWaitingForRender();

        var pending = _pending;
        if (pending is null)
        {
            return;
        }

        // The low-priority tick lets work queued behind this render run before the clock stops.
        // The captured pending lets Complete detect a newer navigation.
        _frame.DispatcherQueue.TryEnqueue(
            DispatcherQueuePriority.Low,
            () => Complete(pending));
    }

    private void Complete(PendingNavigation pending)
    {
        if (!ReferenceEquals(_pending, pending))
        {
            return; // superseded by a newer navigation
        }

        // Cleared before reporting, so a throwing log sink or subscriber cannot leave the
        // navigation pending.
        _pending = null;

        try
        {
            var elapsed = Stopwatch.GetElapsedTime(pending.StartTimestamp);
            // Time from the user request to Navigating. It is zero when no valid request stamp was
            // used.
            var settle = Stopwatch.GetElapsedTime(pending.StartTimestamp, pending.NavigatingTimestamp);
            bool isFirstVisit = _visitedPageTypes.Add(pending.PageType);

            _log.LogInformation(
                "Navigated {Frame} frame to {Page} in {DurationMs} ms (first visit: {IsFirstVisit}, selection settle: {SettleMs} ms)",
                _frameName, pending.PageType.Name, Math.Round(elapsed.TotalMilliseconds), isFirstVisit, Math.Round(settle.TotalMilliseconds));

            PerfEventSource.Log.ScopeStop(pending.ScopeName, elapsed.TotalMilliseconds);
            NavigationTimed?.Invoke(this, new FrameNavigationTimedEventArgs(pending.PageType, elapsed, isFirstVisit));
        }
        catch (Exception ex)
        {
            // Reporting failures are logged rather than thrown out of the dispatcher callback.
            _log.LogWarning(ex, "Failed to report the navigation time of {Page}", pending.PageType.Name);
        }
    }

    private void Abandon()
    {
        // Only a navigation still waiting for Loaded has Page set.
        if (_pending is { Page: { } page })
        {
            page.Loaded -= OnPageLoaded;
        }
        _pending = null;
        StopWaitingForRender();
    }

    private void StopWaitingForRender()
    {
        if (!_isWaitingForRender)
        {
            return;
        }

        _isWaitingForRender = false;
        CompositionTarget.Rendered -= OnRendered;
    }
}

/// <summary>
/// The result of timing a <see cref="Frame"/> navigation.
/// </summary>
/// <param name="pageType">The page the frame navigated to.</param>
/// <param name="duration">The time from the navigation request to the page's next completed render.</param>
/// <param name="isFirstVisit">False when the page had been navigated to before.</param>
public sealed class FrameNavigationTimedEventArgs(Type pageType, TimeSpan duration, bool isFirstVisit) : EventArgs
{
    /// <summary>The page the frame navigated to.</summary>
    public Type PageType { get; } = pageType;
    /// <summary>The time from the navigation request to the page's next completed render.</summary>
    public TimeSpan Duration { get; } = duration;
    /// <summary>False when the page had been navigated to before.</summary>
    public bool IsFirstVisit { get; } = isFirstVisit;
}
