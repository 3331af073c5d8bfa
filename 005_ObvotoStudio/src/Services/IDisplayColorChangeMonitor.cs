using Microsoft.UI;

namespace Obvoto.Studio.Services;

/// <summary>
/// Tells subscribers when the advanced color state (HDR, SDR white level) of a display changes.
/// </summary>
internal interface IDisplayColorChangeMonitor : IDisposable
{
    /// <summary>
    /// Calls <paramref name="onChanged"/> whenever the advanced color state of the display changes;
    /// null when the display's color information cannot be watched. <paramref name="describeWindow"/>
    /// describes the subscribing window for the log.
    /// </summary>
    IDisposable? Subscribe(DisplayId displayId, Action onChanged, Func<string> describeWindow);
}
