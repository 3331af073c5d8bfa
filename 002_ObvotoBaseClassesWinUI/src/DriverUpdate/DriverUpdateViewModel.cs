/*
 * Turns a driver update model and its operation into the flags, texts and dialog pages the UI
 * binds to, and runs an update's dialog sequence. Initialize must come before InitializeAsync,
 * which throws without a model; CheckForDriverUpdatesAsync does both. The update button raises
 * DialogRequested, refreshes when nothing is offered, then shows an up-to-date page or asks for
 * confirmation. It installs on a thread pool thread and shows the result, and on every way out
 * closes the dialog and returns to Ready. Model and operation events and progress reports are
 * passed through the dispatcher before bound properties change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.DriverUpdate;

/// <summary>Where a driver update stands, as its view shows it.</summary>
public enum DriverUpdateViewState
{
    /// <summary>No model yet (<see cref="DriverUpdateViewModel.Initialize"/>).</summary>
    AwaitingForInitialization,
    Ready,
    /// <summary>
    /// Set while a click or a silent install is getting under way; like Downloading and Installing
    /// it counts as busy.
    /// </summary>
    Starting,
    /// <summary>
    /// The dialog is asking the user; further clicks are ignored in this state although it is not
    /// busy.
    /// </summary>
    Confirming,
    Downloading,
    Installing,
    Succeeded,
    Failed,
    UpToDate,
}

/// <summary>
/// A driver's update as device pages and <see cref="DriverUpdateContentDialog"/> show it, with the texts of its
/// <see cref="Labels"/>: the installed driver, the offered one, and its installation (asked first, or silently).
/// </summary>
public sealed partial class DriverUpdateViewModel : UpdateDialogViewModelBase
{
    private readonly IServiceProvider _services;
    private readonly ILogger<DriverUpdateViewModel> _log;
    /// <summary>
    /// Set by Initialize and cleared by Uninitialize; the derived texts and flags read it.
    /// </summary>
    private IDriverUpdateModel? _model;
    /// <summary>
    /// Given by InitializeAsync; its Updated event queues Refresh.
    /// </summary>
    private IDriverUpdateOperation? _operation;
    /// <summary>
    /// Non-null only while InstallAsync runs, so a cancel outside an install does nothing.
    /// </summary>
    private CancellationTokenSource? _installCancellation;

    public DriverUpdateViewModel(IDispatcherQueueWrapper dispatcher, ILocalizationManager localization,
        IServiceProvider services, ILogger<DriverUpdateViewModel> log)
        : base(dispatcher, localization)
    {
        _services = services;
        _log = log;
    }

    /// <summary>Raised when an update starts that shows its dialog (see <see cref="DriverUpdateView"/>).</summary>
    public event EventHandler? DialogRequested;

    /// <summary>The texts of this driver; the shared driver's by default.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentDriverVersionText), nameof(UpdateAvailableTitle), nameof(UpdateAvailableText), nameof(UpdateButtonText))]
    public partial DriverUpdateLabelSet Labels { get; set; } = DriverUpdateLabelSet.Driver;

    /// <summary>
    /// Busy depends on the state, so a change also notifies the info bar and button visibility.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsInfoBarVisible), nameof(IsUpdateButtonVisible))]
    public partial DriverUpdateViewState State { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CurrentDriverVersionText), nameof(UpdateAvailableTitle), nameof(UpdateAvailableText), nameof(UpdateButtonText))]
    public partial bool IsDriverInstalled { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(UpdateAvailableText), nameof(UpdateButtonText), nameof(IsInfoBarVisible), nameof(IsUpdateButtonVisible))]
    public partial bool IsAnyUpdateAvailable { get; private set; }

    /// <summary>
    /// While Ctrl is held the update button shows even without an offer, and asks for a driver file to install.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsUpdateButtonVisible))]
    public partial bool IsCtrlPressed { get; set; }

    /// <summary>The driver file the user picked (see <see cref="IsCtrlPressed"/>); null when none was picked.</summary>
    public string? SelectedFilePath { get; set; }

    /// <summary>
    /// Ready and Confirming are not busy; e.g. with an offer and State Downloading, both the info
    /// bar and the update button are hidden.
    /// </summary>
    private bool IsBusy => State is DriverUpdateViewState.Starting or DriverUpdateViewState.Downloading or DriverUpdateViewState.Installing;

    public bool IsInfoBarVisible => IsAnyUpdateAvailable && !IsBusy;

    /// <summary>
    /// Example: no offer, Ctrl held, State Ready gives true; the same in Installing gives false.
    /// </summary>
    public bool IsUpdateButtonVisible => (IsAnyUpdateAvailable || IsCtrlPressed) && !IsBusy;

    /// <summary>
    /// When installed, shows the model's display version, or empty text if the model has none;
    /// otherwise the label set's no-driver text.
    /// </summary>
    public string CurrentDriverVersionText => IsDriverInstalled
        ? _model?.CurrentDriverInfo?.DisplayVersion ?? string.Empty
        : _localization.Get(Labels.NoDriverInstalledKey);

    public string UpdateAvailableTitle => _localization.Get(Labels.GetInfoBarTitleKey(IsDriverInstalled));

    public string UpdateAvailableText => _localization.GetFormatted(Labels.GetInfoBarTextKey(IsDriverInstalled), OfferedVersion);

    public string UpdateButtonText => _localization.Get(Labels.GetActionButtonKey(IsDriverInstalled, IsAnyUpdateAvailable));

    /// <summary>
    /// Empty when nothing is offered, so formatted texts then get an empty version.
    /// </summary>
    private string OfferedVersion => (IsAnyUpdateAvailable ? _model?.AvailableUpdate?.Info.DisplayVersion : null) ?? string.Empty;

    /// <summary>Shows <paramref name="model"/>; its operation comes with <see cref="InitializeAsync"/>.</summary>
    public void Initialize(IDriverUpdateModel model)
    {
        // Switching models unhooks the old model's StateChanged so its events no longer move this
        // view model's state.
        if (_model is not null)
        {
            _model.StateChanged -= OnModelStateChanged;
        }
        _model = model;
        _model.StateChanged += OnModelStateChanged;
        // Refresh needs both a model and an operation to report an installed driver or an offer.
        State = DriverUpdateViewState.Ready;
        Refresh();
    }

    /// <summary>Looks up the installed and offered drivers of <paramref name="operation"/> and shows them.</summary>
    public async Task InitializeAsync(IDriverUpdateOperation operation)
    {
        // Without a prior Initialize there is no model to look up drivers with.
        var model = _model ?? throw new InvalidOperationException("Initialize the view model with its model first.");
        if (_operation is not null)
        {
            _operation.Updated -= OnOperationUpdated;
        }
        _operation = operation;
        operation.Updated += OnOperationUpdated;
        await model.InitializeAsync(operation);
        // Refresh sets observable properties, so it runs through the dispatcher rather than on
        // whichever thread the await resumes.
        await _dispatcher.EnqueueAsync(Refresh);
    }

    public void Uninitialize()
    {
        if (_operation is not null)
        {
            _operation.Updated -= OnOperationUpdated;
            _operation = null;
        }
        if (_model is not null)
        {
            _model.StateChanged -= OnModelStateChanged;
            _model.Uninitialize();
            _model = null;
        }
        // With model and operation gone, Refresh clears both the installed and the offer flags.
        State = DriverUpdateViewState.AwaitingForInitialization;
        Refresh();
    }

    /// <summary>Looks up the installed and offered drivers again.</summary>
    public async Task RefreshAsync()
    {
        if (_operation is { } operation)
        {
            await operation.RefreshAsync();
        }
        await _dispatcher.EnqueueAsync(Refresh);
    }

    /// <summary>
    /// Checks the driver named <paramref name="driverName"/> (the installed version from the system, the offers from
    /// the device update manifest for an app at <paramref name="currentVersion"/>) with a model of its own.
    /// </summary>
    public async Task CheckForDriverUpdatesAsync(string driverName, Version currentVersion)
    {
        if (_model is null)
        {
            // A model is taken from the services only when none is set; an existing one is reused
            // with the new operation.
            Initialize(_services.GetRequiredService<IDriverUpdateModel>());
        }
        await InitializeAsync(CreateOperation(driverName, forceDriverInstall: false, currentVersion));
        _log.LogInformation("Driver {Driver}: installed {Installed}, update available {IsAnyUpdateAvailable}",
            driverName, CurrentDriverVersionText, IsAnyUpdateAvailable);
    }

    /// <summary>
    /// Each call builds a fresh operation from the services; forceDriverInstall is true only on the
    /// Ctrl path with a picked file.
    /// </summary>
    private DefaultDriverUpdateOperation CreateOperation(string driverName, bool forceDriverInstall, Version appVersion, string? localDriverPath = null) =>
        new(driverName, forceDriverInstall, appVersion, _services.GetRequiredService<IDeviceUpdateManager>(),
            _services.GetRequiredService<ILoggerFactory>().CreateLogger<DefaultDriverUpdateOperation>(),
            _services.GetRequiredService<IFactory<ILogger<DefaultDriverUpdateDefinition>>>(),
            _services.GetRequiredService<ITrustedInstallerExecutorFactory>(), localDriverPath);

    /// <summary>Installs the offered driver without a dialog.</summary>
    public async Task<DriverUpdateResult> InstallDriverSilentlyAsync()
    {
        if (_model is null || IsBusy)
        {
            // Reports Error instead of throwing when there is no model or another update is under
            // way.
            return DriverUpdateResult.Error;
        }
        State = DriverUpdateViewState.Starting;
        try
        {
            return await InstallAsync(_model);
        }
        finally
        {
            // Back to Ready on every result and on exceptions, then the flags are read again.
            State = DriverUpdateViewState.Ready;
            Refresh();
        }
    }

    /// <summary>
    /// The update button: with the dialog open, asks first when <paramref name="shouldAskForConfirmation"/>, installs
    /// the offered driver (or tells that the driver is up to date) and shows the result until the user closes it.
    /// </summary>
    [RelayCommand]
    private async Task UpdateButtonClickedAsync(bool shouldAskForConfirmation)
    {
        var model = _model;
        // Confirming is checked separately because it is not busy, yet a second click must not
        // start another update.
        if (model is null || IsBusy || State is DriverUpdateViewState.Confirming)
        {
            return;
        }

        // Only with an operation can its device name be reused for the forced install of the
        // picked file.
        if (IsCtrlPressed && _operation is { } current)
        {
            // A driver file of the user's choice is installed over whatever is there.
            SelectedFilePath = null;
            await DriverUpdateUtils.SelectDriverFileFromPickerAsync(this);
            // Clearing SelectedFilePath beforehand means an earlier pick cannot count; empty after
            // the picker means the user chose nothing, and no dialog opens.
            if (string.IsNullOrEmpty(SelectedFilePath))
            {
                return;
            }
            var appVersion = _services.GetRequiredService<IApplicationConfiguration>().ExeVersion;
            await InitializeAsync(CreateOperation(current.DeviceName, forceDriverInstall: true, appVersion, SelectedFilePath));
        }

        RequestDialogReopen();
        DialogRequested?.Invoke(this, EventArgs.Empty);
        try
        {
            State = DriverUpdateViewState.Starting;
            // Refresh only when nothing is offered yet; the second check below decides on the
            // refreshed data.
            if (!IsAnyUpdateAvailable)
            {
                await RefreshAsync();
            }
            if (!IsAnyUpdateAvailable)
            {
                State = DriverUpdateViewState.UpToDate;
                ShowLabeledPage("UpToDate_Title", IsDriverInstalled ? "UpToDate_Desc" : "UpToDate_NoDriverDesc", IconType.Success, null, CloseButtonKey);
                await WaitForAnswerAsync();
                return;
            }

            if (shouldAskForConfirmation)
            {
                State = DriverUpdateViewState.Confirming;
                // A required restart takes precedence over the installed or not-installed wording.
                var description = model.AvailableUpdate?.RequiresRestart == true ? "Confirming_RestartRequiredDesc"
                    : IsDriverInstalled ? "Confirming_UpdateAvailableDesc" : "Confirming_InstallDesc";
                ShowLabeledPage(IsDriverInstalled ? "Confirming_Title" : "Confirming_InstallTitle", description, IconType.Info,
                    IsDriverInstalled ? "Confirming_UpdateButton" : "Confirming_InstallButton", CancelButtonKey);
                // A cancel leaves here; the finally block still closes the dialog.
                if (!await WaitForAnswerAsync())
                {
                    return;
                }
                // Back to Starting so the update counts as busy again during the install.
                State = DriverUpdateViewState.Starting;
            }

            var result = await InstallAsync(model);
            await ShowResultAsync(result);
        }
        finally
        {
            // Runs on every path, including cancel, up to date and exceptions, so the dialog never
            // stays open.
            CloseDialog();
            State = DriverUpdateViewState.Ready;
            Refresh();
        }
    }

    private async Task<DriverUpdateResult> InstallAsync(IDriverUpdateModel model)
    {
        ShowLabeledPage("Downloading_Title", "Downloading_Desc", IconType.Info, null, "Executing_AbortButton", showsProgress: true);
        // Each report updates the dialog on the dispatcher: executing shows an indeterminate bar,
        // and abort is enabled only when both the report and the current update allow cancelling.
        var progress = new Progress<DriverUpdateProgress>(report => _dispatcher.TryEnqueue(() =>
        {
            IsProgressIndeterminate = report.State == DriverUpdateState.Executing;
            ProgressPercentage = report.Percent;
            IsSecondaryButtonEnabled = report.IsCancellationEnabled && model.CurrentlyInstallingUpdate?.CanCancelExecute == true;
        }));
        using var cancellation = new CancellationTokenSource();
        _installCancellation = cancellation;
        try
        {
            // Task.Run keeps the model's download and install off the UI thread.
            var result = await Task.Run(() => model.ExecuteAsync(progress, cancellation.Token));
            _log.LogInformation("Driver update finished: {Result}", result);
            return result;
        }
        finally
        {
            // The using disposes the source on leaving, so clearing it here keeps
            // OnCancelRequested from reaching a disposed source.
            _installCancellation = null;
        }
    }

    protected override void OnCancelRequested() => _installCancellation?.Cancel();

    private async Task ShowResultAsync(DriverUpdateResult result)
    {
        // Only Succeeded, SucceededWithRestartRequired and UpToDate count as success; every other
        // result shows the failure page, with its own text for AdminRightsRequired.
        switch (result)
        {
            case DriverUpdateResult.Succeeded:
                State = DriverUpdateViewState.Succeeded;
                ShowLabeledPage("Succeeded_Title", "Succeeded_Desc", IconType.Success, null, CloseButtonKey);
                await WaitForAnswerAsync();
                break;
            case DriverUpdateResult.SucceededWithRestartRequired:
                State = DriverUpdateViewState.Succeeded;
                ShowLabeledPage("Succeeded_Title", "Succeeded_RestartDesc", IconType.Success, "RestartPcButton", CloseButtonKey);
                // The primary button, the restart one, is the only answer that restarts the
                // computer.
                if (await WaitForAnswerAsync())
                {
                    _services.GetRequiredService<IWindowsRestartWrapper>().RestartComputer();
                }
                break;
            case DriverUpdateResult.UpToDate:
                State = DriverUpdateViewState.UpToDate;
                ShowLabeledPage("UpToDate_Title", "UpToDate_Desc", IconType.Success, null, CloseButtonKey);
                await WaitForAnswerAsync();
                break;
            default:
                State = DriverUpdateViewState.Failed;
                ShowLabeledPage("Failed_Title", result == DriverUpdateResult.AdminRightsRequired ? "Confirming_AdminRightsDesc" : "Failed_Desc",
                    IconType.Error, null, CloseButtonKey);
                await WaitForAnswerAsync();
                break;
        }
    }

    private const string CloseButtonKey = "Close";
    private const string CancelButtonKey = "Cancel";

    /// <summary>A page of <see cref="Labels"/>' texts, by key suffix; the close and cancel buttons use the common texts.</summary>
    private void ShowLabeledPage(string titleSuffix, string descriptionSuffix, IconType icon, string? primarySuffix, string secondarySuffix, bool showsProgress = false)
    {
        // Example: "Close" reads "Common_Close", while "Succeeded_Title" reads the label set's key
        // for that suffix.
        string Text(string suffix) => suffix is CloseButtonKey or CancelButtonKey
            ? _localization.Get($"Common_{suffix}")
            : _localization.Get(Labels.GetKey(suffix));
        // The description is always formatted with the offered version; without a primary suffix
        // the primary text is empty.
        ShowPage(Text(titleSuffix), _localization.GetFormatted(Labels.GetKey(descriptionSuffix), OfferedVersion), icon,
            primarySuffix is null ? string.Empty : Text(primarySuffix), Text(secondarySuffix), showsProgress);
    }

    /// <summary>
    /// State changes may come from the install's thread, so they are queued; Downloading only sets
    /// the state since InstallAsync already shows that page, while Executing switches to the
    /// executing page.
    /// </summary>
    private void OnModelStateChanged(object? sender, DriverUpdateState state) => _dispatcher.TryEnqueue(() =>
    {
        if (state == DriverUpdateState.Downloading)
        {
            State = DriverUpdateViewState.Downloading;
        }
        else if (state == DriverUpdateState.Executing)
        {
            State = DriverUpdateViewState.Installing;
            ShowLabeledPage("Executing_Title", "Executing_Desc", IconType.Info, null, "Executing_AbortButton", showsProgress: true);
        }
    });

    private void OnOperationUpdated(object? sender, EventArgs e) => _dispatcher.TryEnqueue(Refresh);

    private void Refresh()
    {
        // Both a model and an operation are needed, since the model's data means nothing before
        // InitializeAsync.
        IsDriverInstalled = _model is not null && _operation is not null && _model.CurrentDriverInfo is not null;
        IsAnyUpdateAvailable = _model is not null && _operation is not null && _model.IsAnyUpdateAvailable();
        // The version texts read the model directly, so they are notified even when the two flags
        // kept their values and raised nothing.
        OnPropertyChanged(nameof(CurrentDriverVersionText));
        OnPropertyChanged(nameof(UpdateAvailableText));
    }
}
