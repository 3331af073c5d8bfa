namespace Obvoto.BaseClasses.WinUI.Caching;

/// <summary>
/// Keeps local copies of remote files below the application's temporary directory.
/// </summary>
public interface IRemoteFileCache
{
    /// <summary>
    /// Ensures a local copy of <paramref name="remoteUrl"/> exists at <paramref name="relativePath"/> below the cache root.
    /// </summary>
    /// <param name="relativePath">The cache-relative path of the local copy.</param>
    /// <param name="remoteUrl">The source of the file.</param>
    /// <param name="options">The fetch policy.</param>
    /// <param name="cancellationToken">Cancellation token for the fetch.</param>
    /// <returns>The URI of the local copy, or <see langword="null"/> when none is available.</returns>
    Task<Uri?> EnsureAsync(string relativePath, Uri remoteUrl, RemoteFileCacheOptions options, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the URI of an existing local copy without fetching.
    /// </summary>
    /// <param name="relativePath">The cache-relative path of the local copy.</param>
    /// <returns>The URI of the local copy, or <see langword="null"/> when none exists.</returns>
    Uri? TryResolveLocal(string relativePath);

    /// <summary>
    /// Deletes the local copy, if any.
    /// </summary>
    /// <param name="relativePath">The cache-relative path of the local copy.</param>
    void Delete(string relativePath);
}
