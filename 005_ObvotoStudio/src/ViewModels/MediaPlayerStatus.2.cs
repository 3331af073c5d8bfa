/*
 * Player states. Stopped is the first member, so an unset value equals Stopped.
 */
namespace Obvoto.Studio.ViewModels;

public enum MediaPlayerStatus
{
    Stopped,
    Failed,
    Opening,
    Playing,
}
