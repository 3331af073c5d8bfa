/*
 * Run states with no Invalid member, so Started (0) is the default value.
 */
namespace Obvoto.EventTracking;

public enum StartStopPausedState
{
    Started = 0,
    Stopped = 1,
    Paused = 2,
    Running = 3
}
