using Microsoft.UI.Dispatching;
using Windows.Foundation;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Wraps a <see cref="DispatcherQueueTimer"/>.
/// </summary>
/// <remarks>
/// <para>
/// <c>DispatcherQueueTimer</c> is tied directly to its owning <see cref="DispatcherQueue"/>. It does not have an
/// interface nor is designed to be sealed, which makes it less than ideal for mocking in unit tests.
/// </para>
/// <para>
/// This exposes a subset of the members that are often used in our applications. If you need something on the original
/// dispatcher queue timer that's not on this interface, either file a feature request, or remove the interface and
/// build a custom wrapper.
/// </para>
/// </remarks>
public interface IDispatcherQueueTimerWrapper
{
    /// <summary>
    /// The time between ticks; when IsRepeating is false the timer ticks once.
    /// </summary>
    TimeSpan Interval { get; set; }
    bool IsRepeating { get; set; }
    /// <summary>
    /// Reads true between Start and Stop.
    /// </summary>
    bool IsRunning { get; }

    event TypedEventHandler<DispatcherQueueTimer, object> Tick;

    void Start();
    void Stop();

    /// <summary>
    /// Runs action once after calls stop arriving for interval. When immediate is true it runs on
    /// the first call of a burst instead.
    /// </summary>
    void Debounce(Action action, TimeSpan interval, bool immediate = false);
    /// <summary>
    /// Runs action at most once per interval, however often it is called.
    /// </summary>
    void Throttle(Action action, TimeSpan interval);
}
