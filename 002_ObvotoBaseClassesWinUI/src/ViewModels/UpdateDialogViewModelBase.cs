using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

/// <summary>
/// The page a driver or firmware update dialog shows (title, text, buttons, progress), and the user's answer
/// to it. The dialog stays open across pages until <see cref="DialogCloseRequested"/>.
/// </summary>
public abstract partial class UpdateDialogViewModelBase : ObservableObject
{
    protected readonly IDispatcherQueueWrapper _dispatcher;
    protected readonly ILocalizationManager _localization;
    private TaskCompletionSource<bool>? _answer;

    protected UpdateDialogViewModelBase(IDispatcherQueueWrapper dispatcher, ILocalizationManager localization)
    {
        _dispatcher = dispatcher;
        _localization = localization;
    }

    /// <summary>The update flow ended: the dialog closes.</summary>
    public event EventHandler? DialogCloseRequested;

    /// <summary>A new dialog is about to be shown for this update: the one still open closes.</summary>
    public event EventHandler? DialogReopeningStarting;

    [ObservableProperty]
    public partial string Header { get; private set; } = string.Empty;

    [ObservableProperty]
    public partial IconType HeaderIcon { get; private set; }

    [ObservableProperty]
    public partial string Description { get; private set; } = string.Empty;

    /// <summary>Empty hides the button.</summary>
    [ObservableProperty]
    public partial string PrimaryButtonText { get; private set; } = string.Empty;

    [ObservableProperty]
    public partial string SecondaryButtonText { get; private set; } = string.Empty;

    [ObservableProperty]
    public partial bool IsPrimaryButtonEnabled { get; protected set; } = true;

    [ObservableProperty]
    public partial bool IsSecondaryButtonEnabled { get; protected set; } = true;

    [ObservableProperty]
    public partial bool IsProgressVisible { get; private set; }

    [ObservableProperty]
    public partial bool IsProgressIndeterminate { get; protected set; }

    [ObservableProperty]
    public partial double ProgressPercentage { get; protected set; }

    /// <summary>Closes a dialog that is still open before another one is shown for the same update.</summary>
    public void RequestDialogReopen() => DialogReopeningStarting?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Shows a page. A page without progress waits for a button (<see cref="WaitForAnswerAsync"/>).
    /// </summary>
    protected void ShowPage(string header, string description, IconType icon, string primaryButtonText, string secondaryButtonText, bool showsProgress = false)
    {
        Header = header;
        Description = description;
        HeaderIcon = icon;
        PrimaryButtonText = primaryButtonText;
        SecondaryButtonText = secondaryButtonText;
        IsPrimaryButtonEnabled = true;
        IsSecondaryButtonEnabled = true;
        IsProgressVisible = showsProgress;
        IsProgressIndeterminate = true;
        ProgressPercentage = 0;
    }

    /// <summary>True when the user pressed the primary button, false for the secondary one.</summary>
    protected Task<bool> WaitForAnswerAsync()
    {
        _answer = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        return _answer.Task;
    }

    protected void CloseDialog()
    {
        _answer?.TrySetResult(false);
        DialogCloseRequested?.Invoke(this, EventArgs.Empty);
    }

    [RelayCommand]
    private void PrimaryButtonClicked() => _answer?.TrySetResult(true);

    [RelayCommand]
    private void SecondaryButtonClicked()
    {
        if (_answer is { Task.IsCompleted: false } answer)
        {
            answer.TrySetResult(false);
            return;
        }
        OnCancelRequested();
    }

    /// <summary>The secondary button was pressed while no page waited for an answer (e.g. during installation).</summary>
    protected virtual void OnCancelRequested()
    {
    }
}
