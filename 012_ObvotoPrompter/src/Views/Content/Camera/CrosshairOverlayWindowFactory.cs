/*
 * Creates crosshair overlay windows, giving each one its own logger whose category is the
 * CrosshairOverlayWindow type.
 */
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Views.Content.Camera;

internal sealed class CrosshairOverlayWindowFactory : ICrosshairOverlayWindowFactory
{
    private ILoggerFactory _loggerFactory;

    public CrosshairOverlayWindowFactory(ILoggerFactory loggerFactory)
    {
        _loggerFactory = loggerFactory;
    }
    public ICrosshairOverlayWindow Create()
    {
        return new CrosshairOverlayWindow(_loggerFactory.CreateLogger<CrosshairOverlayWindow>());
    }
}
