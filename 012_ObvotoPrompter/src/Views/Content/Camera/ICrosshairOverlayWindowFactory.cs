/*
 * Factory contract that produces crosshair overlay windows.
 */
namespace Obvoto.Prompter.Views.Content.Camera;

internal interface ICrosshairOverlayWindowFactory
{
    ICrosshairOverlayWindow Create();
}
