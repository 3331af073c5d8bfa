/*
 * Per-file import states; Decoding is 0, so default(SoundImportFileState) is Decoding.
 */
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal enum SoundImportFileState
{
    Decoding,
    Ready,
    CantRead,
}
