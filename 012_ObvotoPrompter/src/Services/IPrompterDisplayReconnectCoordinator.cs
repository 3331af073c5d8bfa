/*
 * Schedules a display reconnect for a device, given a candidate display, a predicate and an async
 * reconnect callback. Stop halts it.
 */
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Services;

internal interface IPrompterDisplayReconnectCoordinator
{
    void Schedule(PrompterDeviceId deviceId, DisplayAreaInfo candidate, Func<bool> canReconnect, Func<DisplayAreaInfo, Task> reconnectAsync);
    void Stop();
}
