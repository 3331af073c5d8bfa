/*
 * Four restore preview categories, valued 0 to 3 in declaration order.
 */
namespace Obvoto.WaveLink.ViewModels.Settings;

internal enum RestorePreviewCategory
{
    Devices,
    Channels,
    Mixes,
    Sounds
}
