using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.Services.Marketplace;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Helpers;

/// <summary>
/// Wave Link's marketplace orchestration: handles the marketplace deep links (sign-in answers and
/// downloads), installs downloaded VST3 plug-ins and presets into the folders their destination
/// ids name, and rescans the plug-ins afterwards.
/// </summary>
internal sealed class MarketplaceHelper : MarketplaceOrchestrator
{
    private readonly MarketplaceDownloadFileHandler _downloadFileHandler;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IMarketplacePageNavigator _pageNavigator;
    private readonly ILogger<MarketplaceHelper> _log;

    public MarketplaceHelper(
        IBasicMarketplace marketplace,
        MarketplaceDownloadFileHandler fileHandler,
        IZipFileHelper zipFile,
        IFileSystem fileSystem,
        IAudioPluginHostService audioPluginHostService,
        IMarketplacePageNavigator pageNavigator,
        ILogger<MarketplaceHelper> log)
        : base(marketplace, fileHandler, zipFile, fileSystem, log)
    {
        _downloadFileHandler = fileHandler;
        _audioPluginHostService = audioPluginHostService;
        _pageNavigator = pageNavigator;
        _log = log;

        // Registered before any download can reach the extension map.
        SetupDownloadedItemHandlers();
    }

    protected override IReadOnlyList<string> DestinationFolderIds { get; } =
    [
        "%VST3_USER_PATH%",
        "%VST3_GLOBAL_PATH%",
        "%VST3_PRESETS_USER_PATH%",
        "%VST3_PRESETS_USER_FACTORY_PATH%",
    ];

    protected override string ResolveDestinationFolderId(string folderId) => _downloadFileHandler.ResolveDestinationFolderID(folderId);

    /// <summary>The marketplace page signs the user in; the download goes on once the login is reported.</summary>
    protected override Task OnLoginRequiredAsync()
    {
        _pageNavigator.SignInAndReturnToMixingTable(static () => { });
        return Task.CompletedTask;
    }

    protected override void SetupDownloadedItemHandlers()
    {
        FileExtension2HandlerMap[".vst3"] = InstallPluginAsync;
        FileExtension2HandlerMap[".vstpreset"] = InstallPresetAsync;
    }

    /// <summary>
    /// Copies a plug-in into its destination (the global VST3 folder when the item names none)
    /// and rescans VST3 plug-ins so the new one can be added to a channel.
    /// </summary>
    private async Task<int> InstallPluginAsync(string filePath, MarketplaceDataStructures.ItemInfo itemInfo)
    {
        string destination = ResolveDestination(itemInfo.DestinationPath, _audioPluginHostService.Vst3Path);
        if (!await FileHandler.CopyItemToFolder(filePath, destination, overwrite: true, needAdminMode: !IsUserWritable(destination)))
        {
            _log.LogError("Installing plug-in {File} to {Destination} failed", filePath, destination);
            return 1;
        }

        await _audioPluginHostService.ScanForPluginsAsync(PluginFormat.VST3);
        return 0;
    }

    private async Task<int> InstallPresetAsync(string filePath, MarketplaceDataStructures.ItemInfo itemInfo)
    {
        string destination = ResolveDestination(itemInfo.DestinationPath, _downloadFileHandler.GetUserVST3PresetsPath());
        return await FileHandler.CopyItemToFolder(filePath, destination, overwrite: true, needAdminMode: false) ? 0 : 1;
    }

    private string ResolveDestination(string destinationPath, string fallback) =>
        !string.IsNullOrEmpty(destinationPath) && TryResolveDestinationPath(destinationPath, out string resolved) ? resolved : fallback;

    /// <summary>Only the user's own folders are written without elevation.</summary>
    private bool IsUserWritable(string folder) =>
        !string.IsNullOrEmpty(_downloadFileHandler.AppDataRoamingPath) && folder.StartsWith(_downloadFileHandler.AppDataRoamingPath, StringComparison.OrdinalIgnoreCase)
        || !string.IsNullOrEmpty(_downloadFileHandler.DocumentsPath) && folder.StartsWith(_downloadFileHandler.DocumentsPath, StringComparison.OrdinalIgnoreCase);
}
