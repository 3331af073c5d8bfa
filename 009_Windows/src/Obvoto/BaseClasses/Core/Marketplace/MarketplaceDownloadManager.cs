using System.IO.Abstractions;
using System.Net;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// plugin manager class to provide the main logic for marketplace extension downloading, caching, and installation.
/// </summary>
public class MarketplaceDownloadManager : IMarketplaceDownloadManager
{
    /// <summary>
    /// This is null until StartDownloadAsync has been called with a non-null deeplink info.
    /// </summary>
    public MarketplaceDataStructures.DeeplinkSchemeInfo LastDeeplinkSchemeInfo =>
        _deeplinkSchemeInfo!;

    internal MarketplaceDataStructures.DeeplinkSchemeInfo _deeplinkSchemeInfo;

    /// <summary>
    /// This is null until a download has got as far as building a file path.
    /// </summary>
    public string LastDownloadedFilePath => _filePath!;

    internal string _filePath;
    private readonly ILogger<MarketplaceDownloadManager> _log;
    private readonly IFileSystem _fileSystem;

    private readonly MarketplaceService _service;

    /// <summary>
    /// contains the download info for the current download task
    /// </summary>
    private DownloadInfo _downloadInfo;

    /// <summary>
    /// lets only one download use the shared fields at a time
    /// </summary>
    private readonly SemaphoreSlim _downloadLock = new(1, 1);

    /// <summary>
    /// name of asset to download, formatted for display command line
    /// </summary>
    private string _displayName;

    /// <summary>
    /// local folder path where downloaded item will be initially saved
    /// </summary>
    private readonly string _downloadFolderPath;

    /// <summary>
    /// local folder path where history of download cache system lies
    /// </summary>
    private readonly string _downloadHistoryFolderPath;

    /// <summary>
    /// manages detailed information of currently active downloads and download history
    /// </summary>
    private readonly DownloaderHistory _downloadHistory;

    /// <summary>
    /// URL scheme used for the deep-linking between StreamDeck SD, Marketplace App, and SD Plugin.
    /// </summary>
    private readonly string _urlScheme;

    /// <summary>
    /// manages network downloads from Marketplace
    /// </summary>
    private readonly MarketplaceNetworkAccessManager _networkAccessManger;

    /// <summary>
    /// Catalog of actively downloading or installing products by Id (variantId)
    /// </summary>
    public Dictionary<string, MarketplaceDataStructures.DownloadInfoExt> VariantID2DownloadInfoMap { get; set; } = new();

    /// <summary>
    /// Constructor, creates a new plugin manager instance.
    /// </summary>
    public MarketplaceDownloadManager(
        MarketplaceService service,
        MarketplaceNetworkAccessManager networkAccessManager,
        MarketplaceConfiguration config,
        IFileSystem fileSystem,
        ILogger<MarketplaceDownloadManager> log
    )
    {
        _service = service;

        // need only schema part, like 'streamdeck-marketplace' and get rid of all other stuff
        _urlScheme = config.UrlScheme.Split(':')[0];

        _fileSystem = fileSystem;
        _log = log;

        // get and setup path to downloads folder
        _downloadFolderPath = _service.DownloadFolder;
        _downloadHistoryFolderPath = _service.CacheFolder;

        _log.LogInformation("Download path: {downloadsPath}", _downloadFolderPath);
        _log.LogInformation("Download history path: {downloadCacheFolder}", _downloadHistoryFolderPath);

        // sets up local destination
        _fileSystem.Directory.CreateDirectory(_downloadFolderPath);
        _fileSystem.Directory.CreateDirectory(_downloadHistoryFolderPath);

        _downloadHistory = new DownloaderHistory(_fileSystem, _downloadHistoryFolderPath);
        // The history entry follows the download: in progress once it starts, so progress counts
        // its bytes read, and failed (and saved) when it fails.
        DownloadStarted += (_, _) => _downloadHistory.SetStatus(_deeplinkSchemeInfo.VariantID, DownloadStatus.Downloading, false);
        DownloadFailed += (_, _) => _downloadHistory.SetStatus(_deeplinkSchemeInfo.VariantID, DownloadStatus.Failed, true);

        // network manager has all URLs to download files
        _networkAccessManger = networkAccessManager;
    }

