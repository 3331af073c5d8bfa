/*
 * Icon alignment sides; Left is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.Views.Resources;

internal enum HorizontalIconAlignment
{
    Left,
    Right
}
