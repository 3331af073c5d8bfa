/*
 * Runs a page wizard over the page types in WizardDeviceInfo.WizardPages. It tracks the current
 * page index and the state of an auto-gain run, and derives from these which buttons the view
 * should show. Commands move between pages, start or cancel auto-gain, and skip, close or abort
 * the wizard, ending in one of the public lifecycle events. A mic-muted notification follows the
 * device's IsInputMuted property. The constructor subscribes to that property and Dispose
 * unsubscribes, so Dispose has to be called to drop the link to the device view model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Onboarding.Pages;

namespace Obvoto.WaveLink.Views.Onboarding;

public partial class WizardViewModel : ObservableObject, IDisposable
{
    private readonly NotificationCenterViewModel _notificationCenterViewModel;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;

    /// <summary>
    /// StartAutoGainWizard sets this to InProgress; other values arrive through the public
    /// property. Every change refreshes all button flags through OnAutoGainWizardStateChanged.
    /// </summary>
    [ObservableProperty] private AutoGainWizardState _autoGainWizardState;

    /// <summary>
    /// Index into WizardDeviceInfo.WizardPages. Changing it does not re-announce the computed
    /// button flags; only UpdateButtonStates does.
    /// </summary>
    [ObservableProperty] private int _currentPageIndex;

    public WizardViewModel(WizardDeviceInfo wizardDeviceInfo, ObvotoDeviceViewModel obvotoDeviceViewModel,
        OnboardingWizardMode onboardingWizardMode,
        NotificationCenterViewModel notificationCenterViewModel, IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        WizardDeviceInfo = wizardDeviceInfo;
        ObvotoDeviceViewModel = obvotoDeviceViewModel;
        OnboardingWizardMode = onboardingWizardMode;
        _notificationCenterViewModel = notificationCenterViewModel;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;

        // Start is disabled while input is muted. The PropertyChanged handler re-queries this
        // whenever IsInputMuted changes.
        StartAutoGainWizardCommand =
            new RelayCommand(StartAutoGainWizard, () => !ObvotoDevicePropertiesViewModel.IsInputMuted);

        // ObvotoDevicePropertiesViewModel is read through ObvotoDeviceViewModel, so the
        // assignments above must come first.
        ObvotoDevicePropertiesViewModel.PropertyChanged += ObvotoDevicePropertiesViewModel_PropertyChanged;
    }

    public OnboardingWizardMode OnboardingWizardMode { get; init; }

    public WizardDeviceInfo WizardDeviceInfo { get; init; }

    /// <summary>
    /// In ShowAutoGainWizardOnly mode the page is WizardPageAutoGain whatever CurrentPageIndex
    /// holds; otherwise the index selects from WizardPages.
    /// </summary>
    private Type CurrentPageType => OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly
        ? typeof(WizardPageAutoGain)
        : WizardDeviceInfo.WizardPages[CurrentPageIndex];

    /// <summary>
    /// On the auto-gain page, Continue stays hidden until a run succeeds.
    /// </summary>
    public bool IsContinueButtonVisible => OnboardingWizardMode == OnboardingWizardMode.Default &&
                                           (CurrentPageType != typeof(WizardPageAutoGain) ||
                                            AutoGainWizardState == AutoGainWizardState.Success);

    public bool IsBackButtonVisible => OnboardingWizardMode == OnboardingWizardMode.Default && CurrentPageIndex != 0;

    /// <summary>
    /// Back is disabled, not hidden, while a run is in progress.
    /// </summary>
    public bool IsBackButtonEnabled => AutoGainWizardState != AutoGainWizardState.InProgress;

    public bool IsStartAutoGainWizardButtonVisible
    {
        // Start appears on the auto-gain page before the first run and after a failure, in both
        // modes.
        get { return CurrentPageType == typeof(WizardPageAutoGain) && AutoGainWizardState is AutoGainWizardState.NeverStarted or AutoGainWizardState.Failed; }
    }

    public bool IsSkipAutoGainWizardButtonVisible =>
        OnboardingWizardMode == OnboardingWizardMode.Default && CurrentPageType == typeof(WizardPageAutoGain) &&
        AutoGainWizardState is AutoGainWizardState.NeverStarted or AutoGainWizardState.Failed;

    /// <summary>
    /// In Default mode, Cancel shows only during a run on the auto-gain page. In auto-gain-only
    /// mode it shows in every state except Success; outside a run it then closes the wizard (see
    /// CancelAutoGainWizard).
    /// </summary>
    public bool IsCancelAutoGainWizardButtonVisible => OnboardingWizardMode == OnboardingWizardMode.Default
        ? CurrentPageType == typeof(WizardPageAutoGain) && AutoGainWizardState == AutoGainWizardState.InProgress
        : AutoGainWizardState != AutoGainWizardState.Success;

    public bool IsRestartAutoGainWizardButtonVisible =>
        CurrentPageType == typeof(WizardPageAutoGain) && AutoGainWizardState == AutoGainWizardState.Success;

    /// <summary>
    /// Once a run succeeds, Done takes the place of Continue in auto-gain-only mode.
    /// </summary>
    public bool IsDoneAutoGainWizardButtonVisible => OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly &&
                                                     AutoGainWizardState == AutoGainWizardState.Success;

    public ObvotoDeviceViewModel ObvotoDeviceViewModel { get; init; }

    public ObvotoDevicePropertiesViewModel ObvotoDevicePropertiesViewModel => ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel;

    public ObvotoDevicePropertiesVisibilityViewModel ObvotoDevicePropertiesVisibilityViewModel => ObvotoDeviceViewModel.ObvotoDevicePropertiesVisibilityViewModel;

    public EventHandler WizardClosedOrSkippedHandler { get; set; }
    public RelayCommand StartAutoGainWizardCommand { get; init; }

    [RelayCommand]
    private void SkipWizard()
    {
        // Skipping marks the device onboarded, just as closing in Default mode does.
        ObvotoDeviceViewModel.IsOnboarded = true;
        OnWizardSkipped();
    }

    [RelayCommand]
    private void StartWizard()
    {
        OnWizardStarted();
    }

    [RelayCommand]
    private void CloseWizard()
    {
        // Only the full wizard marks the device onboarded; closing the auto-gain-only wizard
        // leaves IsOnboarded unchanged.
        if (OnboardingWizardMode == OnboardingWizardMode.Default)
        {
            ObvotoDeviceViewModel.IsOnboarded = true;
        }

        // The muted notification is withdrawn before listeners learn that the wizard closed.
        HideMicMutedNotification();
        OnWizardClosed();
    }

    [RelayCommand]
    private void HandleWizardAborted()
    {
        HideMicMutedNotification();
        OnWizardAborted();
    }
    
    [RelayCommand]
    private void NextPage()
    {
        // On the last page Continue completes the wizard instead of advancing. For example, with
        // four pages, index 3 raises WizardCompleted and the index stays 3. With an empty list,
        // Count - 1 is -1, so neither branch runs at index 0.
        if (CurrentPageIndex == WizardDeviceInfo.WizardPages.Count - 1)
        {
            OnWizardCompleted();
            return;
        }

        if (CurrentPageIndex < WizardDeviceInfo.WizardPages.Count - 1)
        {
            CurrentPageIndex++;
        }
    }

    [RelayCommand]
    private void PreviousPage()
    {
        // Going back stops at the first page; index 0 is left as it is.
        if (CurrentPageIndex > 0)
        {
            CurrentPageIndex--;
        }
    }

    [RelayCommand]
    private void CancelAutoGainWizard()
    {
        // During a run, Cancel only asks the device to cancel and does not change
        // AutoGainWizardState itself.
        if (AutoGainWizardState == AutoGainWizardState.InProgress)
        {
            ObvotoDevicePropertiesViewModel?.CancelAutoGainWizard();
        }
        else
        {
            // Outside a run, Cancel leaves the step. Auto-gain-only mode closes the wizard.
            // Default mode moves on, which completes the wizard if auto-gain is the last page.
            if (OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly)
            {
                CloseWizard();
            }
            else
            {
                NextPage();
            }
        }
    }

    public event EventHandler WizardSkipped;

    public event EventHandler WizardStarted;

    public event EventHandler WizardCompleted;

    public event EventHandler WizardClosed;
    
    public event EventHandler WizardAborted;

    protected virtual void OnWizardSkipped()
    {
        WizardSkipped?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void OnWizardStarted()
    {
        // Starting resets to the first page before listeners are notified.
        CurrentPageIndex = 0;
        WizardStarted?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void OnWizardCompleted()
    {
        HideMicMutedNotification();
        WizardCompleted?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void OnWizardClosed()
    {
        WizardClosed?.Invoke(this, EventArgs.Empty);
    }
    
    protected virtual void OnWizardAborted()
    {
        WizardAborted?.Invoke(this, EventArgs.Empty);
    }

    public void ShowHideMicMutedNotification()
    {
        // The notification shows only when input is muted and the current page is the gain,
        // auto-gain or monitoring page. Any other combination hides it, so this can be called
        // after any page or mute change.
        if (ObvotoDevicePropertiesViewModel.IsInputMuted)
        {
            if (CurrentPageType == typeof(WizardPageGain) || CurrentPageType == typeof(WizardPageAutoGain) ||
                CurrentPageType == typeof(WizardPageMonitoring))
            {
                ShowMicMutedNotification();
                return;
            }
        }

        HideMicMutedNotification();
    }

    public void UpdateButtonStates()
    {
        // Re-announces every computed button flag, since none of them raise change notifications
        // on their own.
        OnPropertyChanged(nameof(IsContinueButtonVisible));
        OnPropertyChanged(nameof(IsBackButtonVisible));
        OnPropertyChanged(nameof(IsBackButtonEnabled));
        OnPropertyChanged(nameof(IsStartAutoGainWizardButtonVisible));
        OnPropertyChanged(nameof(IsSkipAutoGainWizardButtonVisible));
        OnPropertyChanged(nameof(IsCancelAutoGainWizardButtonVisible));
        OnPropertyChanged(nameof(IsRestartAutoGainWizardButtonVisible));
        OnPropertyChanged(nameof(IsDoneAutoGainWizardButtonVisible));
    }

    public void UpdateCurrentPageIndex(Type currentWizardPageType)
    {
        var index = WizardDeviceInfo.WizardPages.IndexOf(currentWizardPageType);
        // A page type that is not in WizardPages falls back to the first page: IndexOf returns -1,
        // which becomes index 0.
        CurrentPageIndex = index == -1 ? 0 : index;
    }

    public void Dispose()
    {
        // Undoes the constructor's subscription, so the device properties view model no longer
        // holds a delegate to this wizard.
        ObvotoDevicePropertiesViewModel.PropertyChanged -= ObvotoDevicePropertiesViewModel_PropertyChanged;
    }

    private void ShowMicMutedNotification()
    {
        // Queued on the dispatcher instead of called directly, so the notification center is
        // updated from the queue's thread.
        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            _notificationCenterViewModel.QueueNotification(WaveLinkNotifications.MicMuted);
        });
    }

    private void HideMicMutedNotification()
    {
        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            _notificationCenterViewModel.CloseNotifications(WaveLinkNotifications.MicMuted.Name);
        });
    }

    private void ObvotoDevicePropertiesViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsInputMuted))
        {
            // Both the Start command's enabled state and the notification depend on mute, so both
            // are refreshed here.
            StartAutoGainWizardCommand.NotifyCanExecuteChanged();
            ShowHideMicMutedNotification();
        }
    }

    private void StartAutoGainWizard()
    {
        // Setting InProgress after the device call hides Start and disables Back through
        // OnAutoGainWizardStateChanged.
        ObvotoDevicePropertiesViewModel?.StartAutoGainWizard();
        AutoGainWizardState = AutoGainWizardState.InProgress;
    }

    /// <summary>
    /// Called by the AutoGainWizardState setter on each change, including InProgress set in
    /// StartAutoGainWizard.
    /// </summary>
    partial void OnAutoGainWizardStateChanged(AutoGainWizardState value)
    {
        UpdateButtonStates();
    }
}