    /// <summary>
    /// call this to add an entry to the download history or update it if it is already present with the previous
    /// download state.
    /// </summary>
    /// <returns>false if there is invalid data in deeplink scheme or download info, which prevents updating
    /// history.</returns>
    public bool UpdateDownloadHistory()
    {
        if (_deeplinkSchemeInfo == null || _downloadInfo == null)
        {
            _log.LogError("Deeplink info or download info is null");
            return false;
        }

        _log.LogInformation("Start to update download history");
        SupportedFileTypes fileType = SupportedFileTypes.Unknown;
        // Extension types not listed stay Unknown, which makes the display name "[unspecified]".
        if ("vst" == _deeplinkSchemeInfo.ExtensionType)
        {
            fileType = SupportedFileTypes.Vst;
        }
        else if ("presets" == _deeplinkSchemeInfo.ExtensionType)
        {
            fileType = SupportedFileTypes.Preset;
        }
        else if ("luts" == _deeplinkSchemeInfo.ExtensionType)
        {
            fileType = SupportedFileTypes.Lut;
        }
        else if ("backgrounds" == _deeplinkSchemeInfo.ExtensionType)
        {
            fileType = SupportedFileTypes.Background;
        }

        // get human-readable name of asset
        _displayName = CacheDownloadInfoAndGetDisplayName(
            _deeplinkSchemeInfo.VariantID,
            _downloadInfo,
            fileType
        );

        // placeholder until we get the download headers.
        var entry = new DownloadInfoEntry
        {
            ID = _deeplinkSchemeInfo.VariantID,
            Name = _displayName,
            Type = fileType,
            Status = DownloadStatus.Init,
            Extra = null
        };

        // This size is the denominator for progress. If every entry in the generation has size 0,
        // DownloadProgress returns -1 and the download ends as failed.
        entry.FileSizeBytes = _downloadInfo.FileSize;

        // An entry with this variant ID is created or replaced with status Init before any bytes
        // arrive.
        _downloadHistory.UpdateEntry(entry, true);
        _log.LogInformation("Updated download history for {name}", _displayName);
        return true;
    }

    public record DownloadInformationEvent(string Id, string Name)
    {
    }

    public record DownloadProgressEvent(string Id, string Name, int Percent)
    {
    }

    public event EventHandler<DownloadInformationEvent> DownloadCompleted;

    public event EventHandler<DownloadInformationEvent> DownloadStarted;

    public event EventHandler<DownloadInformationEvent> DownloadFailed;

    public event EventHandler<DownloadProgressEvent> DownloadProgressChanged;


