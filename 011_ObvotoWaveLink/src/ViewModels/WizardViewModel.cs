/*
 * Runs the onboarding wizard for one audio device. It tracks the current page, works out which
 * navigation buttons are visible from the page, the wizard mode and the auto-gain state, and
 * raises events when the wizard is skipped, started, completed, closed or aborted. In startup
 * mode, construction saves the device's direct-monitoring VST-effects flag, forces it off, and
 * mutes all output mixes under a per-instance context id. The skip, close and abort paths undo
 * those changes, and completion restores only the flag. A PropertyChanged subscription on the
 * device properties shows or hides a mic-muted notification, and Dispose removes it.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.Views.Onboarding;
using Obvoto.WaveLink.Views.Onboarding.Pages;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels
{
    public partial class WizardViewModel : ObservableObject
    {
        #region Fields
        private readonly NotificationCenterViewModel _notificationCenterViewModel;
        private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
        private readonly IAudioMixer _audioMixer;
        private readonly ILogger<WizardViewModel> _logger;
        /// <summary>
        /// Passed to WizardAudioMuteHelper for both muting and restoring, so each restore is paired
        /// with this wizard instance's own mute.
        /// </summary>
        private readonly Guid _muteContextId = Guid.NewGuid();
        /// <summary>
        /// Set at the end of CloseWizard. After that, CloseWizard and CancelAutoGainWizard return
        /// immediately, so a second close does not restore or notify twice.
        /// </summary>
        private bool _isClosed;
        /// <summary>
        /// Set by HandleWizardAborted. UpdateFirmware checks it after its dialog returns, so
        /// outputs are not muted again once the wizard has been aborted.
        /// </summary>
        private bool _wasAborted;
        /// <summary>
        /// Null means nothing is saved: the device is legacy, the mode is not startup, or the value
        /// was already restored. A non-null value is the flag to put back.
        /// </summary>
        private bool? _originalVstEffectsIncludedInDirectMonitoring;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a standard device. It must insert any firmware-update page before
        /// navigation starts, so every page index used later counts that page.
        /// </summary>
        public WizardViewModel(
            WizardDeviceInfo wizardDeviceInfo,
            ObvotoDeviceViewModel obvotoDeviceViewModel,
            OnboardingWizardMode onboardingWizardMode,
            NotificationCenterViewModel notificationCenterViewModel,
            IDispatcherQueueWrapper dispatcherQueueWrapper,
            IAudioMixer audioMixer,
            ILogger<WizardViewModel> logger)
        {
            WizardDeviceInfo = wizardDeviceInfo;
            ObvotoDeviceViewModel = obvotoDeviceViewModel;
            OnboardingWizardMode = onboardingWizardMode;
            _notificationCenterViewModel = notificationCenterViewModel;
            _dispatcherQueueWrapper = dispatcherQueueWrapper;
            _audioMixer = audioMixer;
            _logger = logger;

            _logger.LogDebug("WizardViewModel created for device '{Name}' (IsOnboarded={IsOnboarded}, Mode={Mode}, muteContextId={MuteContextId})",
                obvotoDeviceViewModel.Name, obvotoDeviceViewModel.IsOnboarded, onboardingWizardMode, _muteContextId);

            // Keeps the mic-muted notification in step with the device's input mute. Dispose
            // removes this handler.
            ObvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDeviceMutePropertyChanged;

            StartAutoGainWizardCommand = new RelayCommand(
                  StartAutoGainWizard,
                  CanStartAutoGainWizard
            );

            // Lets the device info add a firmware-update page to WizardPages for this device.
            wizardDeviceInfo.InsertFirmwareUpdatePageIfRequired(obvotoDeviceViewModel);

            // Only the startup wizard changes device state. Those changes are undone by
            // SkipWizard, CloseWizard, HandleWizardAborted, and partly by OnWizardCompleted.
            if (onboardingWizardMode == OnboardingWizardMode.StartupWizard)
            {
                SaveAndSetMixInputsSourceSelectToPostDSP();
                MuteAllOutputMixes();
            }
        }

        /// <summary>
        /// Constructor for the XLR Pro device. It exposes the inner device view model as
        /// ObvotoDeviceViewModel, so the derived properties work the same way.
        /// ObvotoDeviceXLRProViewModel stays non-null, which makes SetIsOnboarded write to the
        /// wrapper.
        /// </summary>
        public WizardViewModel(
            WizardDeviceInfo wizardDeviceInfo,
            ObvotoDeviceXLRProViewModel obvotoDeviceXLRProViewModel,
            OnboardingWizardMode onboardingWizardMode,
            NotificationCenterViewModel notificationCenterViewModel,
            IDispatcherQueueWrapper dispatcherQueueWrapper,
            IAudioMixer audioMixer,
            ILogger<WizardViewModel> logger)
        {
            WizardDeviceInfo = wizardDeviceInfo;
            ObvotoDeviceXLRProViewModel = obvotoDeviceXLRProViewModel;
            ObvotoDeviceViewModel = obvotoDeviceXLRProViewModel.ObvotoDeviceViewModel;
            OnboardingWizardMode = onboardingWizardMode;
            _notificationCenterViewModel = notificationCenterViewModel;
            _dispatcherQueueWrapper = dispatcherQueueWrapper;
            _audioMixer = audioMixer;
            _logger = logger;

            _logger.LogDebug("WizardViewModel created for XLR Pro device '{Name}' (IsOnboarded={IsOnboarded}, Mode={Mode}, muteContextId={MuteContextId})",
                obvotoDeviceXLRProViewModel.ObvotoDeviceViewModel?.Name, obvotoDeviceXLRProViewModel.IsOnboarded, onboardingWizardMode, _muteContextId);

            StartAutoGainWizardCommand = new RelayCommand(
                  StartAutoGainWizard,
                  CanStartAutoGainWizard
            );

            wizardDeviceInfo.InsertFirmwareUpdatePageIfRequired(ObvotoDeviceViewModel);

            if (onboardingWizardMode == OnboardingWizardMode.StartupWizard)
            {
                SaveAndSetMixInputsSourceSelectToPostDSP();
                MuteAllOutputMixes();
            }
        }
        #endregion

        #region Properties
        public OnboardingWizardMode OnboardingWizardMode { get; init; }
        public WizardDeviceInfo WizardDeviceInfo { get; init; }
        public bool ShownSelfMonitoringLatencyWarning { get; set; }
        /// <summary>
        /// In auto-gain-only mode the page is always the auto-gain page, whatever the index.
        /// Otherwise it is the entry of WizardPages at CurrentPageIndex.
        /// </summary>
        private Type CurrentPageType => OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly
            ? typeof(WizardPageAutoGain)
            : WizardDeviceInfo.WizardPages[CurrentPageIndex];


        #region Wizard navigation buttons
        #region Continue (next-page)
        /// <summary>
        /// Example: in startup mode on the auto-gain page, a Failed state gives false, and a
        /// Success state with a focused mic gives true. On any other page except the firmware page,
        /// Continue is shown.
        /// </summary>
        public bool IsContinueButtonVisible
        {
            get
            {
                var isStartupWizard = OnboardingWizardMode == OnboardingWizardMode.StartupWizard;
                var isCurrentPageFirmwareUpdatePage = CurrentPageType == typeof(WizardPageFirmwareUpdate);
                var isAutoGainSuccessful = CurrentPageType == typeof(WizardPageAutoGain)
                                           && AutoGainWizardState == AutoGainWizardState.Success
                                           && ExistsFocusedMicForAutoGain;

                return isStartupWizard
                    && !isCurrentPageFirmwareUpdatePage
                    && (CurrentPageType != typeof(WizardPageAutoGain) || isAutoGainSuccessful);
            }
        }
        #endregion
        #region Skip Firmware Update
        /// <summary>
        /// Shown under exactly the same conditions as the Update Firmware button, so the two always
        /// appear together.
        /// </summary>
        public bool IsSkipFirmwareUpdateButtonVisible => OnboardingWizardMode == OnboardingWizardMode.StartupWizard
                                                         && CurrentPageType == typeof(WizardPageFirmwareUpdate);
        #endregion
        #region Update Firmware
        public bool IsUpdateFirmwareButtonVisible => OnboardingWizardMode == OnboardingWizardMode.StartupWizard
                                                     && CurrentPageType == typeof(WizardPageFirmwareUpdate);
        #endregion
        #region Back
        /// <summary>
        /// Hidden on the first page and in every mode other than startup.
        /// </summary>
        public bool IsBackButtonVisible => OnboardingWizardMode == OnboardingWizardMode.StartupWizard &&
                                           CurrentPageIndex != 0;

        /// <summary>
        /// Disabled while auto-gain runs, whatever the page or mode.
        /// </summary>
        public bool IsBackButtonEnabled => AutoGainWizardState != AutoGainWizardState.InProgress;
        #endregion
        #region Start AutoGain Wizard
        /// <summary>
        /// Shown in both modes on the auto-gain page while the state is idle or failed. Whether the
        /// button can actually run is decided separately by CanStartAutoGainWizard.
        /// </summary>
        public bool IsStartAutoGainWizardButtonVisible
        {
            get
            {
                var isAutoGainPage = CurrentPageType == typeof(WizardPageAutoGain);
                var stateIdleOrFailed = AutoGainWizardState == AutoGainWizardState.Idle
                                                       || AutoGainWizardState == AutoGainWizardState.Failed;

                return isAutoGainPage && stateIdleOrFailed;
            }
        }
        #endregion
        #region Skip AutoGain Wizard
        /// <summary>
        /// A missing focused mic keeps Skip visible even after success, so the user is not stuck on
        /// the auto-gain page without a mic.
        /// </summary>
        public bool IsSkipAutoGainWizardButtonVisible
        {
            get
            {
                var isAutoGainPage         = CurrentPageType == typeof(WizardPageAutoGain);
                var isStartupWizard        = OnboardingWizardMode == OnboardingWizardMode.StartupWizard;
                var stateIdleOrFailed      = AutoGainWizardState == AutoGainWizardState.Idle ||
                                             AutoGainWizardState == AutoGainWizardState.Failed;
                var stateIdleOrFailedOrNoMic = stateIdleOrFailed || !ExistsFocusedMicForAutoGain;

                return isAutoGainPage && isStartupWizard && stateIdleOrFailedOrNoMic;
            }
        }
        #endregion
        #region Cancel AutoGainWizard
        /// <summary>
        /// Outside startup mode the button is always a candidate; in startup mode it is a candidate
        /// only during a running auto-gain. Example: auto-gain-only mode with Success and a focused
        /// mic hides Cancel, and Done takes its place.
        /// </summary>
        public bool IsCancelAutoGainWizardButtonVisible
        {
            get
            {
                var isStateNotSuccess       = AutoGainWizardState != AutoGainWizardState.Success;
                var isCancelInAutoGainWizardState = OnboardingWizardMode != OnboardingWizardMode.StartupWizard
                                  || CurrentPageType == typeof(WizardPageAutoGain) && AutoGainWizardState == AutoGainWizardState.InProgress;
                var stateNotSuccessOrNoMic = isStateNotSuccess || !ExistsFocusedMicForAutoGain;

                return isCancelInAutoGainWizardState && stateNotSuccessOrNoMic;
            }
        }
        #endregion
        #region Restart AutoGainWizard
        public bool IsRestartAutoGainWizardButtonVisible
        {
            get
            {
                var isAutoGainPage = CurrentPageType == typeof(WizardPageAutoGain);
                var stateSuccess   = AutoGainWizardState == AutoGainWizardState.Success;

                return isAutoGainPage && stateSuccess && ExistsFocusedMicForAutoGain;
            }
        }
        #endregion
        #region Done AutoGain Wizard
        /// <summary>
        /// Counterpart of Continue for auto-gain-only mode: it appears only after a successful run
        /// with a focused mic.
        /// </summary>
        public bool IsDoneAutoGainWizardButtonVisible => OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly
                                                         && AutoGainWizardState == AutoGainWizardState.Success
                                                         && ExistsFocusedMicForAutoGain;
        #endregion
        #endregion

        public ObvotoDeviceViewModel ObvotoDeviceViewModel { get; init; }
        public ObvotoDeviceXLRProViewModel? ObvotoDeviceXLRProViewModel { get; init; }
        public ObvotoDevicePropertiesViewModel ObvotoDevicePropertiesViewModel => ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel;
        public ObvotoDevicePropertiesVisibilityViewModel ObvotoDevicePropertiesVisibilityViewModel => ObvotoDeviceViewModel.ObvotoDevicePropertiesVisibilityViewModel;
        /// <summary>
        /// True once ObvotoDeviceViewModelForAutoGain is set. The generated setter raises change
        /// notifications for this property and ShowFocusedMicNameForAutoGain.
        /// </summary>
        public bool ExistsFocusedMicForAutoGain => ObvotoDeviceViewModelForAutoGain != null;
        /// <summary>
        /// The mic name is shown only for the Eteron device type.
        /// </summary>
        public bool ShowFocusedMicNameForAutoGain => ExistsFocusedMicForAutoGain && WaveDeviceType == WaveDeviceType.Eteron;
        public WaveDeviceType WaveDeviceType => ObvotoDeviceViewModel.WaveDeviceType;

        public EventHandler? WizardClosedOrSkippedHandler { get; set; }

        /// <summary>
        /// Built in each constructor with CanStartAutoGainWizard as its guard.
        /// UpdateMuteStateForObvotoDeviceForAutoGain asks it to re-query that guard.
        /// </summary>
        public RelayCommand StartAutoGainWizardCommand { get; init; }
        #endregion

        #region Commands

        /// <summary>
        /// Does not check the mode. RestoreMixInputsSourceSelect does nothing when no flag was
        /// saved, then the device is marked onboarded before WizardSkipped is raised.
        /// </summary>
        [RelayCommand]
        private void SkipWizard()
        {
            RestoreMixInputsSourceSelect();
            RestoreOutputMixMuteStates();
            SetIsOnboarded(true);
            OnWizardSkipped();
        }


        /// <summary>
        /// Mutes again in startup mode, for example after a skip or close restored the outputs.
        /// OnWizardStarted then resets the wizard to the first page.
        /// </summary>
        [RelayCommand]
        private void StartWizard()
        {
            if (OnboardingWizardMode == OnboardingWizardMode.StartupWizard)
            {
                MuteAllOutputMixes();
            }

            OnWizardStarted();
        }

        /// <summary>
        /// Only startup mode restores device state and marks the device onboarded. Every mode hides
        /// the notification and raises WizardClosed.
        /// </summary>
        [RelayCommand]
        private void CloseWizard()
        {
            if (_isClosed)
            {
                return;
            }

            if (OnboardingWizardMode == OnboardingWizardMode.StartupWizard)
            {
                RestoreMixInputsSourceSelect();
                RestoreOutputMixMuteStates();
                SetIsOnboarded(true);
            }

            HideMicMutedNotification();
            OnWizardClosed();
            _isClosed = true;
        }

        /// <summary>
        /// Sets the flag first, so an UpdateFirmware call still awaiting its dialog will not mute
        /// outputs again. The onboarded flag is not changed here.
        /// </summary>
        [RelayCommand]
        private void HandleWizardAborted()
        {
            _logger.LogDebug("HandleWizardAborted: device='{Name}', _wasAborted was {WasAborted} → setting true",
                ObvotoDeviceViewModel?.Name, _wasAborted);
            _wasAborted = true;
            RestoreMixInputsSourceSelect();
            RestoreOutputMixMuteStates();
            HideMicMutedNotification();
            OnWizardAborted();
        }

        /// <summary>
        /// Example with 4 pages: index 2 moves to 3, and at 3 the wizard completes instead. With an
        /// empty page list, Count - 1 is -1, so neither branch runs.
        /// </summary>
        [RelayCommand]
        private void NextPage()
        {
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
        private async Task UpdateFirmware()
        {
            var mainWindow = ApplicationBase.Current.MainWindow;
            if (mainWindow == null)
            {
                return;
            }

            _logger.LogDebug("UpdateFirmware: starting for device '{Name}' (IsOnboarded={IsOnboarded})",
                ObvotoDeviceViewModel?.Name, ObvotoDeviceViewModel?.IsOnboarded);
            RestoreOutputMixMuteStates();
            await ShowFirmwareUpdateDialogHelper.ShowFirmwareUpdateDialogAsync(ObvotoDeviceViewModel, mainWindow, false);
            _logger.LogDebug("UpdateFirmware: dialog completed for device '{Name}', _wasAborted={WasAborted}",
                ObvotoDeviceViewModel?.Name, _wasAborted);

            if (!_wasAborted)
            {
                MuteAllOutputMixes();
            }
        }

        /// <summary>
        /// Stops at index 0, so the index never goes negative.
        /// </summary>
        [RelayCommand]
        private void PreviousPage()
        {
            if (CurrentPageIndex > 0)
            {
                CurrentPageIndex--;
            }
        }

        /// <summary>
        /// A running auto-gain is cancelled on the focused mic. Otherwise, auto-gain-only mode
        /// closes the wizard and startup mode moves to the next page.
        /// </summary>
        [RelayCommand]
        private void CancelAutoGainWizard()
        {
            if (_isClosed)
            {
                return;
            }

            if (AutoGainWizardState == AutoGainWizardState.InProgress)
            {
                ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.CancelAutoGainWizard();
            }
            else if (OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly)
            {
                CloseWizard();
            }
            else
            {
                NextPage();
            }
        }
        #endregion

        #region Events
        public event EventHandler? WizardSkipped;
        public event EventHandler? WizardStarted;
        public event EventHandler? WizardCompleted;
        public event EventHandler? WizardClosed;
        public event EventHandler? WizardAborted;
        #endregion

        #region Methods

        protected virtual void OnWizardSkipped()
        {
            WizardSkipped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The index is reset before WizardStarted, so handlers see the first page.
        /// </summary>
        protected virtual void OnWizardStarted()
        {
            CurrentPageIndex = 0;
            WizardStarted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Restores the direct-monitoring flag and hides the notification before raising
        /// WizardCompleted. Output mix mute states and the onboarded flag are not touched here.
        /// </summary>
        protected virtual void OnWizardCompleted()
        {
            RestoreMixInputsSourceSelect();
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

        /// <summary>
        /// Legacy devices are skipped. The current value is saved before it is forced to false. A
        /// second call before a restore would overwrite the saved value with false.
        /// </summary>
        private void SaveAndSetMixInputsSourceSelectToPostDSP()
        {
            if (WaveDeviceType.IsLegacyDevice()) return;

            _originalVstEffectsIncludedInDirectMonitoring = ObvotoDevicePropertiesViewModel
                .AreVstEffectsIncludedInDirectMonitoring;

            ObvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring = false;
        }

        /// <summary>
        /// Clearing the saved value after restoring makes later calls no-ops. For example,
        /// SkipWizard followed by CloseWizard reapplies the flag only once.
        /// </summary>
        private void RestoreMixInputsSourceSelect()
        {
            if (WaveDeviceType.IsLegacyDevice() || _originalVstEffectsIncludedInDirectMonitoring == null)
            {
                return;
            }

            ObvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring = _originalVstEffectsIncludedInDirectMonitoring.Value;
            _originalVstEffectsIncludedInDirectMonitoring = null;
        }

        /// <summary>
        /// Uses the same context id as RestoreOutputMixMuteStates so the two calls pair up.
        /// </summary>
        private void MuteAllOutputMixes()
        {
            WizardAudioMuteHelper.MuteAllOutputMixes(_audioMixer, _muteContextId);
        }

        private void RestoreOutputMixMuteStates()
        {
            WizardAudioMuteHelper.RestoreOutputMixMuteStates(_audioMixer, _muteContextId);
        }

        public void ShowHideMicMutedNotification()
        {
            // The && operator binds tighter than ||. So this reads as (auto-gain page and focused
            // mic muted) or (gain or monitoring page and the device input muted). With no focused
            // mic, the ?? false makes the auto-gain case false.
            var shouldShow = (CurrentPageType == typeof(WizardPageAutoGain) && (ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.IsInputMuted ?? false)) ||
                (CurrentPageType == typeof(WizardPageGain) || CurrentPageType == typeof(WizardPageMonitoring)) && ObvotoDevicePropertiesViewModel.IsInputMuted;
            if (shouldShow)
            {
                ShowMicMutedNotification();
            }
            else
            {
                HideMicMutedNotification();
            }
        }

        /// <summary>
        /// The visibility properties are computed and raise no notifications of their own, so this
        /// method re-raises change notifications for all ten. The generated hooks call it when the
        /// auto-gain state or the focused mic changes.
        /// </summary>
        public void UpdateButtonStates()
        {
            OnPropertyChanged(nameof(IsContinueButtonVisible));
            OnPropertyChanged(nameof(IsSkipFirmwareUpdateButtonVisible));
            OnPropertyChanged(nameof(IsUpdateFirmwareButtonVisible));
            OnPropertyChanged(nameof(IsBackButtonVisible));
            OnPropertyChanged(nameof(IsBackButtonEnabled));
            OnPropertyChanged(nameof(IsStartAutoGainWizardButtonVisible));
            OnPropertyChanged(nameof(IsSkipAutoGainWizardButtonVisible));
            OnPropertyChanged(nameof(IsCancelAutoGainWizardButtonVisible));
            OnPropertyChanged(nameof(IsRestartAutoGainWizardButtonVisible));
            OnPropertyChanged(nameof(IsDoneAutoGainWizardButtonVisible));
        }

        /// <summary>
        /// An unknown page type falls back to page 0 instead of storing -1.
        /// </summary>
        public void UpdateCurrentPageIndex(Type currentWizardPageType)
        {
            var index = WizardDeviceInfo.WizardPages.IndexOf(currentWizardPageType);
            CurrentPageIndex = index == -1 ? 0 : index;
        }

        /// <summary>
        /// Refreshes the notification and the start command's can-execute state after the focused
        /// mic or its mute state changes.
        /// </summary>
        public void UpdateMuteStateForObvotoDeviceForAutoGain()
        {
            ShowHideMicMutedNotification();
            StartAutoGainWizardCommand?.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// Removes the handler added in the standard-device constructor. Until then, the device
        /// properties view model keeps a reference to this instance through the event.
        /// </summary>
        public void Dispose()
        {
            ObvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDeviceMutePropertyChanged;
        }

        /// <summary>
        /// For an XLR Pro device the onboarded flag is written on the wrapper, not on its inner
        /// device view model.
        /// </summary>
        private void SetIsOnboarded(bool value)
        {
            if (ObvotoDeviceXLRProViewModel != null) ObvotoDeviceXLRProViewModel.IsOnboarded = value;
            else ObvotoDeviceViewModel.IsOnboarded = value;
        }

        /// <summary>
        /// Only IsInputMuted changes matter; all other property changes are ignored.
        /// </summary>
        private void OnObvotoDeviceMutePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsInputMuted))
            {
                ShowHideMicMutedNotification();
            }
        }

        private void ShowMicMutedNotification()
        {
            // The notification change is posted through the dispatcher queue wrapper rather than
            // run inline.
            _dispatcherQueueWrapper.TryEnqueue(
                () => _notificationCenterViewModel.QueueNotification(WaveLinkNotifications.MicMuted));
        }
        private void HideMicMutedNotification()
        {
            _dispatcherQueueWrapper.TryEnqueue(
                () => _notificationCenterViewModel.CloseNotifications(WaveLinkNotifications.MicMuted.Name));
        }
        private bool CanStartAutoGainWizard()
        {
            // Comparing with == false gives false when no mic is focused, because null is not
            // equal to false. A muted mic also blocks the start.
            return ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.IsInputMuted == false
                   && ExistsFocusedMicForAutoGain;
        }

        private void StartAutoGainWizard()
        {
            // The state is set to InProgress after the device starts, which through
            // OnAutoGainWizardStateChanged refreshes every button.
            ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.StartAutoGainWizard();
            AutoGainWizardState = AutoGainWizardState.InProgress;
        }
        #endregion

        #region Observable properties
        [ObservableProperty] private AutoGainWizardState _autoGainWizardState;
        /// <summary>
        /// Index into WizardDeviceInfo.WizardPages. NextPage and PreviousPage keep it within 0 to
        /// Count - 1, and UpdateCurrentPageIndex falls back to 0.
        /// </summary>
        [ObservableProperty] private int _currentPageIndex;
        /// <summary>
        /// The device currently focused for auto-gain. Null means there is no mic, which disables
        /// the start command and changes several button rules.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ExistsFocusedMicForAutoGain))]
        [NotifyPropertyChangedFor(nameof(ShowFocusedMicNameForAutoGain))]
        private ObvotoDeviceViewModel? _obvotoDeviceViewModelForAutoGain;

        partial void OnAutoGainWizardStateChanged(AutoGainWizardState value) => UpdateButtonStates();

        /// <summary>
        /// Button visibility and the mute notification both depend on which mic is focused, so both
        /// are refreshed.
        /// </summary>
        partial void OnObvotoDeviceViewModelForAutoGainChanged(ObvotoDeviceViewModel? value)
        {
            UpdateButtonStates();
            UpdateMuteStateForObvotoDeviceForAutoGain();
        }
        #endregion
    }
}
