using System.Collections.ObjectModel;
using System.IO.Abstractions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.VoiceSync;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Lists the voice sync models and execution providers currently installed in local
/// storage, shows the space each one uses on disk, and lets the user delete individual
/// entries to reclaim that space.
/// </summary>
internal sealed partial class VoiceSyncStorageSettingsViewModel(
    IVoiceSyncConfiguration voiceSyncConfig,
    IFileSystem fileSystem,
    ISpeechTranscriptionModelProvider modelProvider,
    IModelDownloadService downloadService,
    IVoiceSyncStorageChangePublisher storageChangePublisher,
    IDispatcherQueueWrapper dispatcher,
    ILauncherWrapper launcher,
    ILocalizationManager localizationManager,
    Microsoft.Extensions.Logging.ILogger logger) : ObservableObject
{
    private readonly IVoiceSyncConfiguration _voiceSyncConfig = voiceSyncConfig;
    private readonly IFileSystem _fileSystem = fileSystem;
    private readonly ISpeechTranscriptionModelProvider _modelProvider = modelProvider;
    private readonly IModelDownloadService _downloadService = downloadService;
    private readonly IVoiceSyncStorageChangePublisher _storageChangePublisher = storageChangePublisher;
    private readonly IDispatcherQueueWrapper _dispatcher = dispatcher;
    private readonly ILauncherWrapper _launcher = launcher;
    private readonly ILocalizationManager _localizationManager = localizationManager;
    private readonly Microsoft.Extensions.Logging.ILogger _logger = logger;

    /// <summary>
    /// Shown as the latest version when the catalogue has no entry for an id, including when the
    /// catalogue could not be fetched at all.
    /// </summary>
    private const string _unknownRemoteVersion = "–";

    [ObservableProperty]
    public partial bool HasModels { get; set; }

    [ObservableProperty]
    public partial bool HasExecutionProviders { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasDeleteError))]
    public partial string? DeleteError { get; set; }

    public bool HasDeleteError => !string.IsNullOrEmpty(DeleteError);

    /// <summary>
    /// Disables Refresh while a load runs, so a second scan cannot start over the first.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RefreshCommand))]
    public partial bool IsRefreshing { get; set; }

    /// <summary>Gets the models that are currently in local storage.</summary>
    public ObservableCollection<VoiceSyncStorageItemViewModel> Models { get; } = [];

    /// <summary>Gets the execution providers that are currently in local storage.</summary>
    public ObservableCollection<VoiceSyncStorageItemViewModel> ExecutionProviders { get; } = [];

    [RelayCommand(CanExecute = nameof(CanRefresh))]
    private async Task RefreshAsync()
    {
        await LoadAsync();
        NotifyStorageChanged();
    }

    /// <summary>
    /// Asks the model provider to refresh, then broadcasts to listeners that the
    /// local storage roots may have changed.
    /// </summary>
    private void NotifyStorageChanged()
    {
        // The provider is refreshed before the broadcast goes out.
        _modelProvider.Refresh();
        _storageChangePublisher.PublishStorageChanged();
    }

    private bool CanRefresh() => !IsRefreshing;

    /// <summary>
    /// Scans local storage for installed models and execution providers, counting the
    /// size and recording the version of each, alongside the version currently being
    /// offered for remote download where one is still offered.
    /// </summary>
    public async Task LoadAsync()
    {
        // LoadAsync is public and may resume off the UI thread, so bound state changes only
        // through the dispatcher.
        await _dispatcher.EnqueueAsync(() => IsRefreshing = true);
        try
        {
            (Dictionary<string, string> remoteModelVersions, Dictionary<string, string> remoteEpVersions) = await FetchRemoteVersionsAsync();

            (List<VoiceSyncStorageItemViewModel> models, List<VoiceSyncStorageItemViewModel> executionProviders) = await Task.Run(() =>
                (ScanModels(remoteModelVersions), ScanExecutionProviders(remoteEpVersions)));

            await _dispatcher.EnqueueAsync(() =>
            {
                // Each load replaces the lists wholesale, so entries removed from disk disappear.
                Models.Clear();
                foreach (VoiceSyncStorageItemViewModel model in models)
                {
                    Models.Add(model);
                }

                ExecutionProviders.Clear();
                foreach (VoiceSyncStorageItemViewModel executionProvider in executionProviders)
                {
                    ExecutionProviders.Add(executionProvider);
                }

                HasModels = Models.Count > 0;
                HasExecutionProviders = ExecutionProviders.Count > 0;
            });
        }
        catch (Exception exception)
        {
            // Logged and swallowed, so DeleteAsync still reaches NotifyStorageChanged; the
            // collections keep whatever they held when the failure occurred.
            _logger.LogWarning(exception, "Failed to scan installed voice sync content");
        }
        finally
        {
            // Runs after a failed scan too, so Refresh is re-enabled either way.
            await _dispatcher.EnqueueAsync(() => IsRefreshing = false);
        }
    }

    /// <summary>
    /// Fetches the versions currently on offer for remote download, keyed by content
    /// identifier, giving the "Latest" column of the storage list. Failure collapses to
    /// empty so the list still renders with the versions installed on disk.
    /// </summary>
    private async Task<(Dictionary<string, string> Models, Dictionary<string, string> ExecutionProviders)> FetchRemoteVersionsAsync()
    {
        try
        {
            ModelCatalogue catalogue = await _downloadService.FetchCatalogueAsync(CancellationToken.None);
            // A duplicate id makes ToDictionary throw, which falls to the catch below and sets
            // every latest version to the placeholder.
            return (
                catalogue.Models.ToDictionary(model => model.Id, model => model.Version),
                catalogue.ExecutionProviders.ToDictionary(ep => ep.Id, ep => ep.Version));
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to fetch the model catalogue for remote versions");
            return ([], []);
        }
    }

    private List<VoiceSyncStorageItemViewModel> ScanModels(Dictionary<string, string> remoteVersions)
    {
        List<VoiceSyncStorageItemViewModel> models = [];
        // A missing storage root means nothing is installed, not an error.
        if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ModelDirectory))
        {
            return models;
        }

        // Each immediate subdirectory is one model; folders without a readable info file are
        // skipped.
        foreach (string directory in _fileSystem.Directory.GetDirectories(_voiceSyncConfig.ModelDirectory))
        {
            ModelLocalInfo? info = TryRead(directory, _voiceSyncConfig.ModelInfoFileName, ModelLocalInfoContext.Default.ModelLocalInfo);
            if (info is null)
            {
                continue;
            }

            models.Add(new VoiceSyncStorageItemViewModel(
                $"{info.DisplayName} ({info.Id})",
                string.Join(", ", info.Languages),
                info.Version,
                remoteVersions.GetValueOrDefault(info.Id, _unknownRemoteVersion),
                GetDirectorySize(directory),
                path: directory,
                displayPath: ToDisplayPath(directory),
                _launcher,
                DeleteModelAsync));
        }

        return models;
    }

    private List<VoiceSyncStorageItemViewModel> ScanExecutionProviders(Dictionary<string, string> remoteVersions)
    {
        List<VoiceSyncStorageItemViewModel> executionProviders = [];
        if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ExecutionProviderDirectory))
        {
            return executionProviders;
        }

        // Layout is root\version\build; only build directories carry info files, and each build
        // becomes its own entry.
        foreach (string versionDirectory in _fileSystem.Directory.GetDirectories(_voiceSyncConfig.ExecutionProviderDirectory))
        {
            foreach (string contentDirectory in _fileSystem.Directory.GetDirectories(versionDirectory))
            {
                ExecutionProviderLocalInfo? info = TryRead(contentDirectory, _voiceSyncConfig.ExecutionProviderInfoFileName, ExecutionProviderLocalInfoContext.Default.ExecutionProviderLocalInfo);
                if (info is null)
                {
                    continue;
                }

                executionProviders.Add(new VoiceSyncStorageItemViewModel(
                    info.Id,
                    languages: string.Empty,
                    info.Version,
                    remoteVersions.GetValueOrDefault(info.Id, _unknownRemoteVersion),
                    GetDirectorySize(contentDirectory),
                    path: contentDirectory,
                    displayPath: ToDisplayPath(contentDirectory),
                    _launcher,
                    DeleteExecutionProviderAsync));
            }
        }

        return executionProviders;
    }

    /// <summary>Rewrites an absolute path under the app data directory as one relative to
    /// it, for display, while keeping the absolute path itself for deletion and Explorer.</summary>
    private string ToDisplayPath(string path)
    {
        string appDataDirectory = _voiceSyncConfig.AppConfig.AppDataDirectory;
        // Case-insensitive, as Windows paths are. With app data "C:\Data", "C:\Data\Models\x"
        // shows as "…\Models\x"; an empty app data directory leaves paths unchanged.
        if (string.IsNullOrEmpty(appDataDirectory) || !path.StartsWith(appDataDirectory, StringComparison.OrdinalIgnoreCase))
        {
            return path;
        }

        return "…" + path[appDataDirectory.Length..];
    }

    private T? TryRead<T>(string directory, string infoFileName, System.Text.Json.Serialization.Metadata.JsonTypeInfo<T> typeInfo) where T : class
    {
        string infoFile = _fileSystem.Path.Combine(directory, infoFileName);
        // A missing info file means the folder is not an installed entry and is not logged.
        if (!_fileSystem.File.Exists(infoFile))
        {
            return null;
        }

        try
        {
            // A file holding only JSON null also yields null, so the entry is skipped.
            return System.Text.Json.JsonSerializer.Deserialize(_fileSystem.File.ReadAllText(infoFile), typeInfo);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to read {InfoFileName} from {Directory}", infoFileName, directory);
            return null;
        }
    }

    private long GetDirectorySize(string directory)
    {
        try
        {
            // Sums files at every depth; any I/O failure, such as a file vanishing mid-scan,
            // reports 0 for the entry instead of failing the scan.
            return _fileSystem.Directory.EnumerateFiles(directory, "*", System.IO.SearchOption.AllDirectories)
                .Sum(file => _fileSystem.FileInfo.New(file).Length);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to determine size of {Directory}", directory);
            return 0;
        }
    }

    private Task DeleteModelAsync(VoiceSyncStorageItemViewModel item) => DeleteAsync(item);

    private Task DeleteExecutionProviderAsync(VoiceSyncStorageItemViewModel item)
        => DeleteAsync(item, afterDelete: () => DeleteParentWhenEmpty(item.Path));

    /// <summary>
    /// Deletes an installed item from local storage off the UI thread, then reloads the
    /// lists. Failures (for example a file still held open by an in-flight download) are
    /// reported back on the UI thread rather than thrown.
    /// </summary>
    private async Task DeleteAsync(VoiceSyncStorageItemViewModel item, Action? afterDelete = null)
    {
        try
        {
            await Task.Run(() => _fileSystem.Directory.Delete(item.Path, recursive: true));
            // Runs only after a successful delete; it logs its own errors, so a failed cleanup is
            // never reported as a failed delete.
            afterDelete?.Invoke();

            // An earlier error message is cleared only once a delete succeeds.
            await _dispatcher.EnqueueAsync(() => DeleteError = null);
            await LoadAsync();
            NotifyStorageChanged();
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to delete {Path}", item.Path);
            await _dispatcher.EnqueueAsync(() => DeleteError = string.Format(_localizationManager.Get("Settings_VoiceSyncStorage_DeleteFailed"), item.Name));
        }
    }

    /// <summary>
    /// Removes the parent version directory once an execution provider's last build has
    /// been deleted, so an empty version folder is not left behind.
    /// </summary>
    private void DeleteParentWhenEmpty(string versionDirectory)
    {
        try
        {
            // The argument is the deleted build directory, so its parent is the version directory.
            string? parent = _fileSystem.Path.GetDirectoryName(versionDirectory);
            // Non-recursive and only when empty; if the folder refilled meanwhile, the delete
            // throws and is logged.
            if (parent is not null && !_fileSystem.Directory.EnumerateFileSystemEntries(parent).Any())
            {
                _fileSystem.Directory.Delete(parent);
            }
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to clean up empty execution provider directory for {Path}", versionDirectory);
        }
    }
}
