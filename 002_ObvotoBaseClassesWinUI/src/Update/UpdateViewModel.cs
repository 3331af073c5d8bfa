/*
 * Holds the update state the UI binds to and drives checks and installs. A check runs on the
 * update manager. Its result is then applied through the UI dispatcher, which sets the properties
 * and lets the manager's recommendation choose a dialog, an offer event or an automatic install.
 * Installing needs a stored result with an available update and runs behind the optional
 * pre-install check. It shows a progress dialog fed by the manager's percentage events, and an
 * error dialog for any outcome other than a successful update or stage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.Update;

/// <summary>
/// The application's software update: checks through <see cref="IUpdateManager"/>, shows what the manager
/// recommends (up to date, was installed, an offer through <see cref="IsAvailableDialogRequested"/>, or installs
/// right away), and installs the offered update behind <see cref="PreInstallCheckAsync"/>, with its progress and
/// error dialogs.
/// </summary>
public sealed partial class UpdateViewModel : ObservableObject, IUpdateViewModel
{
    /// <summary>The release notes of the update being installed.</summary>
    private static readonly Setting<string> InstalledReleaseNotesSetting = new("Update", "InstalledReleaseNotes", string.Empty);

    private readonly IUpdateManager _updateManager;
    private readonly ISettingsService _settings;
    private readonly IApplicationBase _application;
    private readonly IDialogService _dialogService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<UpdateViewModel> _log;
    /// <summary>
    /// The result that InstallUpdateAsync installs from. Each applied check replaces it, so
    /// installing before any result with an available update does nothing.
    /// </summary>
    private UpdateCheckResult? _lastResult;
    /// <summary>
    /// Stops a second install from starting while one runs. It is cleared in the finally block even
    /// when installing throws.
    /// </summary>
    private bool _isInstalling;

    public UpdateViewModel(IUpdateManager updateManager, ISettingsService settings, IApplicationConfiguration configuration,
        IApplicationBase application, IDialogService dialogService, IDispatcherQueueWrapper dispatcher, ILogger<UpdateViewModel> log)
    {
        _updateManager = updateManager;
        _settings = settings;
        _application = application;
        _dialogService = dialogService;
        _dispatcher = dispatcher;
        _log = log;
        ProductName = configuration.ProductName;
        ProductNameShort = configuration.ProductNameShort;
        CurrentVersion = configuration.ExeVersion;

        _updateManager.UpdateProgressPercentageChanged += OnUpdateProgressPercentageChanged;
        // Only an UpdateMode change matters here. It is raised through the dispatcher so the
        // AutomaticallyInstallUpdates binding updates on the UI thread.
        _settings.Changed += (_, key) =>
        {
            if (CommonSettings.UpdateMode.Equals(key))
            {
                _dispatcher.TryEnqueue(() => OnPropertyChanged(nameof(AutomaticallyInstallUpdates)));
            }
        };
    }

    /// <summary>Raised when a check recommends offering the update to the user.</summary>
    public event EventHandler? IsAvailableDialogRequested;

    /// <summary>Raised when the user closed the dialog that shows the installed version.</summary>
    public event EventHandler? ReleaseNotesAcknowledged;

    /// <summary>
    /// Asked before an update is installed; false cancels the installation. Callers chain onto the one already set.
    /// </summary>
    public Func<Task<bool>>? PreInstallCheckAsync { get; set; }

    public string ProductName { get; }

    public string ProductNameShort { get; }

    [ObservableProperty]
    public partial Version CurrentVersion { get; private set; }

    /// <summary>The offered version; null when the last check offered none.</summary>
    [ObservableProperty]
    public partial Version? NewVersion { get; private set; }

    [ObservableProperty]
    public partial UpdateCheckOutcome? CheckOutcome { get; private set; }

    [ObservableProperty]
    public partial AvailableUpdateTraits CurrentUpdateTraits { get; private set; }

    public UpdateCheckType? LastCheckType { get; private set; }

    /// <summary>The release notes of the version installed by the last update, shown once it runs.</summary>
    [ObservableProperty]
    public partial Uri? InstalledVersionReleaseNotesLink { get; private set; }

    /// <summary>A dot on the settings entry while an update is offered.</summary>
    [ObservableProperty]
    public partial bool IsBlueDotVisible { get; private set; }

    [ObservableProperty]
    public partial bool InstallIsIndeterminate { get; private set; } = true;

    [ObservableProperty]
    public partial double InstallPercentage { get; private set; }

    [ObservableProperty]
    public partial UpdateInstallOutcome InstallOutcome { get; private set; }

    /// <summary>
    /// Nothing is stored here: this reads and writes the manager's Mode, and false means checking
    /// automatically without installing.
    /// </summary>
    public bool AutomaticallyInstallUpdates
    {
        get => _updateManager.Mode == UpdateMode.AutomaticallyCheckAndInstall;
        set => _updateManager.Mode = value ? UpdateMode.AutomaticallyCheckAndInstall : UpdateMode.AutomaticallyCheck;
    }

    /// <summary>
    /// Both conditions are needed, so an UpdateAvailable outcome without a version does not count
    /// as an offer.
    /// </summary>
    public bool IsUpdateAvailable() => CheckOutcome == UpdateCheckOutcome.UpdateAvailable && NewVersion is not null;

    public Task CheckForUpdateAsync(UpdateCheckType checkType) => CheckForUpdateAsync(new UpdateCheckConfiguration(checkType));

    public async Task CheckForUpdateAsync(UpdateCheckConfiguration configuration)
    {
        LastCheckType = configuration.CheckType;
        // The check is awaited in the caller's context. Only applying the result is queued on the
        // dispatcher, because that step sets bound properties and shows dialogs.
        var result = await _updateManager.CheckForUpdatesAsync(configuration);
        await _dispatcher.EnqueueAsync(() => ApplyResultAsync(result));
    }

    private async Task ApplyResultAsync(UpdateCheckResult result)
    {
        _lastResult = result;
        CurrentVersion = result.CurrentVersion;
        NewVersion = result.NewVersion;
        CurrentUpdateTraits = result.Traits;
        CheckOutcome = result.Outcome;
        IsBlueDotVisible = result.IsUpdateAvailable;

        // The manager decides what the result calls for, and the switch below only maps each
        // recommendation to its UI action.
        var recommendation = _updateManager.GetUpdateCheckRecommendation(result);
        _log.LogInformation("Update check ({CheckType}): {Outcome}, offered {NewVersion}, recommendation {Recommendation}",
            result.CheckType, result.Outcome, result.NewVersion, recommendation);
        switch (recommendation)
        {
            case UpdateCheckRecommendation.NotifyUpdateAvailable:
                IsAvailableDialogRequested?.Invoke(this, EventArgs.Empty);
                break;
            case UpdateCheckRecommendation.AutoInstall:
                // AutoInstall takes the same path as a user install, including
                // PreInstallCheckAsync, and finds the offer in the _lastResult set above.
                await InstallUpdateAsync();
                break;
            case UpdateCheckRecommendation.NotifyUpToDate:
            // A release channel change is shown with the same dialog as being up to date.
            case UpdateCheckRecommendation.NotifyReleaseChannelChanged:
                await ShowDialogAsync<UpdateIsUpToDateContentDialog>();
                break;
            case UpdateCheckRecommendation.NotifyWasUpdated:
                // Reads back the link stored before the previous install. An empty or relative
                // string gives null, so the dialog gets no link.
                InstalledVersionReleaseNotesLink = Uri.TryCreate(_settings.Get(InstalledReleaseNotesSetting), UriKind.Absolute, out var notes) ? notes : null;
                await ShowDialogAsync<UpdateWasInstalledContentDialog>();
                break;
            // Errors are only logged here, and no dialog is shown.
            case UpdateCheckRecommendation.NotifyError:
                _log.LogWarning("Update check failed: {Error}", result.ErrorMessage);
                break;
        }
    }

    public async Task InstallUpdateAsync()
    {
        // The pattern needs a stored result whose IsUpdateAvailable is true. Otherwise, or while
        // an install runs, the call returns without doing anything.
        if (_isInstalling || _lastResult is not { IsUpdateAvailable: true } offer)
        {
            return;
        }
        // A registered check that returns false cancels before any state changes: no flag is set,
        // no dialog is shown and nothing is acknowledged.
        if (PreInstallCheckAsync is { } preInstallCheck && !await preInstallCheck())
        {
            _log.LogInformation("Installing update {Version} was cancelled before it started", offer.NewVersion);
            return;
        }

        _isInstalling = true;
        UpdateIsInstallingContentDialog? progressDialog = null;
        try
        {
            InstallIsIndeterminate = true;
            InstallPercentage = 0;
            // Without a main window the install still runs, only without the progress dialog.
            // progressDialog is set by the callback so the finally block can hide it.
            if (_application.MainWindow is { } window)
            {
                _dialogService.ShowDialog<UpdateIsInstallingContentDialog>(window, dialog => progressDialog = dialog,
                    DialogBehaviors.DisableWindowCloseButton);
            }

            // The version is marked as acknowledged before installing, whatever the outcome turns
            // out to be.
            _updateManager.SetUpdateAsAcknowledged(offer.NewVersion!);
            // Read back after the restart into the new version, for the dialog that shows what was installed.
            _settings.Set(InstalledReleaseNotesSetting, offer.ReleaseNotesUri?.AbsoluteUri ?? string.Empty);
            // No cancellation token is passed, so the install runs until the manager ends it.
            InstallOutcome = await _updateManager.InstallUpdateAsync(new UpdateInstallConfiguration(offer), CancellationToken.None);
            _log.LogInformation("Installing update {Version}: {Outcome}", offer.NewVersion, InstallOutcome);
        }
        finally
        {
            _isInstalling = false;
            progressDialog?.Hide();
        }

        // Any outcome other than these two shows the error dialog, and the progress dialog is
        // already hidden by then.
        if (InstallOutcome is not (UpdateInstallOutcome.UpdateSuccessful or UpdateInstallOutcome.UpdateStageSuccessful))
        {
            await ShowDialogAsync<UpdateInstallErrorContentDialog>();
        }
    }

    [RelayCommand]
    private void AcknowledgeUpdateReleaseNotes()
    {
        ReleaseNotesAcknowledged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Without a main window no dialog is shown, and the task completes at once.
    /// </summary>
    private async Task ShowDialogAsync<T>() where T : Microsoft.UI.Xaml.Controls.ContentDialog
    {
        if (_application.MainWindow is { } window)
        {
            await _dialogService.ShowDialogAsync<T>(window);
        }
    }

    /// <summary>
    /// Queued on the dispatcher because the properties are bound. The first report ends the
    /// indeterminate state, so a report of 42 sets InstallPercentage to 42.
    /// </summary>
    private void OnUpdateProgressPercentageChanged(object? sender, uint percentage) =>
        _dispatcher.TryEnqueue(() =>
        {
            InstallIsIndeterminate = false;
            InstallPercentage = percentage;
        });
}
