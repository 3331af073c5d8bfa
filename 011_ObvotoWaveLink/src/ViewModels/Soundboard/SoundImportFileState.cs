/*
 * Load status of one import file: ready, still decoding, or unreadable.
 */
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal enum SoundImportFileState
{
	Ready,
	Decoding,
	CantRead,
}
