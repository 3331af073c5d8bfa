using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.Studio.ViewModels.Marketplace;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Marketplace;

/// <summary>
/// Studio's <see cref="MarketplaceOrchestrator"/>: registers the handler for downloaded
/// items and starts the sign-in flow when the marketplace session has expired.
/// </summary>
internal sealed class StudioMarketplaceOrchestrator : MarketplaceOrchestrator
{
    /// <summary>
    /// Kept separately from the base class so the downloaded-item handler can build the desktop
    /// destination path with the same file system abstraction.
    /// </summary>
    private readonly IFileSystem _fileSystem;
    private readonly MarketplaceViewModel _marketplaceViewModel;
    private readonly ILogger<StudioMarketplaceOrchestrator> _log;

    public StudioMarketplaceOrchestrator(
        IBasicMarketplace marketplace,
        MarketplaceFileHandler fileHandler,
        IZipFileHelper zipFile,
        IFileSystem fileSystem,
        MarketplaceViewModel marketplaceViewModel,
        ILogger<StudioMarketplaceOrchestrator> log)
        : base(marketplace, fileHandler, zipFile, fileSystem, log)
    {
        _fileSystem = fileSystem;
        _marketplaceViewModel = marketplaceViewModel;
        _log = log;

        // Runs in the constructor, so handlers are registered before any download can reach the
        // extension map.
        SetupDownloadedItemHandlers();
    }

    protected override void SetupDownloadedItemHandlers()
    {
        //for now, let's just move a txt file to the user desktop
        //NOTE: the filePath corresponds to the downloaded file's path
        //and the MarketplaceDataStructures.ItemInfo corresponds to the
        //dictionary item inside the collection.
        Func<string, MarketplaceDataStructures.ItemInfo, Task<int>> processDotTxtFile =
            async (string filePath, MarketplaceDataStructures.ItemInfo _) =>
            {
                // The file keeps its own name on the desktop; with overwrite set, an existing file
                // of that name is replaced instead of making the move throw.
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string destPath = _fileSystem.Path.Combine(desktopPath, _fileSystem.Path.GetFileName(filePath));

                _fileSystem.File.Move(filePath, destPath, overwrite: true);

                // The handler has no asynchronous work; this only satisfies the Task-returning
                // signature.
                await Task.CompletedTask;
                // A zero result is returned for every file this handler moves.
                return 0;
            };

        //this handler will be called if ".txt" file is detected in the zip
        FileExtension2HandlerMap[".txt"] = processDotTxtFile;
    }

    /// <summary>Launch (or rejoin) the sign-in flow after the marketplace session expired mid-download.</summary>
    protected override async Task OnLoginRequiredAsync()
    {
        // Only launch once. If a sign-in flow is already in progress or the user
        // is already logged in (CanSignIn=false), skip it outright.
        if (!_marketplaceViewModel.CanSignIn)
        {
            // Returning here lets repeated expiry signals from parallel downloads open at most one
            // browser sign-in.
            _log.LogDebug("OnLoginRequiredAsync: sign-in already in progress or user already logged in (CanSignIn=false) — not re-launching browser");
            return;
        }

        _log.LogInformation("OnLoginRequiredAsync: launching sign-in flow to continue a pending marketplace download");
        await _marketplaceViewModel.SignInIfIdleAsync();
    }

    /// <summary>
    /// The desktop is the only destination offered, matching where the ".txt" handler moves files.
    /// </summary>
    protected override IReadOnlyList<string> DestinationFolderIds =>
        [
            Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
        ];

    /// <summary>
    /// Folder ids are already full paths, so they are returned unchanged.
    /// </summary>
    protected override string ResolveDestinationFolderId(string folderId) => folderId;
}
