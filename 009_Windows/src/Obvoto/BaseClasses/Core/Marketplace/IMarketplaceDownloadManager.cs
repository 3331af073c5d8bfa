namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>Handles Marketplace content downloads and provides event notifications for download state changes.</summary>
public interface IMarketplaceDownloadManager
{
    /// <summary>Occurs when a download is started.</summary>
    event EventHandler<MarketplaceDownloadManager.DownloadInformationEvent> DownloadStarted;

    /// <summary>Occurs when a download is completed successfully.</summary>
    event EventHandler<MarketplaceDownloadManager.DownloadInformationEvent> DownloadCompleted;

    /// <summary>Occurs when a download fails.</summary>
    event EventHandler<MarketplaceDownloadManager.DownloadInformationEvent> DownloadFailed;

    /// <summary>Occurs when the download progress changes.</summary>
    event EventHandler<MarketplaceDownloadManager.DownloadProgressEvent> DownloadProgressChanged;

    /// <summary>Gets the last information of the deeplink scheme (marketplace://).</summary>
    MarketplaceDataStructures.DeeplinkSchemeInfo LastDeeplinkSchemeInfo { get; }

    /// <summary>Gets the path to the last downloaded file.</summary>
    string LastDownloadedFilePath { get; }

    /// <summary>Gets or sets the mapping of variant IDs to download information.</summary>
    Dictionary<string, MarketplaceDataStructures.DownloadInfoExt> VariantID2DownloadInfoMap { get; set; }

    /// <summary>Checks if the given URL is a valid deeplink scheme.</summary>
    bool IsDownloadSchemeLink(Uri link);

    /// <summary>Gets the deeplink scheme information from the given URL.</summary>
    MarketplaceDataStructures.DeeplinkSchemeInfo GetDeeplinkSchemeInfo(Uri deeplinkURL);

    /// <summary>Starts an asynchronous download for the specified variant.</summary>
    Task<bool> StartDownloadAsync(DownloadInfo downloadInfo, MarketplaceDataStructures.DeeplinkSchemeInfo deeplinkSchemeInfo, string accessToken);

    /// <summary>Removes download processing information for the specified variant.</summary>
    bool RemoveDownloadProcessingInfo(string variantID);
}
