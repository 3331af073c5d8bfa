/*
 * Drives the device onboarding wizard over a page flow keyed by WizardPageKey, for either a plain
 * device view model or an XLR Pro wrapper around one. Both constructors store their inputs and
 * then run InitializeCommonWizardState, which wires change notifications, builds the auto-gain
 * sub-view-model and adds four custom action buttons. Button visibility is worked out from the
 * wizard mode, the current page key and the auto-gain state, and UpdateButtonStates pushes those
 * results to the UI. Starting, skipping, closing, completing and aborting each tell the audio
 * state coordinator to save or restore mix input source selects and output mix mutes. A mic-muted
 * notification is shown or hidden as the page or the input mute state changes.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.Services.Onboarding;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Onboarding.Device;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.ViewModels.Onboarding.Device
{
    public partial class WizardViewModel : WizardPageFlowViewModel<WizardPageKey>, IDisposable
    {
        private readonly NotificationCenterViewModel _notificationCenterViewModel;
        private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
        private readonly IWizardAudioStateCoordinator _audioStateCoordinator;
        private readonly ILogger<WizardViewModel> _logger;
        /// <summary>
        /// Set only by HandleWizardAborted. UpdateFirmwareForWizard reads it after the firmware
        /// dialog returns, so output mixes are not muted again if the wizard was aborted (for
        /// example by Dispose) while the dialog was open.
        /// </summary>
        private bool _wasAborted = false;

        /// <summary>
        /// Created once in InitializeAutoGainActionButtons and kept in CustomActionButtons; only
        /// their IsVisible flags change afterwards, through UpdateAutoGainActionButtonVisibility.
        /// </summary>
        private WizardCustomActionButton _skipAutoGainActionButton;
        private WizardCustomActionButton _cancelAutoGainActionButton;
        private WizardCustomActionButton _restartAutoGainActionButton;
        private WizardCustomActionButton _startAutoGainActionButton;

        public WizardViewModel(WizardDeviceConfiguration wizardDeviceInfo,
            ObvotoDeviceViewModel obvotoDeviceViewModel,
            OnboardingWizardMode onboardingWizardMode,
            NotificationCenterViewModel notificationCenterViewModel,
            IDispatcherQueueWrapper dispatcherQueueWrapper,
            IWizardAudioStateCoordinator audioStateCoordinator,
            ILogger<WizardViewModel> logger)
        {
            WizardDeviceInfo = wizardDeviceInfo;
            Pages = wizardDeviceInfo.WizardPages;
            PageTypeResolver = WizardPageTypeRegistry.GetPageType;
            ObvotoDeviceViewModel = obvotoDeviceViewModel;
            OnboardingWizardMode = onboardingWizardMode;
            _notificationCenterViewModel = notificationCenterViewModel;
            _dispatcherQueueWrapper = dispatcherQueueWrapper;
            _audioStateCoordinator = audioStateCoordinator;
            _logger = logger;

            // Skipping the firmware update only advances the page. UpdateFirmwareForWizardCommand
            // is generated from the [RelayCommand] method UpdateFirmwareForWizard.
            SkipFirmwareUpdateCommand = NextPageCommand;
            UpdateFirmwareCommand = UpdateFirmwareForWizardCommand;
            _logger.LogDebug("WizardViewModel created for device '{Name}' (IsOnboarded={IsOnboarded}, Mode={Mode}, muteContextId={MuteContextId})",
                obvotoDeviceViewModel.Name, obvotoDeviceViewModel.IsOnboarded, onboardingWizardMode, _audioStateCoordinator.MuteContextId);

            // Must come after ObvotoDeviceViewModel is assigned, because the mute subscription
            // reaches the properties view model through that property.
            InitializeCommonWizardState(wizardDeviceInfo, obvotoDeviceViewModel);
        }

        public WizardViewModel(WizardDeviceConfiguration wizardDeviceInfo,
            ObvotoDeviceXLRProViewModel obvotoDeviceXLRProViewModel,
            OnboardingWizardMode onboardingWizardMode,
            NotificationCenterViewModel notificationCenterViewModel,
            IDispatcherQueueWrapper dispatcherQueueWrapper,
            IWizardAudioStateCoordinator audioStateCoordinator,
            ILogger<WizardViewModel> logger)
        {
            WizardDeviceInfo = wizardDeviceInfo;
            Pages = wizardDeviceInfo.WizardPages;
            PageTypeResolver = WizardPageTypeRegistry.GetPageType;
            ObvotoDeviceXLRProViewModel = obvotoDeviceXLRProViewModel;
            // The XLR Pro wrapper supplies the inner device view model, so every property that
            // goes through ObvotoDeviceViewModel works for both device kinds.
            ObvotoDeviceViewModel = obvotoDeviceXLRProViewModel.ObvotoDeviceViewModel;
            OnboardingWizardMode = onboardingWizardMode;
            _notificationCenterViewModel = notificationCenterViewModel;
            _dispatcherQueueWrapper = dispatcherQueueWrapper;
            _audioStateCoordinator = audioStateCoordinator;
            _logger = logger;

            SkipFirmwareUpdateCommand = NextPageCommand;
            UpdateFirmwareCommand = UpdateFirmwareForWizardCommand;
            _logger.LogDebug("WizardViewModel created for XLR Pro device '{Name}' (IsOnboarded={IsOnboarded}, Mode={Mode}, muteContextId={MuteContextId})",
                obvotoDeviceXLRProViewModel.ObvotoDeviceViewModel?.Name, obvotoDeviceXLRProViewModel.IsOnboarded, onboardingWizardMode, _audioStateCoordinator.MuteContextId);

            // Passes the inner device read back from the property, so auto gain and the firmware
            // page check use the same model as every other member.
            InitializeCommonWizardState(wizardDeviceInfo, ObvotoDeviceViewModel);
        }

        private void InitializeCommonWizardState(WizardDeviceConfiguration wizardDeviceInfo,
            ObvotoDeviceViewModel obvotoDeviceViewModel)
        {
            // Both constructors subscribe to mute changes here; Dispose
            // unsubscribes from whatever ObvotoDevicePropertiesViewModel returns at that time.
            ObvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDeviceMutePropertyChanged;

            // Must exist before InitializeAutoGainActionButtons runs, because the start and
            // restart buttons bind to its StartAutoGainWizardCommand and the visibility properties
            // read its state.
            AutoGain = new AutoGainWizardViewModel(obvotoDeviceViewModel.WaveDeviceType);
            AutoGain.PropertyChanged += OnAutoGainPropertyChanged;

            // Decides from the device whether a firmware update page belongs in the
            // configuration's page flow.
            wizardDeviceInfo.InsertFirmwareUpdatePageIfRequired(obvotoDeviceViewModel);

            InitializeAutoGainActionButtons();

            // Skip and close both go to one settable handler. The handler is read when the event
            // fires, so it can be assigned after construction.
            WizardSkipped += (sender, args) => { WizardClosedOrSkippedHandler?.Invoke(sender, args); };
            WizardClosed += (sender, args) => { WizardClosedOrSkippedHandler?.Invoke(sender, args); };
        }

        private void InitializeAutoGainActionButtons()
        {
            // Skip has no automation id. Like SkipFirmwareUpdateCommand, it only moves to the next
            // page.
            _skipAutoGainActionButton = new WizardCustomActionButton()
            {
                ButtonContent = LocalizedString.Get("OnboardingWizard_AutoGain_Skip"),
                ButtonStyle = WizardBorderlessButtonStyle,
                Command = NextPageCommand,
            };

            _cancelAutoGainActionButton = new WizardCustomActionButton()
            {
                AutomationId = "OnboardingWizard_AutoGain_Cancel",
                ButtonContent = LocalizedString.Get("OnboardingWizard_AutoGain_Cancel"),
                ButtonStyle = (Style)Microsoft.UI.Xaml.Application.Current.Resources["ButtonStandardMStyle"],
                Command = CancelAutoGainWizardCommand,
            };

            _restartAutoGainActionButton = new WizardCustomActionButton()
            {
                AutomationId = "OnboardingWizard_AutoGain_Restart",
                ButtonContent = LocalizedString.Get("OnboardingWizard_AutoGain_Restart"),
                ButtonStyle = (Style)Microsoft.UI.Xaml.Application.Current.Resources["ButtonStandardMStyle"],
                Command = AutoGain.StartAutoGainWizardCommand,
            };

            _startAutoGainActionButton = new WizardCustomActionButton()
            {
                AutomationId = "OnboardingWizard_AutoGain_Start",
                ButtonContent = LocalizedString.Get("OnboardingWizard_AutoGain_Start"),
                ButtonStyle = (Style)Microsoft.UI.Xaml.Application.Current.Resources["AccentButtonStyle"],
                Command = AutoGain.StartAutoGainWizardCommand,
            };

            CustomActionButtons.Add(_skipAutoGainActionButton);
            CustomActionButtons.Add(_cancelAutoGainActionButton);
            CustomActionButtons.Add(_restartAutoGainActionButton);
            CustomActionButtons.Add(_startAutoGainActionButton);
            // Sets the first visibility from the state at construction; later changes come through
            // UpdateButtonStates.
            UpdateAutoGainActionButtonVisibility();
        }

        /// <summary>
        /// Builds a new Style on every get, with a transparent background and zero border
        /// thickness, and applies it to Button.
        /// </summary>
        private static Style WizardBorderlessButtonStyle
        {
            get
            {
                var style = new Style(typeof(Button));
                style.Setters.Add(new Setter(Control.BackgroundProperty, new SolidColorBrush(Colors.Transparent)));
                style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));
                return style;
            }
        }

        public OnboardingWizardMode OnboardingWizardMode { get; init; }

        public WizardDeviceConfiguration WizardDeviceInfo { get; init; }

        public override IWizardDeviceInfo DeviceInfo => WizardDeviceInfo;

        public bool ShownSelfMonitoringLatencyWarning { get; set; }

        /// <summary>
        /// In auto-gain-only mode the key is always AutoGain, whatever page index the base class
        /// holds. The page conditions in the visibility properties rely on this.
        /// </summary>
        public override WizardPageKey? CurrentPageKey =>
            OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly
                ? WizardPageKey.AutoGain
                : base.CurrentPageKey;

        public override bool IsReducedFlow => OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly;

        /// <summary>
        /// Example: in Default mode on the AutoGain page with state Failed, this is false and the
        /// skip button shows instead. Continue appears only after Success with a focused mic.
        /// </summary>
        public override bool IsContinueButtonVisible =>
            base.IsContinueButtonVisible
            && OnboardingWizardMode == OnboardingWizardMode.Default
            && CurrentPageKey != WizardPageKey.FirmwareUpdate
            && (CurrentPageKey != WizardPageKey.AutoGain || AutoGain.AutoGainWizardState == AutoGainWizardState.Success && AutoGain.ExistsFocusedMicForAutoGain);

        public override bool IsBackButtonVisible => OnboardingWizardMode == OnboardingWizardMode.Default && base.IsBackButtonVisible;

        /// <summary>
        /// Back stays disabled while auto gain is running, so the page cannot be left
        /// mid-measurement.
        /// </summary>
        public override bool IsBackButtonEnabled => AutoGain.AutoGainWizardState != AutoGainWizardState.InProgress;

        /// <summary>
        /// Shown in both modes before the first run and after a failed run. Restart takes over
        /// after a success with a focused mic.
        /// </summary>
        private bool IsStartAutoGainWizardButtonVisible =>
            CurrentPageKey == WizardPageKey.AutoGain
            && AutoGain.AutoGainWizardState is AutoGainWizardState.NeverStarted or AutoGainWizardState.Failed;

        /// <summary>
        /// Also shown after a success if no focused mic exists, since continue stays hidden in that
        /// case.
        /// </summary>
        private bool IsSkipAutoGainWizardButtonVisible =>
            OnboardingWizardMode == OnboardingWizardMode.Default
            && CurrentPageKey == WizardPageKey.AutoGain
            && (AutoGain.AutoGainWizardState is AutoGainWizardState.NeverStarted or AutoGainWizardState.Failed || !AutoGain.ExistsFocusedMicForAutoGain);

        /// <summary>
        /// In Default mode cancel only interrupts a running measurement. In auto-gain-only mode it
        /// stays visible until a successful focused-mic result and acts as the dismiss button,
        /// because CancelAutoGainWizard closes the wizard in that mode.
        /// </summary>
        private bool IsCancelAutoGainWizardButtonVisible =>
            OnboardingWizardMode == OnboardingWizardMode.Default
                ? CurrentPageKey == WizardPageKey.AutoGain && AutoGain.AutoGainWizardState == AutoGainWizardState.InProgress
                : AutoGain.AutoGainWizardState != AutoGainWizardState.Success || !AutoGain.ExistsFocusedMicForAutoGain;

        private bool IsRestartAutoGainWizardButtonVisible =>
            CurrentPageKey == WizardPageKey.AutoGain
            && AutoGain.AutoGainWizardState == AutoGainWizardState.Success && AutoGain.ExistsFocusedMicForAutoGain;

        /// <summary>
        /// Complements cancel in auto-gain-only mode. Example: with Success and a focused mic,
        /// close shows and cancel hides; any other state gives the reverse.
        /// </summary>
        public override bool IsCloseButtonVisible =>
            OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly && AutoGain.AutoGainWizardState == AutoGainWizardState.Success && AutoGain.ExistsFocusedMicForAutoGain;

        public ObvotoDeviceViewModel ObvotoDeviceViewModel { get; init; }

        public ObvotoDeviceXLRProViewModel ObvotoDeviceXLRProViewModel { get; init; }

        /// <summary>
        /// Resolved through ObvotoDeviceViewModel on each access, not cached.
        /// </summary>
        public ObvotoDevicePropertiesViewModel ObvotoDevicePropertiesViewModel => ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel;

        public ObvotoDevicePropertiesVisibilityViewModel ObvotoDevicePropertiesVisibilityViewModel => ObvotoDeviceViewModel.ObvotoDevicePropertiesVisibilityViewModel;

        public WaveDeviceType WaveDeviceType => ObvotoDeviceViewModel.WaveDeviceType;

        public EventHandler WizardClosedOrSkippedHandler { get; set; }

        public AutoGainWizardViewModel AutoGain { get; private set; }

        protected override void OnBeforeSkipWizard()
        {
            // Restores the source select saved at start and marks the device onboarded, so a
            // skipped wizard counts as done.
            _audioStateCoordinator.RestoreMixInputsSourceSelect();
            SetIsOnboarded(true);
        }

        protected override void OnBeforeStartWizard()
        {
            // Only the full wizard changes audio state: it saves the mix input source select,
            // switches it to post-DSP and mutes all output mixes. The close, skip, complete and
            // abort paths undo these changes.
            if (OnboardingWizardMode == OnboardingWizardMode.Default)
            {
                _audioStateCoordinator.SaveAndSetMixInputsSourceSelectToPostDSP();
                _audioStateCoordinator.MuteAllOutputMixes();
            }
        }

        protected override void OnBeforeCloseWizard()
        {
            // Restoring and marking onboarded only pair with the Default-mode changes made at
            // start. The notification is hidden in every mode.
            if (OnboardingWizardMode == OnboardingWizardMode.Default)
            {
                _audioStateCoordinator.RestoreMixInputsSourceSelect();
                _audioStateCoordinator.RestoreOutputMixMuteStates();
                SetIsOnboarded(true);
            }

            HideMicMutedNotification();
        }

        /// <summary>
        /// The abort path restores both source select and output mutes whatever the mode, hides the
        /// notification, then lets the base class handle the abort. _wasAborted is set first so a
        /// pending firmware dialog sees it.
        /// </summary>
        private void HandleWizardAborted()
        {
            _logger.LogDebug("HandleWizardAborted: device='{Name}', _wasAborted was {WasAborted} → setting true",
                ObvotoDeviceViewModel?.Name, _wasAborted);
            _wasAborted = true;
            _audioStateCoordinator.RestoreMixInputsSourceSelect();
            _audioStateCoordinator.RestoreOutputMixMuteStates();
            HideMicMutedNotification();
            OnWizardAborted();
        }

        [RelayCommand]
        private async Task UpdateFirmwareForWizard()
        {
            // With no main window to parent the dialog, the command does nothing.
            var window = ApplicationBase.Current.MainWindow;
            if (window == null)
            {
                return;
            }

            _logger.LogDebug("UpdateFirmware: starting for device '{Name}' (IsOnboarded={IsOnboarded})",
                ObvotoDeviceViewModel?.Name, ObvotoDeviceViewModel?.IsOnboarded);
            // Outputs are unmuted for the length of the firmware dialog. They are muted again
            // afterwards only if the wizard is still running.
            _audioStateCoordinator.RestoreOutputMixMuteStates();
            await ShowFirmwareUpdateDialogHelper.ShowFirmwareUpdateDialogAsync(ObvotoDeviceViewModel, window, false);
            _logger.LogDebug("UpdateFirmware: dialog completed for device '{Name}', _wasAborted={WasAborted}",
                ObvotoDeviceViewModel?.Name, _wasAborted);
            if (!_wasAborted)
            {
                _audioStateCoordinator.MuteAllOutputMixes();
            }
        }

        [RelayCommand]
        private void CancelAutoGainWizard()
        {
            // Once the wizard is closed, the command is a no-op.
            if (IsClosed)
            {
                return;
            }

            if (AutoGain.AutoGainWizardState == AutoGainWizardState.InProgress)
            {
                // A running measurement is cancelled on the auto-gain device. If no such device is
                // set, the ?. makes this do nothing.
                AutoGain.ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.CancelAutoGainWizard();
            }
            else if (OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly)
            {
                CloseWizard();
            }
            else
            {
                // In Default mode, cancelling outside a run acts as a skip to the next page.
                NextPage();
            }
        }

        protected override void OnWizardCompleted()
        {
            // Completion restores only the source select before the base completion logic runs.
            _audioStateCoordinator.RestoreMixInputsSourceSelect();
            HideMicMutedNotification();

            base.OnWizardCompleted();
        }

        public void ShowHideMicMutedNotification()
        {
            // && binds tighter than ||, so these are two alternatives. On the AutoGain page the
            // auto-gain device's mute counts, and a null device counts as unmuted. On the Gain or
            // Monitoring page the wizard device's mute counts. Any other page hides the
            // notification.
            if (CurrentPageKey == WizardPageKey.AutoGain && (AutoGain.ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.IsInputMuted ?? false)
                || (CurrentPageKey == WizardPageKey.Gain || CurrentPageKey == WizardPageKey.Monitoring) && ObvotoDevicePropertiesViewModel.IsInputMuted)
            {
                ShowMicMutedNotification();
            }
            else
            {
                HideMicMutedNotification();
            }
        }

        public void UpdateButtonStates()
        {
            // The overridable button properties have no setters, so bindings learn of changes only
            // from these notifications.
            OnPropertyChanged(nameof(IsContinueButtonVisible));
            OnPropertyChanged(nameof(IsCloseButtonVisible));
            OnPropertyChanged(nameof(IsBackButtonVisible));
            OnPropertyChanged(nameof(IsBackButtonEnabled));

            // Custom buttons are not bound to the computed properties, so their flags are copied
            // over here.
            UpdateAutoGainActionButtonVisibility();
        }

        public override void NotifyPageShown(Type pageType)
        {
            // Maps the shown page type back to its key to keep the page index in step with
            // navigation, then refreshes every button.
            UpdateCurrentPageIndex(WizardPageTypeRegistry.GetKeyForPageType(pageType));
            UpdateButtonStates();
        }

        private void UpdateAutoGainActionButtonVisibility()
        {
            _skipAutoGainActionButton.IsVisible = IsSkipAutoGainWizardButtonVisible;
            _cancelAutoGainActionButton.IsVisible = IsCancelAutoGainWizardButtonVisible;
            _restartAutoGainActionButton.IsVisible = IsRestartAutoGainWizardButtonVisible;
            _startAutoGainActionButton.IsVisible = IsStartAutoGainWizardButtonVisible;
        }

        public void UpdateMuteStateForObvotoDeviceForAutoGain()
        {
            ShowHideMicMutedNotification();
            // Makes the start command re-query whether it can execute, since its state can change
            // along with the mute or the selected device.
            AutoGain.StartAutoGainWizardCommand.NotifyCanExecuteChanged();
        }

        private void OnAutoGainPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A state change only affects button visibility. A change of the auto-gain device also
            // changes which input's mute matters, so the notification and the start command are
            // refreshed as well.
            if (e.PropertyName == nameof(AutoGainWizardViewModel.AutoGainWizardState))
            {
                UpdateButtonStates();
            }
            else if (e.PropertyName == nameof(AutoGainWizardViewModel.ObvotoDeviceViewModelForAutoGain))
            {
                UpdateButtonStates();
                UpdateMuteStateForObvotoDeviceForAutoGain();
            }
        }

        public void Dispose()
        {
            // The abort path runs first so audio state is restored before unsubscribing. The mute
            // handler is removed from whatever properties view model
            // ObvotoDevicePropertiesViewModel returns at that moment.
            HandleWizardAborted();
            ObvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDeviceMutePropertyChanged;
            AutoGain.PropertyChanged -= OnAutoGainPropertyChanged;
        }

        private void SetIsOnboarded(bool value)
        {
            // Null for a wizard built with the plain device constructor, so the flag then goes to
            // the device view model.
            if (ObvotoDeviceXLRProViewModel != null)
            {
                ObvotoDeviceXLRProViewModel.IsOnboarded = value;
            }
            else
            {
                ObvotoDeviceViewModel.IsOnboarded = value;
            }
        }

        /// <summary>
        /// Only IsInputMuted on the wizard's own device triggers a refresh here. The auto-gain
        /// device is handled through OnAutoGainPropertyChanged.
        /// </summary>
        private void OnObvotoDeviceMutePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsInputMuted))
            {
                ShowHideMicMutedNotification();
            }
        }

        private void ShowMicMutedNotification()
        {
            // The notification change is posted to the dispatcher queue rather than run inline, so
            // it happens later on that queue.
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                _notificationCenterViewModel.QueueNotification(WaveLinkNotifications.MicMuted, null);
            });
        }

        private void HideMicMutedNotification()
        {
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                // Closes by notification name with CloseSource.Recommended, so any queued
                // mic-muted notification is closed.
                _notificationCenterViewModel.CloseNotifications(WaveLinkNotifications.MicMuted.Name, CloseSource.Recommended);
            });
        }
    }

}
