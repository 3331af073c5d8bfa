/*
 * Declares a clock contract: a local time zone, current UTC readings, intake of observed UTC
 * values and a cancellable asynchronous server refresh.
 */
using System;

namespace Obvoto.BaseClasses.Core.Time;

public interface ITrustedClock
{
    TimeZoneInfo LocalTimeZone { get; }
    DateTimeOffset GetEffectiveUtcNow();
    DateTimeOffset RecordNow();
    DateTimeOffset Observe(DateTimeOffset observedUtc);
    System.Threading.Tasks.Task<DateTimeOffset> RefreshFromServerAsync(System.Threading.CancellationToken cancellationToken);
}