    /// <summary>
    /// Starts to process a deep-linking request: either a download or a install request
    /// </summary>
    public virtual async Task<bool> StartDownloadAsync(DownloadInfo downloadInfo, MarketplaceDataStructures.DeeplinkSchemeInfo deeplinkSchemeInfo, string accessToken)
    {
        if (downloadInfo == null || string.IsNullOrEmpty(downloadInfo.DirectLink))
        {
            _log.LogError("download info is null or direct link is empty");
            return false;
        }

        if (deeplinkSchemeInfo == null)
        {
            _log.LogError("deeplink info is null");
            return false;
        }

        await _downloadLock.WaitAsync();
        try
        {
        // These fields are set before UpdateDownloadHistory, which reads them. They keep this
        // input even if a later step fails.
        _downloadInfo = downloadInfo;
        _deeplinkSchemeInfo = deeplinkSchemeInfo;
        string downloadLink = _downloadInfo.DirectLink;
        if (UpdateDownloadHistory())
        {
            Uri url = new Uri(downloadLink);
            // The name comes from the last URL path segment, URL-decoded. The second GetFileName
            // drops any directory part that decoding exposes, so "a%2F..%2Fx" ends up as "x".
            string? filename = WebUtility.UrlDecode(_fileSystem.Path.GetFileName(url.AbsolutePath));
            filename = _fileSystem.Path.GetFileName(filename);

            // get relative path in a temporary downloads folder
            _filePath = _fileSystem.Path.Combine(_downloadFolderPath, filename ?? "");

            if (string.IsNullOrEmpty(_filePath))
            {
                _log.LogError("File path is null or empty");
                return false;
            }

            if (!IsInsideDownloadFolder(_filePath))
            {
                _log.LogError("File path is outside the download folder: {_filePath}", _filePath);
                return false;
            }

            _log.LogDebug("download to path: {_filePath}", _filePath);

            // tell interested parties a download has started
            DownloadStarted?.Invoke(this, new DownloadInformationEvent(
                _downloadInfo.Metadata?.Id ?? string.Empty,
                _displayName ?? string.Empty));

            int percent = 0;

            try
            {
                using var networkStream = await _networkAccessManger.GetDownloadStreamAsync(url, accessToken);

                if (networkStream == null)
                {
                    _log.LogError("download stream is null");
                    DownloadFailed?.Invoke(this, new DownloadInformationEvent(
                        _downloadInfo.Metadata?.Id ?? string.Empty,
                        _displayName ?? string.Empty));
                    return false;
                }

                // Progress is recomputed once per read, so events come at most once per chunk of
                // up to 1 MB.
                var buffer = new byte[1024 * 1024]; // 1MB
                var totalRead = 0L;

                // FileMode.Create truncates an existing file of the same name. FileShare.None
                // keeps other readers out until the stream is disposed.
                using var fileStream = new FileStream(_filePath, FileMode.Create, FileAccess.Write, FileShare.None);

                // When the history has no entry for this variant, bytes read are not recorded.
                // Progress then reflects only the other entries.
                var downloadInfoEntry = _downloadHistory.GetEntry(_deeplinkSchemeInfo.VariantID);

                int bytesRead;
                while ((bytesRead = await networkStream.ReadAsync(buffer.AsMemory(0, buffer.Length))) > 0)
                {
                    // write buffer to disk
                    await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead));

                    totalRead += bytesRead;

                    if (downloadInfoEntry != null)
                    {
                        downloadInfoEntry.DownloadedBytes = (ulong)totalRead;
                    }

                    var lastPercent = percent;
                    // The percentage covers every entry of the current history generation, not
                    // just this file. It is overall progress.
                    percent = DownloadProgress();
                    // Progress events fire only on a change and only strictly between 0 and 100.
                    // The end of a download is reported through DownloadCompleted or
                    // DownloadFailed instead.
                    if (percent != lastPercent && percent > 0 && percent < 100)
                    {
                        DownloadProgressChanged?.Invoke(this, new DownloadProgressEvent(
                            _downloadInfo.Metadata?.Id ?? string.Empty,
                            _displayName ?? string.Empty,
                            percent));
                    }

                    // persist changes if needed
                    if (downloadInfoEntry != null)
                    {
                        // The second argument is true only once the overall percentage reaches
                        // 100. Every other chunk passes false.
                        if (percent == 100)
                        {
                            _downloadHistory.UpdateEntry(downloadInfoEntry, true);
                        }
                        else
                        {
                            _downloadHistory.UpdateEntry(downloadInfoEntry, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "download failed");
                DownloadFailed?.Invoke(this, new DownloadInformationEvent(
                    _downloadInfo.Metadata?.Id ?? string.Empty,
                    _displayName ?? string.Empty));
                return false;
            }
            // Success depends on the overall percentage, not on this file's byte count. A stream
            // that ends before the declared sizes are reached, or a total of zero (-1), is
            // reported as failed.
            if (percent >= 100)
            {
                _log.LogInformation("files are downloaded to: {filePath}", _filePath);
                DownloadCompleted?.Invoke(this, new DownloadInformationEvent(
                    _downloadInfo.Metadata?.Id ?? string.Empty,
                    _displayName ?? string.Empty));
                return true;
            }
            DownloadFailed?.Invoke(this, new DownloadInformationEvent(
                _downloadInfo.Metadata?.Id ?? string.Empty,
                _displayName ?? string.Empty));
            _log.LogError("download incomplete");
        }
        return false;
        }
        finally
        {
            _downloadLock.Release();
        }
    }

    /// <summary>
    /// Calculate the progress percentage of all downloading assets.
    /// </summary>
    /// <returns>-1 if there is no download active, or progress 0..100% of total Bytes</returns>
    public int DownloadProgress()
    {
        var generation = _downloadHistory.Generation();
        // Only entries of the current generation count. With 200- and 800-byte files, the first
        // finished and 300 bytes of the second read, the result is (200 + 300) * 100 / 1000 = 50.
        var allObjects = _downloadHistory.GetAllEntries()?.Where(info => info.Generation == generation).ToList();
        ulong totalRequestedBytes = 0;
        ulong downloadBytes = 0;

        if (allObjects != null)
        {
            totalRequestedBytes = allObjects.Where(info => info.Generation == generation)
                .Aggregate<DownloadInfoEntry, ulong>(0, (last, info) => last + info.FileSizeBytes);
            // Finished entries count at their full size whatever DownloadedBytes holds.
            downloadBytes = allObjects.Where(info => info.Generation == generation)
            .Aggregate<DownloadInfoEntry, ulong>(0, (last, info) => last + (info.HasFinished() ? info.FileSizeBytes : info.DownloadedBytes));
        }
        else
        {
            // Return that there is no download active
            return -1;
        }

        // A zero total would divide by zero, so it is treated like no active download.
        if (totalRequestedBytes == 0)
        {
            return -1;
        }

        // Integer division truncates, so 999 of 1000 bytes gives 99. The value is 100 only once
        // every requested byte is in.
        ulong percent = downloadBytes * 100 / totalRequestedBytes;

        // Every call also rewrites the status of all current-generation entries, to Completed at
        // 100 and otherwise to Downloading.
        if (percent >= 100)
        {
            allObjects.Where(info => info.Generation == generation).ToList().ForEach(info => {
                info.Status = DownloadStatus.Completed;
            });
        }
        else
        {
            allObjects.Where(info => info.Generation == generation).ToList().ForEach(info => {
                info.Status = DownloadStatus.Downloading;
            });
        }

        // Clamped because downloaded bytes can exceed the declared sizes when a stream is longer
        // than announced.
        return (int)Math.Clamp((long)percent, 0, 100);
    }

    /// <summary>
    /// DownloadInfo from the MarketplaceAPI is quite a complex dictionary. This method uses the known attributes of
    /// asset type to get the human-readable information, and stores it in the dictionary.
    /// </summary>
    public string CacheDownloadInfoAndGetDisplayName(
        string variantID,
        DownloadInfo downloadInfo,
        SupportedFileTypes fileType)
    {
        var version = downloadInfo.VersionNumber;

        var info =
            new MarketplaceDataStructures.DownloadInfoExt
            { DownloadInfo = downloadInfo, VersionReformatted = version };
        // An existing entry for the variant is overwritten. It stays until
        // RemoveDownloadProcessingInfo is called.
        VariantID2DownloadInfoMap[variantID] = info;

        string result;

        switch (fileType)
        {
            case SupportedFileTypes.Plugin:
            case SupportedFileTypes.Profile:
            case SupportedFileTypes.IconPack:
            case SupportedFileTypes.SoundEffect:
            case SupportedFileTypes.Preset:
            case SupportedFileTypes.Background:
            case SupportedFileTypes.Lut:
                result = downloadInfo.ProductName;
                break;
            case SupportedFileTypes.Vst:
                result = $"{downloadInfo.ProductName}, version {version}";
                break;
            default:
                result = "[unspecified]";
                break;
        }

        return result;
    }

    /// <summary>
    /// Deeplinks should follow the scheme:
    /// i) scheme://download/[VARIANTID] or
    /// ii) scheme://install/[VARIANTID]
    /// </summary>
    public MarketplaceDataStructures.DeeplinkSchemeInfo GetDeeplinkSchemeInfo(Uri deeplinkURL)
    {
        // Only the part of the configured scheme before ':' is compared. Any other scheme yields
        // null, which IsDownloadSchemeLink reports as false.
        if (deeplinkURL.Scheme != _urlScheme)
        {
            return null;
        }

        var dlTokens = deeplinkURL.Segments.Skip(deeplinkURL.Segments[0] == @"/" ? 1 : 0).Select(s => s.Trim('/')).ToArray();
        if (dlTokens.Length != 2)
        {
            return null;
        }

        dlTokens[0] = dlTokens[0].ToLowerInvariant();
        dlTokens[1] = dlTokens[1].ToLowerInvariant();


        var result = new MarketplaceDataStructures.DeeplinkSchemeInfo
        {
            ExtensionType = deeplinkURL.Host.ToLowerInvariant(),
            Action = dlTokens[0],
            VariantID = dlTokens[1]
        };

        return result;
    }

    private bool IsInsideDownloadFolder(string path)
    {
        var basePath = _fileSystem.Path.GetFullPath(_downloadFolderPath);
        if (!basePath.EndsWith(_fileSystem.Path.DirectorySeparatorChar) &&
            !basePath.EndsWith(_fileSystem.Path.AltDirectorySeparatorChar))
        {
            basePath += _fileSystem.Path.DirectorySeparatorChar;
        }

        var fullPath = _fileSystem.Path.GetFullPath(path);
        // The trailing separator added above stops a sibling such as "downloads-old" from matching
        // "downloads". The length check rejects the folder itself, which is what Combine returns
        // for an empty file name.
        return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.Ordinal);
    }

    public bool IsDownloadSchemeLink(Uri link)
    {
        // VariantID is never null when parsing succeeds, so this is true exactly when the link
        // parses.
        return GetDeeplinkSchemeInfo(link)?.VariantID != null;
    }

    public bool RemoveDownloadProcessingInfo(string variantID)
    {
        return VariantID2DownloadInfoMap.Remove(variantID);
    }


    public void RemoveEntry(string id)
    {
        _downloadHistory?.RemoveEntry(id);
    }
}
