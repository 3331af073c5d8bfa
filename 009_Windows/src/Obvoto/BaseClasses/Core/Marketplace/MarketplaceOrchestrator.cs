/*
 * Turns marketplace deeplinks into installed items: a download link first makes sure the user is
 * logged in (waiting up to five minutes for a sign-in), then gets a valid access token, fetches
 * download info and runs the download, while an OAuth link is handed to the OAuth handler. After a
 * successful download, ProcessDownloadedItemAsync builds the item description from the download
 * map, unpacks zip archives and passes the files with FileExtension2HandlerMap to
 * MarketplaceFileHandler. TryResolveDestinationPath maps prefixed destination paths onto folders
 * supplied by derived classes and refuses results that leave those folders. The download manager's
 * last-download state is shared between calls, so reading it back is serialized by _downloadLock.
 */
using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.Marketplace.Extensions;
using Obvoto.BaseClasses.Core.Marketplace.Shared.Brokers;
using Obvoto.BaseClasses.Core.Models;
using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// Base class for marketplace item orchestration (deeplink handling, download coordination, destination path resolution).
///
/// Derived classes provide handler registration and resolution of destination folder IDs.
/// </summary>
public abstract class MarketplaceOrchestrator
{
    private readonly ILogger _log;
    private readonly IZipFileHelper _zipFile;
    private readonly IFileSystem _fileSystem;

    /// <summary>
    /// keeps the next download from taking over the download manager's last-download state before this one has read it
    /// </summary>
    private readonly SemaphoreSlim _downloadLock = new(1, 1);

    /// <summary>
    /// The download manager is cached from the marketplace at construction; the download and its
    /// last-download state are read through this field, while link parsing goes through
    /// BasicMarketplace.DownloadManager.
    /// </summary>
    protected readonly IBasicMarketplace BasicMarketplace;
    protected readonly IMarketplaceDownloadManager MarketplaceDownloadManager;
    protected readonly MarketplaceFileHandler FileHandler;

    /// <summary>
    /// Called when a download link is received but the user is not logged in.
    /// Derived classes should start the login/SSO flow.
    /// </summary>
    protected abstract Task OnLoginRequiredAsync();

    /// <summary>
    /// Derived classes register product-specific handlers here.
    /// </summary>
    protected abstract void SetupDownloadedItemHandlers();

    /// <summary>
    /// Variant ID prefixes for destination folders this context handles.
    /// </summary>
    protected abstract IReadOnlyList<string> DestinationFolderIds { get; }

    /// <summary>
    /// Resolves a destination folder ID to an actual file system path.
    /// Called only for IDs in <see cref="DestinationFolderIds"/>.
    /// </summary>
    protected abstract string ResolveDestinationFolderId(string folderId);

    /// <summary>
    /// Passed unchanged to the FileHandler processing calls; as a plain Dictionary with string
    /// keys, lookups are ordinal and case-sensitive unless the handler applies its own matching.
    /// </summary>
    protected readonly Dictionary<string, Func<string, MarketplaceDataStructures.ItemInfo, Task<int>>> FileExtension2HandlerMap = new();

    protected MarketplaceOrchestrator(IBasicMarketplace marketplace, MarketplaceFileHandler fileHandler, IZipFileHelper zipFile, IFileSystem fileSystem, ILogger log)
    {
        BasicMarketplace = marketplace;
        MarketplaceDownloadManager = marketplace.DownloadManager;
        FileHandler = fileHandler;
        _zipFile = zipFile;
        _fileSystem = fileSystem;
        _log = log;
    }

