/*
 * Wraps a DisplayInformation created for one display and re-raises its advanced-color-changed and
 * destroyed events as plain EventHandler events. The display information is created in the
 * constructor, but no handlers attach until Start. Dispose detaches only what Start managed to
 * attach, then disposes the display information.
 */
using System.Runtime.Versioning;
using Microsoft.Graphics.Display;
using Microsoft.UI;

namespace Obvoto.Studio.Services;

[SupportedOSPlatform("windows10.0.17763.0")]
internal sealed class DisplayColorSource : IDisplayColorSource
{
    private readonly DisplayInformation _displayInformation;
    /// <summary>
    /// Each flag is set right after its subscription, so if Start throws between the two, Dispose
    /// removes only the handler that was actually added.
    /// </summary>
    private bool _isColorHandlerAdded;
    private bool _isDestroyedHandlerAdded;

    public DisplayColorSource(DisplayId displayId)
    {
        _displayInformation = DisplayInformation.CreateForDisplayId(displayId);
    }

    public event EventHandler? AdvancedColorInfoChanged;

    public event EventHandler? Destroyed;

    public void Start()
    {
        _displayInformation.AdvancedColorInfoChanged += OnAdvancedColorInfoChanged;
        _isColorHandlerAdded = true;

        _displayInformation.Destroyed += OnDestroyed;
        _isDestroyedHandlerAdded = true;
    }

    public string DescribeAdvancedColor() => DisplayDiagnostics.DescribeAdvancedColor(_displayInformation);

    public void Dispose()
    {
        if (_isColorHandlerAdded)
            _displayInformation.AdvancedColorInfoChanged -= OnAdvancedColorInfoChanged;

        if (_isDestroyedHandlerAdded)
            _displayInformation.Destroyed -= OnDestroyed;

        _displayInformation.Dispose();
    }

    /// <summary>
    /// The native sender and args are dropped. Listeners receive this wrapper and EventArgs.Empty.
    /// </summary>
    private void OnAdvancedColorInfoChanged(DisplayInformation sender, object args) =>
        AdvancedColorInfoChanged?.Invoke(this, EventArgs.Empty);

    private void OnDestroyed(DisplayInformation sender, object args) =>
        Destroyed?.Invoke(this, EventArgs.Empty);
}
