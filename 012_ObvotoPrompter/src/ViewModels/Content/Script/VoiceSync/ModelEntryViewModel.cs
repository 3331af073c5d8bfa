using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Models.Records;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Represents a single model within a collection of downloadable speech transcription models.
/// </summary>
/// <remarks>
/// Wraps a single catalogue entry and exposes display state (download progress, installed
/// status, update availability) to the manager UI. Drives its own download, installation and
/// update lifecycle through injected model-management services so the owning view model should
/// not duplicate that work.
/// </remarks>
internal partial class ModelEntryViewModel : ObservableObject
{
    private readonly ModelCatalogueEntry entry;
    private readonly IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders;
    private readonly IModelDownloadService downloadService;
    private readonly IModelDownloadNotifications downloadNotifications;
    private readonly ISpeechTranscriptionModelProvider modelProvider;
    private readonly IDispatcherQueueWrapper dispatcher;
    private readonly Func<ModelEntryViewModel, Task> prepareForReplacementAsync;
    private readonly ILogger logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="ModelEntryViewModel"/> class.
    /// </summary>
    /// <param name="entry">The model catalogue entry backing this view model.</param>
    /// <param name="executionProviders">
    /// The specialised execution provider catalogue; used to resolve any execution provider
    /// file patterns the model requires before downloading.
    /// </param>
    /// <param name="downloadService">The service used to download and install the model.</param>
    /// <param name="downloadNotifications">Manages app notifications shown while the model downloads.</param>
    /// <param name="modelProvider">Used to release model resources before an update replaces files on disk.</param>
    /// <param name="dispatcher">The dispatcher used to marshal progress updates onto the UI thread.</param>
    /// <param name="prepareForReplacementAsync">
    /// Invoked for update downloads to release this model's resources before its files are
    /// replaced. May be a no-op delegate when no resources need releasing.
    /// </param>
    /// <param name="logger">The logger used to record download failures.</param>
    public ModelEntryViewModel(ModelCatalogueEntry entry,
                               IReadOnlyList<ExecutionProviderCatalogueEntry> executionProviders,
                               IModelDownloadService downloadService,
                               IModelDownloadNotifications downloadNotifications,
                               ISpeechTranscriptionModelProvider modelProvider,
                               IDispatcherQueueWrapper dispatcher,
                               Func<ModelEntryViewModel, Task> prepareForReplacementAsync,
                               ILogger logger)
    {
        this.entry = entry;
        this.executionProviders = executionProviders;
        this.downloadService = downloadService;
        this.downloadNotifications = downloadNotifications;
        this.modelProvider = modelProvider;
        this.dispatcher = dispatcher;
        this.prepareForReplacementAsync = prepareForReplacementAsync;
        this.logger = logger;

        ModelId = this.entry.Id;
        DisplayName = GetModelLanguage(this.entry);
        // Zero languages give null, one gives that code, and two or more give "multi". For
        // example, ["en"] tracks as "en" and ["en","de"] as "multi".
        TrackingLanguage = this.entry.Languages.Count switch
        {
            0 => null,
            1 => this.entry.Languages[0],
            _ => "multi"
        };
        ModelName = this.entry.Name;
    }

    /// <summary>
    /// Gets the identifier of the model.
    /// </summary>
    public string ModelId { get; }

    /// <summary>
    /// Gets the display name of the model, containing the language of the model.
    /// </summary>
    public string DisplayName { get; }

    /// <summary>
    /// Gets the language of the model used for tracking.
    /// </summary>
    public string? TrackingLanguage { get; }

    /// <summary>
    /// Gets the name of the model.
    /// </summary>
    public string ModelName { get; }

    /// <summary>
    /// Gets the language and name of the model.
    /// </summary>
    public string FriendlyName => $"{DisplayName} ({ModelName})";

