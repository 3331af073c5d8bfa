/*
 * Two item kinds declared on one line; AudioOutput is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.Views.MixingTable;

internal enum ItemType { AudioOutput, MixSettings }
