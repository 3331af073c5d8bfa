/*
 * Kinds of entry in a channel option list, header included; MixesChannelsHeader is 0.
 */
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal enum SoundboardChannelOptionKind
{
    MixesChannelsHeader,

    Soundboard,

    Existing,

    AddNew,
}
