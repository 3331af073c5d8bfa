namespace Obvoto.Studio.Services;

/// <summary>
/// The color information of one display, as <see cref="DisplayColorChangeMonitor"/> watches it.
/// </summary>
internal interface IDisplayColorSource : IDisposable
{
    event EventHandler? AdvancedColorInfoChanged;

    /// <summary>Raised when the display reconfigured and this source can no longer report.</summary>
    event EventHandler? Destroyed;

    void Start();

    string DescribeAdvancedColor();
}
