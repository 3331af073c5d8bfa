/*
 * Follows one device's firmware update model and drives the update dialog for it. Initialize
 * attaches a model and Uninitialize detaches it; in between, model events trigger Refresh on the
 * dispatcher, which updates the availability and version texts and raises or closes a
 * device-scoped notification for high-urgency offers. RunUpdateAsync moves the dialog through its
 * pages in a fixed order: up to date, confirmation, each unmet precondition, installation with
 * progress, then the result. IsUpdating blocks a second run and hides the update button during a
 * run, and a cancel request reaches the running install through _installCancellation.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.FirmwareUpdate;

/// <summary>
/// A device's firmware update as the device page and <see cref="FirmwareUpdateContentDialog"/> show it: what is
/// installed and offered, a notification while an important update waits, and the update itself (confirm, meet the
/// preconditions, install with progress, result).
/// </summary>
public sealed partial class FirmwareUpdateViewModel : UpdateDialogViewModelBase
{
    private readonly ITaskWrapper _task;
    private readonly NotificationCenterViewModel _notifications;
    /// <summary>
    /// Null before Initialize and after Uninitialize; Refresh then clears every text and hides the
    /// button.
    /// </summary>
    private IFirmwareUpdateModel? _model;
    /// <summary>
    /// Set only while InstallAsync runs, so a cancel request outside an install does nothing.
    /// </summary>
    private CancellationTokenSource? _installCancellation;

    public FirmwareUpdateViewModel(ITaskWrapper task, IDispatcherQueueWrapper dispatcher, ILocalizationManager localization,
        NotificationCenterViewModel notifications)
        : base(dispatcher, localization)
    {
        _task = task;
        _notifications = notifications;
    }

    [ObservableProperty]
    public partial bool IsUpdateAvailable { get; private set; }

    [ObservableProperty]
    public partial bool IsUpdating { get; private set; }

    /// <summary>While Ctrl is held the update button shows even without an offer, to install again.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsUpdateButtonVisible))]
    public partial bool IsCtrlPressed { get; set; }

    /// <summary>
    /// For example, with no offer, Ctrl held and no run going, the button shows; during a run it
    /// never shows. Changes to IsUpdateAvailable are announced by Refresh, not by an attribute.
    /// </summary>
    public bool IsUpdateButtonVisible => (IsUpdateAvailable || IsCtrlPressed) && !IsUpdating;

    [ObservableProperty]
    public partial string CurrentFirmwareVersionText { get; private set; } = string.Empty;

    public string UpdateAvailableTitle => _localization.Get("FirmwareUpdate_UpdateAvailableTitle");

    [ObservableProperty]
    public partial string UpdateAvailableText { get; private set; } = string.Empty;

    public string UpdateButtonText => _localization.Get("FirmwareUpdate_UpdateButton");

    private string DeviceName => _model?.Operation.DeviceName ?? string.Empty;

    /// <summary>Shows the state of <paramref name="model"/>, which its owner has initialized.</summary>
    public void Initialize(IFirmwareUpdateModel model)
    {
        // Detaching first keeps a repeated Initialize from leaving handlers on the old model or
        // leaving its notification open.
        Uninitialize();
        _model = model;
        _model.StateChanged += OnModelStateChanged;
        _model.Operation.Updated += OnOperationUpdated;
        // Refreshing after subscribing makes the view show the model's present state at once.
        Refresh();
    }

    public void Uninitialize()
    {
        if (_model is null)
        {
            return;
        }
        _model.StateChanged -= OnModelStateChanged;
        _model.Operation.Updated -= OnOperationUpdated;
        // Runs while _model still holds the device id that the notification scope needs.
        _notifications.CloseNotifications(CommonNotifications.ImportantFirmwareUpdate.Name, NotificationScope.ForDevice(_model.Operation.DeviceId));
        _model = null;
        Refresh();
    }

    /// <summary>
    /// Runs the update with the dialog open: asks first when <paramref name="shouldAskForConfirmation"/>, then waits
    /// until the preconditions are met (or confirmed), installs and shows the result until the user closes it.
    /// </summary>
    public async Task RunUpdateAsync(bool shouldAskForConfirmation)
    {
        // Keeps a local copy so the run works on the same model even if Uninitialize clears the
        // field partway through.
        var model = _model;
        if (model is null || IsUpdating)
        {
            CloseDialog();
            return;
        }

        try
        {
            IsUpdating = true;
            // Reached when the button was forced visible with Ctrl and nothing is offered; it
            // shows the up-to-date page instead of installing.
            if (!model.IsAnyUpdateAvailable())
            {
                ShowPage(_localization.Get("FirmwareUpdate_UpToDate_Title"),
                    _localization.GetFormatted("FirmwareUpdate_UpToDate_Desc", DeviceName, CurrentFirmwareVersionText),
                    IconType.Success, string.Empty, _localization.Get("FirmwareUpdate_CloseButton"));
                await WaitForAnswerAsync();
                return;
            }

            if (shouldAskForConfirmation)
            {
                ShowPage(_localization.Get("FirmwareUpdate_Confirming_Title"),
                    _localization.GetFormatted("FirmwareUpdate_Confirming_Desc", DeviceName, OfferedVersionsText(model)),
                    IconType.Info, _localization.Get("FirmwareUpdate_Confirming_UpdateButton"), _localization.Get("FirmwareUpdate_CancelButton"));
                // A negative answer ends the run here; the finally block still resets the state.
                if (!await WaitForAnswerAsync())
                {
                    return;
                }
            }

            if (!await MeetPreconditionsAsync(model))
            {
                return;
            }

            var result = await InstallAsync(model);
            ShowResultPage(result);
            await WaitForAnswerAsync();
        }
        finally
        {
            // Runs on every exit, including cancellation and exceptions, so the button and the
            // important-update notification come back once the run is over.
            IsUpdating = false;
            CloseDialog();
            Refresh();
        }
    }

    private async Task<bool> MeetPreconditionsAsync(IFirmwareUpdateModel model)
    {
        // The model is asked again after each precondition, and the loop ends when it returns
        // none.
        while (model.GetNextPreconditionToMeet() is { } precondition)
        {
            ShowPage(_localization.Get($"FirmwareUpdate_Precondition_{precondition.Type}_Title"),
                _localization.GetFormatted($"FirmwareUpdate_Precondition_{precondition.Type}_Desc", DeviceName),
                IconType.Warning,
                precondition.RequiresUserConfirmation ? _localization.Get("FirmwareUpdate_Precondition_ContinueButton") : string.Empty,
                _localization.Get("FirmwareUpdate_CancelButton"));

            // One the user may confirm waits for the answer; the others for being met.
            var waitsForUser = precondition.RequiresUserConfirmation;
            // Continuations run asynchronously so that completing the task from the IsMetChanged
            // handler does not run the rest of this method inside that handler.
            var met = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            void OnIsMetChanged(object? sender, bool isMet)
            {
                if (isMet && !waitsForUser)
                {
                    met.TrySetResult();
                }
            }
            precondition.IsMetChanged += OnIsMetChanged;
            precondition.StartMonitoringIsMet();
            try
            {
                // The IsMet check comes after subscribing and starting monitoring, so a
                // precondition that is already met, or becomes met in between, still completes the
                // wait.
                var answer = WaitForAnswerAsync();
                if (precondition.IsMet && !waitsForUser)
                {
                    met.TrySetResult();
                }
                // For a precondition that needs confirmation, met never completes, so only the
                // answer can end the wait. Otherwise, whichever task finishes first decides the
                // outcome.
                if (await Task.WhenAny(met.Task, answer) == answer)
                {
                    if (!answer.Result)
                    {
                        return false;
                    }
                    // Records the user's confirmation on the precondition before the loop asks the
                    // model for the next one.
                    precondition.IsConfirmedByUser = true;
                }
            }
            finally
            {
                // Monitoring stops and the handler is removed on every exit, including a cancelled
                // answer.
                precondition.StopMonitoringIsMet();
                precondition.IsMetChanged -= OnIsMetChanged;
            }
        }
        return true;
    }

    private async Task<FirmwareUpdateResult> InstallAsync(IFirmwareUpdateModel model)
    {
        ShowPage(_localization.Get("FirmwareUpdate_Executing_Title"),
            _localization.GetFormatted("FirmwareUpdate_Executing_Desc", DeviceName),
            IconType.Info, string.Empty, _localization.Get("FirmwareUpdate_CancelButton"), showsProgress: true);
        // Cancel stays disabled until a progress report enables it.
        IsSecondaryButtonEnabled = false;
        // Reports are applied on the dispatcher. The first report ends the indeterminate state,
        // and cancel is enabled only when both the report and the currently installing update
        // allow it.
        var progress = new Progress<FirmwareUpdateProgress>(report => _dispatcher.TryEnqueue(() =>
        {
            IsProgressIndeterminate = false;
            ProgressPercentage = report.Percent;
            IsSecondaryButtonEnabled = report.IsCancellationEnabled && model.CurrentlyInstallingUpdate?.CanCancelExecute == true;
        }));
        using var cancellation = new CancellationTokenSource();
        _installCancellation = cancellation;
        try
        {
            // The install runs through the task wrapper, with a token that OnCancelRequested
            // cancels.
            return await _task.Run(() => model.ExecuteAsync(progress, cancellation.Token));
        }
        finally
        {
            // The field is cleared before the using declaration disposes the source, so a late
            // cancel request cannot reach a disposed source.
            _installCancellation = null;
        }
    }

    protected override void OnCancelRequested() => _installCancellation?.Cancel();

    private void ShowResultPage(FirmwareUpdateResult result)
    {
        // UpToDate counts as success. Any result not listed gets the failure title and error icon,
        // while the description key follows the result's name, for example
        // FirmwareUpdate_Result_Succeeded_Desc.
        var succeeded = result is FirmwareUpdateResult.Succeeded or FirmwareUpdateResult.SucceededWithReplugRequired
            or FirmwareUpdateResult.SucceededWithPowerCycleRequired or FirmwareUpdateResult.SucceededWithRebootRequired
            or FirmwareUpdateResult.SucceededWithColdBootRequired or FirmwareUpdateResult.UpToDate;
        ShowPage(_localization.Get(succeeded ? "FirmwareUpdate_Succeeded_Title" : "FirmwareUpdate_Failed_Title"),
            _localization.GetFormatted($"FirmwareUpdate_Result_{result}_Desc", DeviceName),
            succeeded ? IconType.Success : IconType.Error, string.Empty, _localization.Get("FirmwareUpdate_CloseButton"));
    }

    /// <summary>
    /// Model events are handed to the dispatcher before the bound properties change.
    /// </summary>
    private void OnModelStateChanged(object? sender, FirmwareUpdateState state) => _dispatcher.TryEnqueue(Refresh);

    private void OnOperationUpdated(object? sender, EventArgs e) => _dispatcher.TryEnqueue(Refresh);

    private void Refresh()
    {
        var model = _model;
        IsUpdateAvailable = model?.IsAnyUpdateAvailable() ?? false;
        CurrentFirmwareVersionText = model is null
            ? string.Empty
            : string.Join(", ", model.Operation.CurrentFirmwareInfos.Select(info => info.Version?.ToString() ?? "?"));
        UpdateAvailableText = model is null ? string.Empty : _localization.GetFormatted("FirmwareUpdate_UpdateAvailableText", OfferedVersionsText(model));
        // IsUpdateButtonVisible depends on IsUpdateAvailable, which has no attribute announcing
        // it, so it is raised here.
        OnPropertyChanged(nameof(IsUpdateButtonVisible));
        if (model is null)
        {
            return;
        }

        // An important update waits: the device gets a notification until it is installed.
        var notificationScope = NotificationScope.ForDevice(model.Operation.DeviceId);
        // The notification stays closed during a run; the Refresh in RunUpdateAsync's finally
        // queues it again if a high-urgency offer is still there.
        if (!IsUpdating && model.IsAnyUpdateAvailable(FirmwareUpdateUrgency.High))
        {
            _notifications.QueueNotification(CommonNotifications.ImportantFirmwareUpdate,
                new NotificationContext(DeviceName, OfferedVersionsText(model)) { Scope = notificationScope });
        }
        else
        {
            _notifications.CloseNotifications(CommonNotifications.ImportantFirmwareUpdate.Name, notificationScope);
        }
    }

    private static string OfferedVersionsText(IFirmwareUpdateModel model) =>
        string.Join(", ", model.Operation.PotentialUpdates.Select(update => update.Info.Version));

    /// <summary>
    /// Keeps the button's visibility in step with the start and end of a run.
    /// </summary>
    partial void OnIsUpdatingChanged(bool value) => OnPropertyChanged(nameof(IsUpdateButtonVisible));
}
