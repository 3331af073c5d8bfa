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
using System.Collections.ObjectModel;
using System.IO.Abstractions;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using static Microsoft.UI.Dispatching.DispatcherQueuePriority;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// ViewModel for the VoiceSync storage settings page listing installed models and execution providers with per-item delete.
/// </summary>
internal sealed partial class VoiceSyncStorageSettingsViewModel : ObservableObject
{
	private readonly IVoiceSyncConfiguration _voiceSyncConfig;

	private readonly IFileSystem _fileSystem;

	private readonly ISpeechTranscriptionModelProvider _modelProvider;

	private readonly IModelDownloadService _downloadService;

	private readonly IVoiceSyncStorageChangePublisher _storageChangePublisher;

	private readonly IDispatcherQueueWrapper _dispatcher;

	private readonly ILauncherWrapper _launcher;

	private readonly ILocalizationManager _localizationManager;

	private readonly ILogger _logger;

	/// <summary>
	/// Shown as the latest version when the catalogue is unreachable or does not list the item's
	/// id.
	/// </summary>
	private const string _unknownRemoteVersion = "–";

	[ObservableProperty]
	public partial bool HasModels { get; set; }

	[ObservableProperty]
	public partial bool HasExecutionProviders { get; set; }

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(HasDeleteError))]
	public partial string? DeleteError { get; set; }

	/// <summary>
	/// <see langword="true"/> when <see cref="DeleteError"/> is not empty.
	/// </summary>
	public bool HasDeleteError => !string.IsNullOrEmpty(DeleteError);

	[ObservableProperty]
	[NotifyCanExecuteChangedFor(nameof(RefreshCommand))]
	public partial bool IsRefreshing { get; set; }

	public VoiceSyncStorageSettingsViewModel(
		IVoiceSyncConfiguration voiceSyncConfig,
		IFileSystem fileSystem,
		ISpeechTranscriptionModelProvider modelProvider,
		IModelDownloadService downloadService,
		IVoiceSyncStorageChangePublisher storageChangePublisher,
		IDispatcherQueueWrapper dispatcher,
		ILauncherWrapper launcher,
		ILocalizationManager localizationManager,
		ILogger logger
	)
	{
		_voiceSyncConfig = voiceSyncConfig;
		_fileSystem = fileSystem;
		_modelProvider = modelProvider;
		_downloadService = downloadService;
		_storageChangePublisher = storageChangePublisher;
		_dispatcher = dispatcher;
		_launcher = launcher;
		_localizationManager = localizationManager;
		_logger = logger;
	}

	/// <summary>
	/// The installed speech transcription models.
	/// </summary>
	public ObservableCollection<VoiceSyncStorageItemViewModel> Models { get; } = [];

	/// <summary>
	/// The installed execution providers.
	/// </summary>
	public ObservableCollection<VoiceSyncStorageItemViewModel> ExecutionProviders { get; } = [];

	[RelayCommand(CanExecute = nameof(CanRefresh))]
	private async Task RefreshAsync()
	{
		await LoadAsync();
		// The snapshot is refreshed only after the local rescan completes, so subscribers see the
		// same state as this page.
		NotifyStorageChanged();
	}

	/// <summary>
	/// Refreshes the shared model provider snapshot and notifies storage subscribers.
	/// </summary>
	private void NotifyStorageChanged()
	{
		_modelProvider.Refresh();
		_storageChangePublisher.PublishStorageChanged();
	}

	/// <summary>
	/// Blocks a second refresh while a load runs; IsRefreshing re-evaluates the command through
	/// NotifyCanExecuteChangedFor.
	/// </summary>
	private bool CanRefresh() => !IsRefreshing;

	/// <summary>
	/// Scans the local storage directories and populates the item collections.
	/// </summary>
	public async Task LoadAsync()
	{
		// Set on the UI thread because it is a bound property and drives the command's CanExecute.
		await _dispatcher.EnqueueAsync(() => IsRefreshing = true);

		try
		{
			// Fetch the remote catalogue so each item can show the latest released version.
			(Dictionary<string, string> remoteModelVersions, Dictionary<string, string> remoteEpVersions) =
				await FetchRemoteVersionsAsync();

			(List<VoiceSyncStorageItemViewModel> models, List<VoiceSyncStorageItemViewModel> executionProviders) =
				await Task.Run(() => (ScanModels(remoteModelVersions), ScanExecutionProviders(remoteEpVersions)));

			// Marshal the results back onto the UI thread to swap the collection contents (UI thread affinity is required for bound collections).
			await _dispatcher.EnqueueAsync(() =>
			{
				// Clearing and refilling keeps the same collection instances the view is bound to;
				// replacing them would detach the bindings.
				Models.Clear();
				foreach (VoiceSyncStorageItemViewModel item in models)
				{
					Models.Add(item);
				}

				ExecutionProviders.Clear();
				foreach (VoiceSyncStorageItemViewModel item in executionProviders)
				{
					ExecutionProviders.Add(item);
				}

				HasModels = Models.Count > 0;
				HasExecutionProviders = ExecutionProviders.Count > 0;
			});
		}
		catch (Exception ex)
		{
			// A failed scan leaves the previous lists unchanged rather than emptying them.
			_logger.LogWarning(ex, "Failed to scan installed voice sync content");
		}
		finally
		{
			// Reset in finally so a failed scan still re-enables the refresh command.
			await _dispatcher.EnqueueAsync(() => IsRefreshing = false);
		}
	}

	/// <summary>
	/// Fetches the remote catalogue and returns the latest released version per content id. An unreachable catalogue yields empty dictionaries so the storage page still works offline.
	/// </summary>
	private async Task<(Dictionary<string, string> Models, Dictionary<string, string> ExecutionProviders)> FetchRemoteVersionsAsync()
	{
		try
		{
			ModelCatalogue catalogue = await _downloadService.FetchCatalogueAsync();
			// ToDictionary throws on a duplicate id; that lands in the catch below and leaves the
			// page with no remote versions.
			return (
				catalogue.Models.ToDictionary(model => model.Id, model => model.Version),
				catalogue.ExecutionProviders.ToDictionary(ep => ep.Id, ep => ep.Version)
			);
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Failed to fetch the model catalogue for remote versions");
			return ([], []);
		}
	}

	/// <summary>
	/// Scans the model directory: each subdirectory holds a model info file.
	/// </summary>
	private List<VoiceSyncStorageItemViewModel> ScanModels(Dictionary<string, string> remoteVersions)
	{
		List<VoiceSyncStorageItemViewModel> models = [];
		// A missing directory means nothing is installed, so an empty list is returned instead of
		// an error.
		if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ModelDirectory))
		{
			return models;
		}

		foreach (string directory in _fileSystem.Directory.GetDirectories(_voiceSyncConfig.ModelDirectory))
		{
			// Subdirectories with no readable info file are skipped, so partial or foreign folders
			// never appear in the list.
			if (TryRead(directory, _voiceSyncConfig.ModelInfoFileName, ModelLocalInfoContext.Default.ModelLocalInfo) is not { } info)
			{
				continue;
			}

			models.Add(new VoiceSyncStorageItemViewModel(
				name: $"{info.DisplayName} ({info.Id})",
				detail: string.Join(", ", info.Languages),
				localVersion: info.Version,
				remoteVersion: remoteVersions.GetValueOrDefault(info.Id, _unknownRemoteVersion),
				sizeBytes: GetDirectorySize(directory),
				path: directory,
				displayPath: ToDisplayPath(directory),
				launcher: _launcher,
				removeAsync: DeleteModelAsync
			));
		}

		return models;
	}

	/// <summary>
	/// Scans the execution provider directory: two levels — {provider}/{version} where each version directory holds an execution provider info file.
	/// </summary>
	private List<VoiceSyncStorageItemViewModel> ScanExecutionProviders(Dictionary<string, string> remoteVersions)
	{
		List<VoiceSyncStorageItemViewModel> executionProviders = [];
		if (!_fileSystem.Directory.Exists(_voiceSyncConfig.ExecutionProviderDirectory))
		{
			return executionProviders;
		}

		foreach (string providerDirectory in _fileSystem.Directory.GetDirectories(_voiceSyncConfig.ExecutionProviderDirectory))
		{
			// Each provider/version pair becomes its own item, so two installed versions of one
			// provider appear as two rows sharing one id.
			foreach (string versionDirectory in _fileSystem.Directory.GetDirectories(providerDirectory))
			{
				if (TryRead(versionDirectory, _voiceSyncConfig.ExecutionProviderInfoFileName,
					ExecutionProviderLocalInfoContext.Default.ExecutionProviderLocalInfo) is not { } info)
				{
					continue;
				}

				executionProviders.Add(new VoiceSyncStorageItemViewModel(
					name: info.Id,
					detail: string.Empty,
					localVersion: info.Version,
					remoteVersion: remoteVersions.GetValueOrDefault(info.Id, _unknownRemoteVersion),
					sizeBytes: GetDirectorySize(versionDirectory),
					path: versionDirectory,
					displayPath: ToDisplayPath(versionDirectory),
					launcher: _launcher,
					removeAsync: DeleteExecutionProviderAsync
				));
			}
		}

		return executionProviders;
	}

	/// <summary>
	/// Replaces the app data directory prefix with <c>…</c> for display.
	/// </summary>
	private string ToDisplayPath(string path)
	{
		string appDataRoot = _voiceSyncConfig.AppConfig.AppDataDirectory;
		// The match ignores case, as Windows paths do; an empty root would match every path, so it
		// is excluded. For example, root C:\Data with path C:\Data\models\x shows as …\models\x.
		if (string.IsNullOrEmpty(appDataRoot) || !path.StartsWith(appDataRoot, StringComparison.OrdinalIgnoreCase))
		{
			return path;
		}

		return "…" + path[appDataRoot.Length..];
	}

	/// <summary>
	/// Reads and deserialises an optional info JSON file from a directory. Returns <see langword="null"/> when the file does not exist or cannot be read.
	/// </summary>
	private T? TryRead<T>(string directory, string infoFileName, JsonTypeInfo<T> typeInfo)
		where T : class
	{
		string file = _fileSystem.Path.Combine(directory, infoFileName);
		// A missing file is a normal state and returns null without logging; only read or parse
		// failures are logged.
		if (!_fileSystem.File.Exists(file))
		{
			return null;
		}

		try
		{
			// Source-generated JSON context (a JsonTypeInfo<T>) avoids reflection at runtime and is trim/AOT-safe.
			return JsonSerializer.Deserialize(_fileSystem.File.ReadAllText(file), typeInfo);
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Failed to read {InfoFileName} from {Directory}", infoFileName, directory);
			return null;
		}
	}

	/// <summary>
	/// Computes the total size of a directory. <c>Directory.EnumerateFiles</c> with <c>AllDirectories</c> flattens the tree, so this is one pass over the filesystem regardless of nesting depth. Returns <c>0</c> on any exception so that scan still completes.
	/// </summary>
	private long GetDirectorySize(string directory)
	{
		try
		{
			// Any unreadable file aborts the whole sum, so the item reports 0 rather than a
			// partial size.
			return _fileSystem.Directory
				.EnumerateFiles(directory, "*", SearchOption.AllDirectories)
				.Sum(file => _fileSystem.FileInfo.New(file).Length);
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Failed to determine size of {Directory}", directory);
			return 0;
		}
	}

	private Task DeleteModelAsync(VoiceSyncStorageItemViewModel item) => DeleteAsync(item);

	private Task DeleteExecutionProviderAsync(VoiceSyncStorageItemViewModel item)
	{
		// After deleting the <version> subfolder, check whether the parent <provider> folder is now empty and remove it too if so. Keeps the storage directory clean after uninstalling an EP.
		return DeleteAsync(item, () => DeleteParentWhenEmpty(item.Path));
	}

	/// <summary>
	/// Recursively deletes an item's directory, refreshes the collections, and notifies subscribers so every cached provider snapshot stops advertising the removed content.
	/// </summary>
	private async Task DeleteAsync(VoiceSyncStorageItemViewModel item, Action? afterDelete = null)
	{
		try
		{
			// Directory.Delete with recursive=true removes the folder and everything inside it. Task.Run keeps this off the UI thread.
			await Task.Run(() => _fileSystem.Directory.Delete(item.Path, true));
			// DeleteParentWhenEmpty catches its own errors, so a failed cleanup still lets the
			// delete count as successful.
			afterDelete?.Invoke();
			// A previous error message is cleared only after a successful delete.
			await _dispatcher.EnqueueAsync(() => DeleteError = null);
			// The rescan and notification run only on success; on failure the list is left as it
			// was so the item stays visible next to the error.
			await LoadAsync();
			NotifyStorageChanged();
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Failed to delete {Path}", item.Path);
			// The localized text is a format string whose first placeholder receives the item
			// name.
			await _dispatcher.EnqueueAsync(() => DeleteError = string.Format(_localizationManager.Get("Settings_VoiceSyncStorage_DeleteFailed"), item.Name));
		}
	}

	/// <summary>
	/// Removes the parent provider directory when it is empty.
	/// </summary>
	private void DeleteParentWhenEmpty(string versionDirectory)
	{
		try
		{
			// versionDirectory is .../<provider>/<version>/; the parent is removed only when it has no entries left.
			string? parent = _fileSystem.Path.GetDirectoryName(versionDirectory);
			// The parent is kept if anything remains, such as another version or a stray file, so
			// it can be deleted non-recursively.
			if (parent is not null && !_fileSystem.Directory.EnumerateFileSystemEntries(parent).Any())
			{
				// Non-recursive delete: if an entry appears between the check and this call it
				// throws and is only logged.
				_fileSystem.Directory.Delete(parent);
			}
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Failed to clean up empty execution provider directory for {Path}", versionDirectory);
		}
	}
}
