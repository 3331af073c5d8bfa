using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Studio.Services;

/// <summary>
/// Provides a trusted server timestamp for refreshing the embedded expiration clock.
/// </summary>
internal interface IServerTimeProvider
{
    /// <summary>
    /// Gets the current UTC time from the server, or null on any error.
    /// </summary>
    Task<DateTimeOffset?> TryGetServerUtcNowAsync(CancellationToken cancellationToken);
}