    /// <summary>
    /// Gets or sets the size of the model in bytes.
    /// </summary>
    [ObservableProperty]
    public partial long SizeInBytes { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the model is installed locally.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DownloadCommand))]
    [NotifyPropertyChangedFor(nameof(ShowUpdateAction), nameof(ShowDownloadAction))]
    public partial bool IsInstalled { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the model is in the middle of downloading.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DownloadCommand))]
    [NotifyPropertyChangedFor(nameof(ShowUpdateAction), nameof(ShowDownloadAction))]
    public partial bool IsDownloading { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether a newer version of the model is available to download.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DownloadCommand))]
    [NotifyPropertyChangedFor(nameof(ShowUpdateAction))]
    public partial bool IsUpdateAvailable { get; set; }

    /// <summary>
    /// Gets or sets the fractional completion progress of the current download, between 0 and 1.
    /// </summary>
    [ObservableProperty]
    public partial double DownloadProgress { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the most recent download attempt failed.
    /// </summary>
    [ObservableProperty]
    public partial bool DownloadFailed { get; set; }

    /// <summary>
    /// Gets a value indicating whether to show the update action, which is visible when
    /// the model is installed, an update is available, and no download is running.
    /// </summary>
    public bool ShowUpdateAction => IsInstalled && IsUpdateAvailable && !IsDownloading;

    /// <summary>
    /// Gets a value indicating whether the download action should be offered, which is hidden
    /// once the model is installed or while downloading.
    /// </summary>
    public bool ShowDownloadAction => !IsInstalled && !IsDownloading;

    /// <summary>
    /// Downloads and installs this model, or replaces it with the latest version when it is
    /// already installed and an update is available. Resets progress state before work begins.
    /// </summary>
    /// <param name="ct">A token used to cancel the download.</param>
    /// <returns>A task that completes once the model download and install have finished.</returns>
    [RelayCommand(CanExecute = nameof(CanDownload), IncludeCancelCommand = true)]
    private async Task DownloadAsync(CancellationToken ct)
    {
        // The installed state is captured before any state changes. It decides whether this run is
        // an update that needs the current files released first.
        bool wasInstalled = this.IsInstalled;

        // Setting this flag disables the command through its CanExecute notification and hides
        // both the download and update actions for the whole run.
        this.IsDownloading = true;
        this.DownloadProgress = 0;
        this.DownloadFailed = false;

        // Every path below ends this notification exactly once, through Complete, Cancel or Fail.
        IModelDownloadNotification notification = this.downloadNotifications.Start(this.ModelId, this.DisplayName);

        try
        {
            // A first install skips the release step because no files exist yet to be held open.
            if (wasInstalled)
            {
                // Replacing an existing model: release this model's resources so its files are
                // not held open while they are overwritten with the update.
                await this.prepareForReplacementAsync(this);
            }

            // Progress can arrive off the UI thread, so each accepted value is marshalled through
            // the dispatcher. The bound property and the notification are updated together there.
            // If TryEnqueue returns false, that update is lost.
            ModelEntryViewModel.ThrottledProgress throttledProgress = new ModelEntryViewModel.ThrottledProgress(
                                                                          report:
                                                                          (double p) =>
                                                                          this.dispatcher.TryEnqueue(
                                                                                  () =>
                                                                                  {
                                                                                      this.DownloadProgress = p;
                                                                                      notification.ReportProgress(p);
                                                                                  }));

            await this.downloadService.DownloadModelAsync(this.entry, this.executionProviders, throttledProgress, ct);

            // Release previously-loaded sessions so the new model files are loaded fresh
            // rather than served from a session that still holds the old file's bytes.
            this.modelProvider.Refresh();

            // These flags are set only after the download and the refresh succeed. A failure or
            // cancellation leaves the previous installed and update state unchanged.
            this.IsInstalled = true;
            // Clearing this flag does not raise a new notification, because the change handler
            // reacts only to true.
            this.IsUpdateAvailable = false;
            notification.Complete();
        }
        catch (OperationCanceledException)
        {
            // Cancellation is logged as information and does not set DownloadFailed. A cancelled
            // attempt is not shown as a failure.
            this.logger.LogInformation("Download cancelled for model {ModelId}", this.ModelId);
            notification.Cancel();
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, "Failed to download model {ModelId}", this.ModelId);
            this.DownloadFailed = true;
            notification.Fail();
        }
        finally
        {
            // The flag is cleared on every path, including exceptions thrown by the release
            // delegate, so the command becomes runnable again.
            this.IsDownloading = false;
        }
    }

    /// <summary>
    /// Determines whether the download command is currently runnable.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> when the model is either not yet installed or has an update available, and
    /// no download is in progress; otherwise <see langword="false"/>.
    /// </returns>
    private bool CanDownload() => (!this.IsInstalled || this.IsUpdateAvailable) && !this.IsDownloading;

    /// <summary>
    /// Starts this model's update when its notification's Update action is chosen.
    /// </summary>
    /// <returns>
    /// A task that completes once the update download is underway, or immediately when an update
    /// cannot be started (download unavailable or already running).
    /// </returns>
    /// <remarks>
    /// Invokes the download command directly rather than going through <see cref="ICommand.Execute(object?)"/>,
    /// which would discard the returned task and swallow any failure. <see langword="async"/>
    /// <see langword="void"/> command execution would let an exception escape onto the thread pool and
    /// crash the app.
    /// </remarks>
    private Task StartUpdateFromNotificationAsync()
    {
        // This check covers a notification action chosen after the update has already started or
        // finished.
        if (!this.DownloadCommand.CanExecute(null))
        {
            return Task.CompletedTask;
        }

        return this.DownloadCommand.ExecuteAsync(null);
    }

    /// <summary>
    /// Queries the size of this model's download (including any required execution provider files)
    /// and applies it to <see cref="SizeInBytes"/> on the UI thread.
    /// </summary>
    /// <returns>A task performing the size query and the marshalled update.</returns>
    internal async Task RefreshDownloadSizeAsync()
    {
        // Entries without a remote URL keep their current size and skip the download service
        // entirely.
        if (string.IsNullOrEmpty(this.entry.RemoteUrl))
        {
            return;
        }

        long size = await this.downloadService.GetExpectedDownloadSizeAsync(this.entry, this.executionProviders);

        // The size is applied on the UI thread because the await may resume elsewhere. If
        // enqueueing fails, the previous value remains.
        this.dispatcher.TryEnqueue(() => this.SizeInBytes = size);
    }

    /// <summary>
    /// Resolves a human-readable language display name for the supplied catalogue entry.
    /// </summary>
    /// <param name="entry">The model catalogue entry whose language should be resolved.</param>
    /// <returns>
    /// The display name of the first language used by the model, or "Unknown"
    /// when the entry declares no languages.
    /// </returns>
    private static string GetModelLanguage(ModelCatalogueEntry entry)
    {
        // With no declared languages, the display name falls back to "Unknown" rather than
        // building a culture from nothing.
        if (entry.Languages.Count <= 0)
        {
            return "Unknown";
        }

        // The first language code is passed to CultureInfo, which throws CultureNotFoundException
        // for a name it cannot accept. Multi-language entries show only their first language here.
        CultureInfo culture = new CultureInfo(entry.Languages[0]);
        return culture.DisplayName;
    }

    /// <summary>
    /// Raised after <see cref="IsUpdateAvailable"/> changes; publishes the update notification.
    /// </summary>
    /// <param name="value">The newly assigned value of the partial property that changed.</param>
    partial void OnIsUpdateAvailableChanged(bool value)
    {
        // Only a brand-new update warrants notifying the user. Clearing the flag when a
        // download finishes or fails must not summon a notification that was never shown.
        if (value)
        {
            // The callback passed to the notification starts the update through the command, so
            // the same CanExecute rules apply as for the in-list action.
            this.downloadNotifications.ShowUpdateAvailable(this.ModelId, this.entry.Version, this.DisplayName, this.StartUpdateFromNotificationAsync);
        }
    }

    /// <summary>
    /// Apportions reported progress updates to reduce frequency, ensuring that updates are only sent when the progress value increases by at least 0.01 or if the progress value is 1.
    /// </summary>
    /// <param name="report">A function that receives the reported progress value when it is allowed to be sent.</param>
    private sealed class ThrottledProgress(Action<double> report) : IProgress<double>
    {
        private const double _minDelta = 0.01;
        private readonly Lock _gate = new Lock();
        /// <summary>
        /// Starting at -1 means the first report always passes, even a value of 0, because 0 - (-1)
        /// is at least the 0.01 delta. Progress of 0.004 then 0.012 gives only the first one, since
        /// 0.012 - 0.004 is below 0.01.
        /// </summary>
        private double _last = -1;

        public void Report(double value)
        {
            using (this._gate.EnterScope())
            {
                // A value of 1 or more always passes, so completion is never swallowed by the
                // delta check. Values below the last reported one are dropped, because their
                // difference is negative.
                if (value < 1 && value - this._last < _minDelta)
                {
                    return;
                }

                // The last value is recorded under the lock, but the callback runs outside it. Two
                // threads can each pass the check and then call the callback in either order.
                this._last = value;
            }

            // Raising the callback after leaving the lock keeps the dispatcher enqueue from
            // running while the gate is held.
            report(value);
        }
    }
}
