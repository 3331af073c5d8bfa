/*
 * Fourteen toast kinds valued 0 to 13 in declaration order, with SoundDeleted as the default.
 * Single and plural forms, such as SoundDeleted and SoundsDeleted, are separate members.
 */
namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal enum SoundboardToastKind
{
    SoundDeleted,
    SoundsDeleted,
    FileMissing,
    ChannelAdded,
    SoundboardChannelAdded,
    Relinked,
    RelinkFailed,
    SoundsImported,
    NotAudioFile,
    NoAudioFiles,
    DownloadFailed,
    SourceNotAllowed,
    ShufflePlaying,
    ShuffleNothingPlayable,
}
