using System.Globalization;
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

/// <summary>
/// The expiration of a time-limited build. The expiration instant is the UTC date the build
/// carries in its assembly metadata under <see cref="ExpirationMetadataKey"/>; a build without it
/// is not time-limited and never expires. The clock only moves forward: the latest instant seen
/// from the local clock or from a trusted server counts, so setting the local clock back does not
/// lift an expiration, and a clock seen going back is logged.
/// </summary>
internal sealed class BuildExpirationService : IBuildExpirationService
{
    internal const string ExpirationMetadataKey = "BuildExpirationDateUtc";

    /// <summary>Clock corrections smaller than this are normal (time sync) and not logged.</summary>
    private static readonly TimeSpan _clockSkewTolerance = TimeSpan.FromMinutes(5);

    private readonly IServerTimeProvider _serverTime;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<BuildExpirationService> _log;
    private readonly Lock _lock = new();
    private DateTimeOffset _latestTrustedUtcNow = DateTimeOffset.MinValue;
    private bool _isExpired;

    public BuildExpirationService(IServerTimeProvider serverTime, TimeProvider timeProvider, ILogger<BuildExpirationService> log)
        : this(ReadExpirationDate(Assembly.GetEntryAssembly()), serverTime, timeProvider, log)
    {
    }

    internal BuildExpirationService(DateTimeOffset expirationDateUtc, IServerTimeProvider serverTime, TimeProvider timeProvider, ILogger<BuildExpirationService> log)
    {
        ExpirationDateUtc = expirationDateUtc;
        _serverTime = serverTime;
        _timeProvider = timeProvider;
        _log = log;
    }

    public DateTimeOffset ExpirationDateUtc { get; }

    public bool IsExpired
    {
        get
        {
            using (_lock.EnterScope())
                return _isExpired;
        }
    }

    public event EventHandler? ExpirationTripped;

    public bool CheckAndRecord() => Record(_timeProvider.GetUtcNow(), "local clock");

    public async Task<bool> RefreshFromServerAsync(CancellationToken cancellationToken)
    {
        if (await _serverTime.TryGetServerUtcNowAsync(cancellationToken).ConfigureAwait(false) is not { } serverUtcNow)
        {
            return false;
        }

        Record(serverUtcNow, "server");
        return true;
    }

    /// <summary>
    /// Takes a clock reading and returns whether the build has expired; raises
    /// <see cref="ExpirationTripped"/> the first time it has.
    /// </summary>
    private bool Record(DateTimeOffset utcNow, string source)
    {
        bool tripped;
        bool isExpired;
        using (_lock.EnterScope())
        {
            if (utcNow + _clockSkewTolerance < _latestTrustedUtcNow)
            {
                _log.LogWarning("The {Source} reads {Now:O}, earlier than the {Latest:O} seen before; the later time counts",
                    source, utcNow, _latestTrustedUtcNow);
            }

            if (utcNow > _latestTrustedUtcNow)
            {
                _latestTrustedUtcNow = utcNow;
            }

            isExpired = _latestTrustedUtcNow >= ExpirationDateUtc;
            tripped = isExpired && !_isExpired;
            _isExpired = isExpired;
        }

        if (tripped)
        {
            _log.LogWarning("The build expired on {Expiration:O}", ExpirationDateUtc);
            ExpirationTripped?.Invoke(this, EventArgs.Empty);
        }

        return isExpired;
    }

    private static DateTimeOffset ReadExpirationDate(Assembly? assembly)
    {
        var value = assembly?.GetCustomAttributes<AssemblyMetadataAttribute>()
            .FirstOrDefault(attribute => attribute.Key == ExpirationMetadataKey)?.Value;
        return DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var expiration)
            ? expiration.ToUniversalTime()
            : DateTimeOffset.MaxValue;
    }
}
