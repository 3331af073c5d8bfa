/*
 * Two import steps; Pick is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal enum SoundImportStep
{
    Pick,
    Review,
}
