namespace Obvoto.BaseClasses.Core;

/// <summary>Holds an <see cref="AsyncMutex"/> until disposed: <c>using var guard = await LockGuard.LockAsync(mutex);</c>.</summary>
public readonly struct LockGuard : IDisposable
{
    private readonly IDisposable? _release;

    private LockGuard(IDisposable release) => _release = release;

    /// <summary>Waits for <paramref name="mutex"/> and takes it.</summary>
    public static async Task<LockGuard> LockAsync(AsyncMutex mutex, CancellationToken cancellationToken = default)
        => new(await mutex.LockAsync(cancellationToken).ConfigureAwait(false));

    /// <summary>Blocks until <paramref name="mutex"/> is free and takes it.</summary>
    public static LockGuard Lock(AsyncMutex mutex) => new(mutex.LockAsync().GetAwaiter().GetResult());

    public void Dispose() => _release?.Dispose();
}
