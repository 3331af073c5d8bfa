/*
 * Restore phases valued 0 to 4 in declaration order; Normal is the default.
 */
namespace Obvoto.WaveLink.ViewModels.Obs;

internal enum ObsRestorePhase
{
    Normal,
    Computing,
    DiffPreview,
    Applying,
    Complete,
}
