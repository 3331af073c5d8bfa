using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;

namespace Obvoto.BaseClasses.WinUI.Caching;

/// <summary>
/// <see cref="IRemoteFileCache"/> implementation. Roots all cache operations under
/// <see cref="IApplicationEnvironment.TmpDirectory"/> and fetches via the injected
/// <see cref="HttpClient"/>.
/// </summary>
internal sealed class RemoteFileCache(HttpClient httpClient, IFileSystem fileSystem, IApplicationEnvironment appEnvironment, ILogger<RemoteFileCache> logger) : IRemoteFileCache
{
    private readonly HttpClient _httpClient = httpClient;
    private readonly IFileSystem _fileSystem = fileSystem;
    private readonly ILogger<RemoteFileCache> _logger = logger;

    /// <summary>
    /// Captured once at construction; later changes to TmpDirectory don't move the cache.
    /// </summary>
    private string CacheRoot { get; } = appEnvironment.TmpDirectory;

    /// <inheritdoc />
    public async Task<Uri?> EnsureAsync(string relativePath, Uri remoteUrl, RemoteFileCacheOptions options, CancellationToken cancellationToken = default)
    {
        // Resolve the output path from the caller's local shape before deciding how to fetch. The
        // caller already knows where it wants the artifact; only the way to obtain it varies by
        // remote URI shape. Unsupported URI shapes never fetch, but can still resolve an existing
        // local copy.
        string? filePath = ResolvePath(relativePath);
        // The path escapes the cache root, so nothing is fetched or resolved.
        if (filePath is null)
        {
            return null;
        }

        // Checked before the scheme, so an existing copy is returned for any URI shape.
        if (options.SkipIfExists && _fileSystem.File.Exists(filePath))
        {
            return new Uri(filePath, UriKind.Absolute);
        }

        if (!IsFetchable(remoteUrl))
        {
            return TryResolveLocalPath(filePath);
        }

        // Writing through a temp file plus Move keeps the last complete copy in place if a fetch fails.
        string directory = _fileSystem.Path.GetDirectoryName(filePath)!;
        // The temp file sits beside the target, so Move stays within one directory. The GUID name
        // keeps concurrent fetches of the same path from sharing a temp file.
        string tempPath = _fileSystem.Path.Combine(directory, $"{Guid.NewGuid():N}.tmp");

        try
        {
            _fileSystem.Directory.CreateDirectory(directory);

            // The using block closes the temp file before Move, so only a fully written copy is
            // moved into place.
            using (FileSystemStream stream = _fileSystem.File.Create(tempPath))
            {
                if (remoteUrl.Scheme == Uri.UriSchemeFile)
                {
                    using FileSystemStream source = _fileSystem.File.OpenRead(remoteUrl.LocalPath);
                    await source.CopyToAsync(stream, cancellationToken);
                }
                else
                {
                    await _httpClient.DownloadFileAsync(remoteUrl, stream, cancellationToken: cancellationToken);
                }
            }

            // No integrity check: callers that require verification layer that on top; the
            // mutable feeds this cache serves legitimately change between fetches.
            _fileSystem.File.Move(tempPath, filePath, options.OverwriteExisting);

            return new Uri(filePath, UriKind.Absolute);
        }
        catch (Exception ex)
        {
            // Best-effort cache: a failed refresh still falls back to any stale copy already on
            // disk, so downstream readers always see either the latest content or the last
            // known-good content. Cleanup of the partial temp is also best-effort.
            _logger.LogWarning(ex, "Failed to cache file from {Url} to {Path}", remoteUrl, filePath);
            TryCleanupTemp(tempPath);
            // This also covers cancellation and a Move refused because the target exists while
            // OverwriteExisting is false. Both return the copy already on disk instead of
            // throwing.
            return TryResolveLocalPath(filePath);
        }
    }

    /// <inheritdoc />
    public Uri? TryResolveLocal(string relativePath)
    {
        string? filePath = ResolvePath(relativePath);
        return filePath is not null ? TryResolveLocalPath(filePath) : null;
    }

    /// <inheritdoc />
    public void Delete(string relativePath)
    {
        string? filePath = ResolvePath(relativePath);
        if (filePath is null)
        {
            return;
        }

        try
        {
            // A missing copy is a no-op. Delete failures are logged, never thrown.
            if (_fileSystem.File.Exists(filePath))
            {
                _fileSystem.File.Delete(filePath);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to delete cached file {Path}", filePath);
        }
    }

    /// <summary>
    /// Only these three schemes are ever fetched; every other scheme only resolves an existing
    /// copy.
    /// </summary>
    private static bool IsFetchable(Uri url) =>
        url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps || url.Scheme == Uri.UriSchemeFile;

    private Uri? TryResolveLocalPath(string filePath) =>
        _fileSystem.File.Exists(filePath) ? new Uri(filePath, UriKind.Absolute) : null;

    private string? ResolvePath(string relativePath)
    {
        // Path.Combine with an absolute second arg returns that arg, which would let a crafted
        // relativePath escape the cache root. Normalize both, then prefix-check the result so
        // callers cannot write outside TmpDirectory even if their <c>relativePath</c> is hostile.
        // The trailing separator on the prefix check stops sibling directories like
        // "PluginCache2" from spuriously matching a root of "PluginCache".
        string cacheRoot = _fileSystem.Path.GetFullPath(CacheRoot);
        string resolved = _fileSystem.Path.GetFullPath(_fileSystem.Path.Combine(cacheRoot, relativePath));
        // The prefix always ends in one separator, whether or not the root already had one.
        string prefix = cacheRoot.EndsWith(_fileSystem.Path.DirectorySeparatorChar)
            ? cacheRoot
            : cacheRoot + _fileSystem.Path.DirectorySeparatorChar;

        // Compared case-insensitively because Windows paths differ only by case refer to the same
        // file.
        if (!resolved.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
        {
            _logger.LogWarning("Rejected cache path {RelativePath} that escapes the cache root", relativePath);
            return null;
        }

        return resolved;
    }

    private void TryCleanupTemp(string tempPath)
    {
        try
        {
            if (_fileSystem.File.Exists(tempPath))
            {
                _fileSystem.File.Delete(tempPath);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to clean up cache temp file {Path}", tempPath);
        }
    }
}
