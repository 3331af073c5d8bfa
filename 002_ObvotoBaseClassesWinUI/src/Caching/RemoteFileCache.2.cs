using System.IO.Abstractions;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.WinUI.Caching;

/// <summary>
/// Defines behavior for downloading and storing remote files (e.g. plugin icons) in a per-application cache.
/// Cached files live under the application's tmp directory. Callers should key the file by a
/// <c>processedFilename</c> that changes whenever the source content changes (typically a version number)
/// so users automatically refetch updated assets.
/// </summary>
public sealed record RemoteFileCacheOptions
{
    /// <summary>
    /// When <c>true</c>, an existing cached file is treated as fresh and no fetch is attempted.
    /// Pair with a version-keyed <c>processedFilename</c> so the file is replaced whenever its source changes.
    /// Defaults to <c>false</c> (always re-fetch the URL).
    /// </summary>
    public bool SkipIfExists { get; init; }

    /// <summary>
    /// When <c>true</c> (default), the freshly downloaded file replaces any existing destination.
    /// When <c>false</c>, an existing destination wins; the call still returns the existing path.
    /// </summary>
    public bool OverwriteExisting { get; init; } = true;
}

internal sealed class RemoteFileCache : IRemoteFileCache
{
    private readonly HttpClient http;
    private readonly IFileSystem fileSystem;
    private readonly ILogger<RemoteFileCache> logger;

    public RemoteFileCache(HttpClient httpClient, IFileSystem fileSystem, IApplicationEnvironment appEnvironment, ILogger<RemoteFileCache> logger)
    {
        http = httpClient;
        this.fileSystem = fileSystem;
        this.logger = logger;
        CacheRoot = appEnvironment.TmpDirectory;
    }

    private string CacheRoot { get; }

    public async Task<Uri?> EnsureAsync(string relativePath, Uri remoteUrl, RemoteFileCacheOptions options, CancellationToken cancellationToken = default)
    {
        string? filePath = ResolvePath(relativePath);
        if (filePath is null)
        {
            return null;
        }

        // This runs before the scheme check, so an existing file is returned for any URL.
        if (options.SkipIfExists && fileSystem.File.Exists(filePath))
        {
            return new Uri(filePath, UriKind.Absolute);
        }

        // Schemes other than http, https and file never fetch; only an existing copy is returned.
        if (!IsFetchable(remoteUrl))
        {
            return TryResolveLocalPath(filePath);
        }

        string directory = fileSystem.Path.GetDirectoryName(filePath)!;
        // The temp file sits beside the destination, so the Move is a rename within one directory.
        // Readers never see a half-written file.
        string tempPath = fileSystem.Path.Combine(directory, $"{Guid.NewGuid():N}.tmp");

        try
        {
            fileSystem.Directory.CreateDirectory(directory);
            // The using block closes the temp stream before Move, which fails on a file that is
            // still open.
            using (var destination = fileSystem.File.Create(tempPath))
            {
                if (remoteUrl.Scheme == Uri.UriSchemeFile)
                {
                    using var source = fileSystem.File.OpenRead(remoteUrl.LocalPath);
                    await source.CopyToAsync(destination, cancellationToken);
                }
                else
                {
                    await http.DownloadFileAsync(remoteUrl, destination, cancellationToken: cancellationToken);
                }
            }

            // When OverwriteExisting is false and the destination exists, Move throws. The catch
            // then deletes the temp file and returns the existing path, also logging a warning.
            fileSystem.File.Move(tempPath, filePath, options.OverwriteExisting);
            return new Uri(filePath, UriKind.Absolute);
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to cache file from {Url} to {Path}", remoteUrl, filePath);
            TryCleanupTemp(tempPath);
            return TryResolveLocalPath(filePath);
        }
    }

    public Uri? TryResolveLocal(string relativePath)
    {
        string? filePath = ResolvePath(relativePath);
        return filePath is null ? null : TryResolveLocalPath(filePath);
    }

    public void Delete(string relativePath)
    {
        string? filePath = ResolvePath(relativePath);
        if (filePath is null)
        {
            return;
        }

        try
        {
            if (fileSystem.File.Exists(filePath))
            {
                fileSystem.File.Delete(filePath);
            }
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to delete cached file {Path}", filePath);
        }
    }

    private static bool IsFetchable(Uri url) =>
        url.Scheme == Uri.UriSchemeHttp
        || url.Scheme == Uri.UriSchemeHttps
        || url.Scheme == Uri.UriSchemeFile;

    private Uri? TryResolveLocalPath(string filePath)
    {
        return fileSystem.File.Exists(filePath) ? new Uri(filePath, UriKind.Absolute) : null;
    }

    private string? ResolvePath(string relativePath)
    {
        string root = fileSystem.Path.GetFullPath(CacheRoot);
        // GetFullPath collapses ".." segments before the prefix check. An absolute relativePath
        // makes Combine ignore the root, so the check below rejects it.
        string combined = fileSystem.Path.GetFullPath(fileSystem.Path.Combine(root, relativePath));
        // The trailing separator keeps a sibling such as "cacheX" from passing as inside "cache".
        // It also rejects a path that resolves to the root itself, so an empty or "." relativePath
        // returns null.
        string rootPrefix = root.EndsWith(fileSystem.Path.DirectorySeparatorChar) ? root : root + fileSystem.Path.DirectorySeparatorChar;

        if (!combined.StartsWith(rootPrefix, StringComparison.OrdinalIgnoreCase))
        {
            logger.LogWarning("Rejected cache path {RelativePath} that escapes the cache root", relativePath);
            return null;
        }

        return combined;
    }

    private void TryCleanupTemp(string tempPath)
    {
        try
        {
            if (fileSystem.File.Exists(tempPath))
            {
                fileSystem.File.Delete(tempPath);
            }
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to clean up cache temp file {Path}", tempPath);
        }
    }
}
