/*
 * Two panel layouts; Vertical is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal enum ChannelPanelOrientation
{
    Vertical,
    Horizontal
}