    /// <summary>
    /// Handles a deeplink. A download link starts the login → download → install pipeline;
    /// an OAuth response is passed to the OAuth handler.
    /// </summary>
    public async Task HandleDeepLinkAsync(Uri responseUri, CancellationToken cancellationToken = default)
    {
        _log.LogInformation("Start handle Deeplink");
        // Download links are checked before OAuth responses, so a link matching both takes the
        // download path; a link matching neither is only logged as started.
        if (BasicMarketplace.DownloadManager.IsDownloadSchemeLink(responseUri))
        {
            _log.LogInformation("Deeplink is download link");
            if (!BasicMarketplace.Users.IsLogged())
            {
                _log.LogInformation("User is not logged in — invoking OnLoginRequiredAsync to trigger the sign-in flow");

                // Continuations run asynchronously so that completing the source inside the event
                // handler does not run the rest of the pipeline inline on the thread raising
                // LoginStatusChanged.
                var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

                void OnLoginChanged(object? sender, bool loggedIn)
                {
                    // Logout notifications are ignored, and TrySetResult tolerates repeated login
                    // events after the first.
                    if (loggedIn)
                        tcs.TrySetResult(true);
                }

                // Subscribing before OnLoginRequiredAsync is called means a login that finishes
                // during that call still completes the wait.
                BasicMarketplace.Users.LoginStatusChanged += OnLoginChanged;
                try
                {
                    await OnLoginRequiredAsync();
                    _log.LogDebug("OnLoginRequiredAsync returned; waiting for LoginStatusChanged (or existing login)");
                    // Rechecking here avoids waiting out the five-minute timeout when the login
                    // already finished before or during OnLoginRequiredAsync.
                    if (!BasicMarketplace.Users.IsLogged())
                    {
                        using var loginTimeout = new CancellationTokenSource(TimeSpan.FromMinutes(5));
                        // The linked token fires on whichever comes first, the caller's
                        // cancellation or the timeout.
                        using var combined = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, loginTimeout.Token);

                        try
                        {
                            await tcs.Task.WaitAsync(combined.Token);
                            _log.LogInformation("Login completed — resuming download pipeline");
                        }
                        catch (OperationCanceledException)
                        {
                            // The cause is told apart by checking the timeout source; either way
                            // the link is dropped and nothing is downloaded.
                            _log.LogWarning(loginTimeout.IsCancellationRequested
                                ? "Login wait timed out after 5 minutes. The download link will not be processed."
                                : "HandleDeepLinkAsync was cancelled by the caller while waiting for login.");
                            return;
                        }
                    }
                    else
                    {
                        _log.LogDebug("User was already logged in after OnLoginRequiredAsync returned — skipping wait");
                    }
                }
                finally
                {
                    // Runs on every exit, including the early return, so the handler and its
                    // completion source are not kept alive by the event.
                    BasicMarketplace.Users.LoginStatusChanged -= OnLoginChanged;
                }
            }

            if (BasicMarketplace.Users.IsLogged())
            {
                var token = await BasicMarketplace.Tokens.GetValidTokenAsync();
                // A null token or an empty access token ends processing with only an error log.
                if (token != null && !string.IsNullOrEmpty(token.AccessToken))
                {
                    _log.LogInformation("Start Download");
                    var deeplinkInfo = BasicMarketplace.DownloadManager.GetDeeplinkSchemeInfo(responseUri);
                    if (deeplinkInfo == null)
                    {
                        _log.LogError("No valid download info in the link");
                        return;
                    }
                    // Download info is fetched outside the lock, so only the download itself and
                    // the read of its result path are serialized.
                    var downloadInfo = await BasicMarketplace.NetworkAccessManager.GetDownloadInfoAsync(token.AccessToken, deeplinkInfo.VariantID);
                    bool success;
                    string downloadedFilePath;
                    // This wait does not observe cancellationToken; a second link blocks here
                    // until the running download completes.
                    await _downloadLock.WaitAsync();
                    try
                    {
                        success = await MarketplaceDownloadManager.StartDownloadAsync(downloadInfo, deeplinkInfo, token.AccessToken);
                        // Read while still holding the lock, so another download cannot replace
                        // the path before it is captured.
                        downloadedFilePath = MarketplaceDownloadManager.LastDownloadedFilePath;
                    }
                    finally
                    {
                        _downloadLock.Release();
                    }

                    if (success)
                    {
                        _log.LogInformation("download finished");

                        // The processing path was read back from the download manager's
                        // last-download state before the next download could take it over; the
                        // variant ID is this link's own.
                        if (MarketplaceDownloadManager.LastDeeplinkSchemeInfo != null &&
                            downloadedFilePath != null)
                        {
                            // Processing errors, including zip extraction failures, are caught and
                            // logged so the processing info below is still removed.
                            try
                            {
                                await ProcessDownloadedItemAsync(deeplinkInfo.VariantID,
                                                                 downloadedFilePath);
                            }
                            catch (Exception ex)
                            {
                                _log.LogError(ex, "Error processing downloaded item");
                            }

                            // Cleanup is keyed by this link's own variant ID and runs whatever the
                            // processing outcome was.
                            if (MarketplaceDownloadManager.RemoveDownloadProcessingInfo(deeplinkInfo.VariantID))
                            {
                                _log.LogInformation("remove download processing info");
                            }
                            else
                            {
                                _log.LogError("fail to remove download processing info");
                            }
                        }
                        else
                        {
                            _log.LogError("download info is missing");
                        }
                    }
                    else
                    {
                        _log.LogError("download fails");

                        // A failed download also clears its processing info, but only when the
                        // manager still holds last-link info.
                        if (MarketplaceDownloadManager.LastDeeplinkSchemeInfo != null)
                        {
                            if (MarketplaceDownloadManager.RemoveDownloadProcessingInfo(deeplinkInfo.VariantID))
                            {
                                _log.LogInformation("remove download processing info");
                            }
                            else
                            {
                                _log.LogError("fail to remove download processing info");
                            }
                        }
                        else
                        {
                            _log.LogError("download info is missing");
                        }
                    }
                }
                else
                {
                    _log.LogError("No valid access token, cannot start to download asset");
                }
            }
        }
        else if (BasicMarketplace.OAuth.IsOAuthResponse(responseUri))
        {
            // OAuth redirects only report success or failure to the log; nothing is returned to
            // the caller.
            var okay = await BasicMarketplace.OAuth.HandleOAuthRedirectAsync(responseUri);
            if (okay)
            {
                _log.LogInformation("Handle OAuth response succeed");
            }
            else
            {
                _log.LogError("Handle OAuth response failed");
            }
        }
    }

    /// <summary>
    /// Returns false only when the variant is missing from the download map; once the item has been
    /// dispatched it returns true, even if deleting the zip afterwards fails.
    /// </summary>
    public async Task<bool> ProcessDownloadedItemAsync(string variantID, string filePath)
    {
        _log.LogInformation("process downloaded item: {inFilePath}", filePath);
        if (!MarketplaceDownloadManager.VariantID2DownloadInfoMap.TryGetValue(variantID, out var downloadInfoExt))
        {
            _log.LogError("Error: Variant ID not found in download map.");
            return false;
        }

        var downloadInfo = downloadInfoExt.DownloadInfo;
        string destPath = string.Empty;
        // With no metadata or no Windows destination, the item carries an empty DestinationPath.
        if (downloadInfo.Metadata != null && downloadInfo.Metadata.WinDestinationPath != null)
        {
            destPath = downloadInfo.Metadata.WinDestinationPath;
        }

        var itemInfoFromEntitlements = new MarketplaceDataStructures.ItemInfo()
        {
            DestinationPath = destPath,
            NameFromMarketplace = downloadInfo.ProductName,
            Version = downloadInfoExt.VersionReformatted
        };

        // The match is case-insensitive, so "pack.ZIP" is unpacked as well.
        if (filePath.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
        {
            _log.LogDebug("Downloaded zip file: {Path}", filePath);

            // Extracts next to the archive: "C:\dl\pack.zip" becomes the folder
            // "C:\dl\pack.zip.unzipped", which is not removed here.
            string extractPath = filePath + ".unzipped";
            _zipFile.ExtractZipRecursive(filePath, extractPath);

            _log.LogDebug("Extracted to: {extractPath}", extractPath);

            await FileHandler.ProcessUnzippedItemAsync(extractPath, itemInfoFromEntitlements, FileExtension2HandlerMap);

            // The archive is deleted only after the handlers have run; delete failures are logged
            // and never rethrown.
            try
            {
                if (_fileSystem.File.Exists(filePath))
                {
                    _fileSystem.File.Delete(filePath);
                }
                else if (_fileSystem.Directory.Exists(filePath))
                {
                    // Covers a download path that turned out to be a directory rather than a file.
                    _fileSystem.Directory.Delete(filePath, recursive: true);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                _log.LogError(ex, "No permission to delete zip file after extraction: {zipFile}", filePath);
            }
            catch (IOException ex)
            {
                _log.LogError(ex, "IO error deleting zip file after extraction: {zipFile}", filePath);
            }
            catch (Exception ex)
            {
                // The general catch comes last so the more specific permission and IO cases get
                // their own messages.
                _log.LogError(ex, "Failed to delete zip file after extraction: {zipFile}", filePath);
            }
        }
        else
        {
            _log.LogDebug("Downloaded file path: {Path}", filePath);
            // Non-zip downloads are handed over as they are and left on disk.
            await FileHandler.ProcessItemAsync(filePath, itemInfoFromEntitlements, FileExtension2HandlerMap);
        }

        return true;
    }

    /// <summary>
    /// Resolves a marketplace destination path by replacing destination folder ID prefixes
    /// using the derived class's <see cref="ResolveDestinationFolderId"/> method.
    /// </summary>
    public bool TryResolveDestinationPath(string destPath, out string resolvedPath)
    {
        // Prefixes are tried in list order and the first one with a non-empty base path decides
        // the result; matching is case-insensitive and does not require a separator after the
        // prefix. Example: prefix "PRE" with base "C:\Data" turns "PRE/sub/a.txt" into
        // "C:\Data\sub/a.txt".
        foreach (string folderIdProductPair in DestinationFolderIds)
        {
            if (destPath.StartsWith(folderIdProductPair, StringComparison.OrdinalIgnoreCase))
            {
                var basePath = ResolveDestinationFolderId(folderIdProductPair);

                // An empty base path skips this prefix and lets a later prefix try.
                if (!string.IsNullOrEmpty(basePath))
                {
                    // Leading separators are trimmed because Path.Combine returns the second
                    // argument alone when it is rooted, which would drop the base path.
                    string remainingPath = destPath.Substring(folderIdProductPair.Length)
                        .TrimStart(_fileSystem.Path.DirectorySeparatorChar, _fileSystem.Path.AltDirectorySeparatorChar);
                    var combinedPath = _fileSystem.Path.Combine(basePath, remainingPath);
                    if (!IsWithinFolder(basePath, combinedPath))
                    {
                        _log.LogError("Destination path is outside its destination folder: {path}", destPath);
                        // A path that escapes its folder stops the whole search instead of trying
                        // later prefixes, and it ends in the failure result below.
                        break;
                    }

                    resolvedPath = combinedPath;
                    _log.LogInformation("Resolved destination path: {path}", resolvedPath);
                    return true;
                }
            }
        }

        _log.LogError("Could not resolve destination path: {path}", destPath);
        // The out value is always set, so on failure callers get an empty string rather than a
        // partial path.
        resolvedPath = string.Empty;
        return false;
    }

    private bool IsWithinFolder(string basePath, string candidatePath)
    {
        // GetFullPath collapses "." and ".." segments first, so a candidate of "C:\Data\..\Other"
        // is compared as "C:\Other".
        var fullBase = _fileSystem.Path.GetFullPath(basePath);
        var fullCandidate = _fileSystem.Path.GetFullPath(candidatePath);
        var relative = _fileSystem.Path.GetRelativePath(fullBase, fullCandidate);

        // A rooted relative result means the two paths share no root, for example different
        // drives, so the candidate is outside.
        if (_fileSystem.Path.IsPathRooted(relative))
            return false;

        // Only a leading ".." segment counts as leaving the folder: "..\Other" is rejected, while
        // "." (the base itself) and names like "..x" are accepted.
        return relative != ".."
            && !relative.StartsWith(".." + _fileSystem.Path.DirectorySeparatorChar, StringComparison.Ordinal)
            && !relative.StartsWith(".." + _fileSystem.Path.AltDirectorySeparatorChar, StringComparison.Ordinal);
    }
}
