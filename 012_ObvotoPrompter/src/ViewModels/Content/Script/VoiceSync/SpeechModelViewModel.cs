/*
 * Keeps the list of speech transcription models offered for voice sync, first seeded with the
 * built-in models and then rebuilt from the downloaded catalogue, keeping only entries whose
 * execution provider is supported. Initialize must run once before use: it hooks collection and
 * storage events, adds the built-ins, restores the device-scoped saved selection and starts the
 * catalogue load in the background. Catalogue results are applied through the dispatcher, and a
 * failed fetch or a failed download of the selected model becomes CurrentError, which Retry reads
 * and clears. Each new selection is saved to settings, and Dispose detaches the handlers this
 * class attached.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

public partial class SpeechModelViewModel : ObservableObject, IDisposable
{
    private readonly ISpeechTranscriptionModelProvider _modelProvider;
    private readonly IModelDownloadService _downloadService;
    private readonly IModelDownloadNotifications _downloadNotifications;
    private readonly IVoiceSyncStorageChangeSubscriber _storageChangeSubscriber;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Scopes the ModelId setting so each device keeps its own saved selection.
    /// </summary>
    private readonly string _deviceScopeKey;
    private readonly ILocalizationManager _localizationManager;
    private readonly ILogger _logger;

    /// <summary>
    /// Raises HasModels on every add or clear once Initialize has hooked CollectionChanged.
    /// </summary>
    internal ObservableCollection<ModelEntryViewModel> AvailableModels { get; } = [];

    internal SpeechModelViewModel(
        ISpeechTranscriptionModelProvider modelProvider,
        IModelDownloadService downloadService,
        IModelDownloadNotifications downloadNotifications,
        IVoiceSyncStorageChangeSubscriber storageChangeSubscriber,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        string deviceScopeKey,
        ILocalizationManager localizationManager,
        ILogger<SpeechModelViewModel> logger)
    {
        _modelProvider = modelProvider;
        _downloadService = downloadService;
        _downloadNotifications = downloadNotifications;
        _storageChangeSubscriber = storageChangeSubscriber;
        _dispatcher = dispatcher;
        _settingsService = settingsService;
        _deviceScopeKey = deviceScopeKey;
        _localizationManager = localizationManager;
        _logger = logger;
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasModels))]
    internal partial ModelEntryViewModel? SelectedModel { get; set; }

    public bool HasModels => AvailableModels.Count > 0;

    /// <summary>
    /// Computed on each read; change notifications come from OnModelEntryPropertyChanged and from
    /// the end of every catalogue load.
    /// </summary>
    public bool HasUpdateAvailable => AvailableModels.Any(m => m.IsUpdateAvailable);

    /// <summary>
    /// Entries call this through a lambda that reads it at call time, so assigning it after entries
    /// exist still takes effect; while null, entries get a completed task.
    /// </summary>
    internal Func<ModelEntryViewModel, Task>? PrepareModelReplacementAsync { get; set; }

    /// <summary>
    /// Null until Initialize runs, and it tracks only that first load, not loads started by Retry
    /// or storage changes.
    /// </summary>
    internal Task CatalogueLoad { get; private set; } = null!;

    [ObservableProperty]
    public partial bool IsFetchingModels { get; set; }

    /// <summary>
    /// Each change also raises ErrorStateChanged through OnCurrentErrorChanged and re-evaluates
    /// whether Retry can run.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasError))]
    [NotifyPropertyChangedFor(nameof(ErrorTitle))]
    [NotifyPropertyChangedFor(nameof(ErrorDescription))]
    [NotifyCanExecuteChangedFor(nameof(RetryCommand))]
    public partial VoiceSyncSetupErrorKind? CurrentError { get; set; }

    public bool HasError => CurrentError is not null;

    /// <summary>
    /// Maps the error kind to resource keys, then localizes them; empty when there is no error.
    /// </summary>
    public string ErrorTitle =>
        CurrentError is { } error
            ? _localizationManager.Get(VoiceSyncSetupErrorText.Resolve(error).TitleKey)
            : string.Empty;

    public string ErrorDescription =>
        CurrentError is { } error
            ? _localizationManager.Get(VoiceSyncSetupErrorText.Resolve(error).DescriptionKey)
            : string.Empty;

    public event EventHandler? SwitchToConstantRequested;

    public event EventHandler? ModelInstallationStateChanged;

    public event EventHandler? ErrorStateChanged;

    /// <summary>
    /// Calling this twice would subscribe the handlers twice and add the built-ins again.
    /// </summary>
    public void Initialize()
    {
        AvailableModels.CollectionChanged += OnAvailableModelsCollectionChanged;
        _storageChangeSubscriber.StorageChanged += OnStorageChanged;

        foreach (SpeechModelInfo builtIn in _modelProvider.AvailableModels)
        {
            // Built-ins count as installed with no update and no execution providers; their size
            // comes from ToCatalogueEntry and is therefore 0.
            AvailableModels.Add(CreateEntryViewModel(ToCatalogueEntry(builtIn), [], isInstalled: true, isUpdateAvailable: false));
        }

        RestoreSelectedModel();

        CatalogueLoad = Task.Run(LoadModelsFromCatalogueAsync);
    }

    private ModelEntryViewModel CreateEntryViewModel(
        ModelCatalogueEntry entry,
        IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders,
        bool isInstalled,
        bool isUpdateAvailable,
        long? downloadSizeInBytes = null)
    {
        ModelEntryViewModel viewModel = new(
            entry,
            executionProviders,
            _downloadService,
            _downloadNotifications,
            _modelProvider,
            _dispatcher,
            e => PrepareModelReplacementAsync?.Invoke(e) ?? Task.CompletedTask,
            _logger)
        {
            IsInstalled = isInstalled,
            IsUpdateAvailable = isUpdateAvailable,
            SizeInBytes = downloadSizeInBytes ?? entry.SizeInBytes
        };

        // Removed again in ClearModelEntries and Dispose.
        viewModel.PropertyChanged += OnModelEntryPropertyChanged;
        return viewModel;
    }

    private void OnModelEntryPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ModelEntryViewModel.IsUpdateAvailable))
        {
            OnPropertyChanged(nameof(HasUpdateAvailable));
        }

        // Any install state change asks every entry to refresh its download size; those tasks are
        // discarded, not awaited.
        if (e.PropertyName == nameof(ModelEntryViewModel.IsInstalled))
        {
            foreach (ModelEntryViewModel model in AvailableModels)
            {
                _ = model.RefreshDownloadSizeAsync();
            }
        }
    }

    private void ClearModelEntries()
    {
        foreach (ModelEntryViewModel model in AvailableModels)
        {
            model.PropertyChanged -= OnModelEntryPropertyChanged;
        }

        AvailableModels.Clear();
    }

    internal void RestoreDefault()
    {
        // An empty id counts as no saved choice, so the fallback runs; if that picks the model
        // already selected, the setter does not fire and the setting stays empty.
        _settingsService.Set(Configuration.Settings.Scrolling.ModelId.WithScope(_deviceScopeKey), string.Empty);
        RestoreSelectedModel();
    }

    /// <summary>
    /// A null new value leaves the saved id unchanged.
    /// </summary>
    partial void OnSelectedModelChanged(ModelEntryViewModel? oldValue, ModelEntryViewModel? newValue)
    {
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= OnSelectedModelPropertyChanged;
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += OnSelectedModelPropertyChanged;
            _settingsService.Set(Configuration.Settings.Scrolling.ModelId.WithScope(_deviceScopeKey), newValue.ModelId);
        }
    }

    private void OnSelectedModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ModelEntryViewModel.IsInstalled) or nameof(ModelEntryViewModel.IsDownloading))
        {
            ModelInstallationStateChanged?.Invoke(this, EventArgs.Empty);
            // Raised again on the dispatcher so bindings on SelectedModel re-read the entry's
            // install state.
            _dispatcher.TryEnqueue(() => OnPropertyChanged(nameof(SelectedModel)));
        }
        else if (e.PropertyName == nameof(ModelEntryViewModel.DownloadFailed) &&
                 SelectedModel is { DownloadFailed: true, IsInstalled: false })
        {
            // Only a failed download of a model that is still not installed counts as an error.
            CurrentError = VoiceSyncSetupErrorKind.Download;
        }
    }

    private async Task LoadModelsFromCatalogueAsync()
    {
        // This method runs off the UI thread through Task.Run, so UI-bound state is set through
        // the dispatcher.
        await _dispatcher.EnqueueAsync(() => { IsFetchingModels = true; });
        try
        {
            // All network and size work finishes before the collection is touched, so the list is
            // replaced in one dispatcher step.
            ModelCatalogue catalogue = await _downloadService.FetchCatalogueAsync();
            foreach (ModelCatalogueEntry catalogueModel in catalogue.Models)
            {
                _downloadService.RefreshInstalledModelInfo(catalogueModel);
            }

            Dictionary<string, long> downloadSizes = [];
            foreach (ModelCatalogueEntry catalogueModel in catalogue.Models)
            {
                // Sizes are fetched one at a time and keyed by id; a repeated id keeps the last
                // size. Every catalogue model is measured, so each kept entry below finds its
                // size.
                downloadSizes[catalogueModel.Id] = await _downloadService.GetExpectedDownloadSizeAsync(catalogueModel, catalogue.ExecutionProviders);
            }

            if (SelectedModel is { } selectedModel)
            {
                // Stops the old selection from raising installation events while the list is
                // rebuilt; the later unsubscribe in OnSelectedModelChanged then removes nothing.
                selectedModel.PropertyChanged -= OnSelectedModelPropertyChanged;
            }

            await _dispatcher.EnqueueAsync(() =>
            {
                // Built-ins and earlier catalogue entries are all dropped here, so a built-in that
                // is missing from the catalogue disappears.
                ClearModelEntries();

                foreach (ModelCatalogueEntry entry in catalogue.Models)
                {
                    if (!_modelProvider.Supports(entry.ExecutionProvider))
                    {
                        _logger.LogDebug(
                            "Skipping model {ModelId}: unsupported execution provider {ExecutionProvider}",
                            entry.Id,
                            entry.ExecutionProvider);
                        continue;
                    }

                    AvailableModels.Add(CreateEntryViewModel(
                        entry,
                        catalogue.ExecutionProviders,
                        _downloadService.IsInstalled(entry.Id),
                        _downloadService.IsUpdateAvailable(entry),
                        downloadSizes[entry.Id]));
                }

                // Binds the saved id to the new entry instance, since the old instances are gone.
                RestoreSelectedModel();

                CurrentError = null;
            });
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to fetch model catalogue; using local models only");
            await _dispatcher.EnqueueAsync(() =>
            {
                // On failure the existing entries stay; Connection is reported only when none of
                // them is installed, for example no built-ins and nothing downloaded.
                if (!AvailableModels.Any(m => m.IsInstalled))
                {
                    CurrentError = VoiceSyncSetupErrorKind.Connection;
                }
            });
        }
        finally
        {
            // Runs after both success and failure, so the fetching flag is always cleared and
            // listeners re-read the state.
            await _dispatcher.EnqueueAsync(() =>
            {
                IsFetchingModels = false;
                OnPropertyChanged(nameof(HasUpdateAvailable));
                ModelInstallationStateChanged?.Invoke(this, EventArgs.Empty);
            });
        }
    }

    private void RestoreSelectedModel()
    {
        // Tries the saved id, then the first installed entry, then the first entry; the selection
        // is null only when the list is empty.
        string lastId = _settingsService.Get<string>(Configuration.Settings.Scrolling.ModelId.WithScope(_deviceScopeKey));

        ModelEntryViewModel? selected = !string.IsNullOrEmpty(lastId)
            ? AvailableModels.FirstOrDefault(m => m.ModelId == lastId)
            : null;

        selected ??= AvailableModels.FirstOrDefault(m => m.IsInstalled) ?? AvailableModels.FirstOrDefault();

        SelectedModel = selected;
    }

    private static ModelCatalogueEntry ToCatalogueEntry(SpeechModelInfo m) =>
        new(m.ModelId, m.DisplayName, string.Empty, [m.Language], m.Version, string.Empty, string.Empty, 0, m.ModelExecutionProvider);

    private void OnAvailableModelsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) =>
        OnPropertyChanged(nameof(HasModels));

    [RelayCommand]
    internal void SwitchToConstant() => SwitchToConstantRequested?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Reads and clears the error first, which also disables this command until a new error is set.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasError))]
    private void Retry()
    {
        VoiceSyncSetupErrorKind? error = CurrentError;
        CurrentError = null;

        switch (error)
        {
            case VoiceSyncSetupErrorKind.Connection:
                // Set here so the UI shows progress at once, before the background load's own
                // dispatcher step.
                IsFetchingModels = true;
                _ = Task.Run(LoadModelsFromCatalogueAsync);
                break;

            // If the download cannot start, nothing is retried and the error stays cleared; any
            // other error kind is only cleared.
            case VoiceSyncSetupErrorKind.Download when SelectedModel is { } model
                                                        && model.DownloadCommand.CanExecute(null):
                model.DownloadCommand.Execute(null);
                break;
        }
    }

    /// <summary>
    /// Fire-and-forget; failures are logged inside ReloadAfterStorageChangeAsync rather than lost
    /// with the discarded task.
    /// </summary>
    private void OnStorageChanged(object? sender, EventArgs e) => _ = ReloadAfterStorageChangeAsync();

    private async Task ReloadAfterStorageChangeAsync()
    {
        try
        {
            // Runs the same load as Initialize, started from the dispatcher queue.
            await _dispatcher.EnqueueAsync(LoadModelsFromCatalogueAsync);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to reload models after installed voice sync content changed");
        }
    }

    /// <summary>
    /// The CatalogueLoad task and any reload still running keep going after this.
    /// </summary>
    public void Dispose()
    {
        _storageChangeSubscriber.StorageChanged -= OnStorageChanged;

        if (SelectedModel is { } model)
        {
            model.PropertyChanged -= OnSelectedModelPropertyChanged;
        }

        foreach (ModelEntryViewModel entry in AvailableModels)
        {
            entry.PropertyChanged -= OnModelEntryPropertyChanged;
        }
    }

    partial void OnCurrentErrorChanged(VoiceSyncSetupErrorKind? value) => ErrorStateChanged?.Invoke(this, EventArgs.Empty);
}
