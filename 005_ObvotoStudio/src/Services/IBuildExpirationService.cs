using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Studio.Services;

/// <summary>
/// On-device UTC expiration for time-limited builds.
/// </summary>
internal interface IBuildExpirationService
{
    /// <summary>
    /// Expiration instant in UTC from the embedded package metadata.
    /// </summary>
    DateTimeOffset ExpirationDateUtc { get; }

    /// <summary>
    /// True when the build has already expired.
    /// </summary>
    bool IsExpired { get; }

    /// <summary>
    /// Raised when expiration is tripped.
    /// </summary>
    event EventHandler? ExpirationTripped;

    /// <summary>
    /// Checks expiration and records suspicious clock behavior before the main window shows.
    /// </summary>
    /// <returns>
    /// <c>true</c> when the build has expired and the caller must not show the main window;
    /// <c>false</c> if the caller may continue with the normal main-window launch path.
    /// </returns>
    bool CheckAndRecord();

    /// <summary>
    /// Optionally refresh the on-device clock from a trusted server timestamp.
    /// </summary>
    Task<bool> RefreshFromServerAsync(CancellationToken cancellationToken);
}
