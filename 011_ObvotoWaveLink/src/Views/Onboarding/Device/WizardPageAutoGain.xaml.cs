/*
 * Runs the auto-gain step of the device onboarding wizard. It picks which microphone's device view
 * model auto gain runs on, listens to that device's auto-gain events, and switches a pivot between
 * the no-mic, multiple-mics, start, progress and result panels. The focused device is shared state
 * kept in ViewModel.AutoGain, and FocusObvotoDeviceForAutoGain moves the event handlers from the
 * old device to the new one before storing it. Navigation and load both call a guarded subscribe,
 * and unload and navigate-away unsubscribe. Device callbacks are posted to the UI thread through
 * DispatcherQueue before they touch controls.
 */
using System;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Obvoto.WaveLink.Views.Resources.Converters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    public sealed partial class WizardPageAutoGain : WizardPageBase
    {
        private readonly ILogger<WizardPageAutoGain> _log;
        /// <summary>
        /// OnNavigatedTo and OnLoaded both subscribe, so this flag keeps subscribing and
        /// unsubscribing idempotent; without it the view-model handlers would be attached twice and
        /// fire twice.
        /// </summary>
        private bool _isSubscribedToViewModelEvents;

        /// <summary>
        /// One converter instance is reused. OnNavigatedTo sets its LookupTable from the device's
        /// input decibel table, and the Ok result uses it to format the gain.
        /// </summary>
        private readonly NormalizedToDecibelStringConverter _normalizedToDecibelStringConverter = new NormalizedToDecibelStringConverter();

        /// <summary>
        /// A non-Pro device uses the wizard device info image, which is null while ViewModel is
        /// null. The Wave XLR Pro always gets a fixed packaged asset.
        /// </summary>
        private Uri DeviceImage
        {
            get
            {
                if (!IsWaveXlrPro)
                {
                    return ViewModel?.WizardDeviceInfo.DeviceImage;
                }
                return new Uri("ms-appx:///Assets/ObvotoWaveXlrProMic12.png");
            }
        }

        /// <summary>
        /// The margin is 24 on every side unless the wizard runs in auto-gain-only mode, where it
        /// is zero. ViewModel is read without a null check here.
        /// </summary>
        private Thickness TopGridMargin
        {
            get
            {
                if (ViewModel.OnboardingWizardMode != OnboardingWizardMode.ShowAutoGainWizardOnly)
                {
                    return new Thickness(24, 24, 24, 24);
                }
                return new Thickness(0, 0, 0, 0);
            }
        }

        public WizardPageAutoGain()
        {
            InitializeComponent();
            // The logger comes from the app's service container, and GetRequiredService throws if
            // no logger is registered.
            _log = App.Current.Services.GetRequiredService<ILogger<WizardPageAutoGain>>();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // If a device is already focused, the page goes straight to the start panel. Otherwise
            // the panel and the focused device are worked out from the mic connection state.
            if (ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain != null)
            {
                PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
            }
            else
            {
                UpdateMicConnectionState();
            }
            // Each arrival resets the state to NeverStarted, so a result from an earlier visit
            // does not carry over.
            ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.NeverStarted;
            // The lookup table must be set before a completion formats the gain text.
            _normalizedToDecibelStringConverter.LookupTable = ViewModel.ObvotoDevicePropertiesViewModel.InputDecibelLookupTable;
            // UpdateMicConnectionState may already have registered the focused device's handlers.
            // That is harmless because RegisterAutoGainEventHandlers removes them before adding
            // them again.
            SubscribeToViewModelEvents();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Uninitialize runs before the base call: it detaches the handlers and clears the
            // focused device.
            Uninitialize();
            base.OnNavigatedFrom(e);
        }

        protected override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
            // Subscribing again on load restores the handlers after an unload and reload; the flag
            // makes this a no-op when they are already attached.
            SubscribeToViewModelEvents();
        }

        protected override void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Unload detaches the handlers but keeps the focused device, so a later load can
            // reattach to that same device.
            UnsubscribeFromViewModelEvents();
            base.OnUnloaded(sender, e);
        }

        private void SubscribeToViewModelEvents()
        {
            if (_isSubscribedToViewModelEvents || ViewModel == null)
            {
                return;
            }
            // The flag is set before any handler is attached.
            _isSubscribedToViewModelEvents = true;
            ViewModel.ObvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDeviceMicConnectedPropertyChanged;
            ViewModel.WizardAborted += ViewModel_HandleWizardAborted;
            // The focused device's handlers are registered here too, so they come back after an
            // unsubscribe.
            if (ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain != null)
            {
                RegisterAutoGainEventHandlers(ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel);
            }
        }

        private void UnsubscribeFromViewModelEvents()
        {
            if (!_isSubscribedToViewModelEvents)
            {
                return;
            }
            // With no view model there is nothing reachable to detach from, so only the flag is
            // cleared.
            if (ViewModel == null)
            {
                _isSubscribedToViewModelEvents = false;
                return;
            }
            ViewModel.ObvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDeviceMicConnectedPropertyChanged;
            ViewModel.WizardAborted -= ViewModel_HandleWizardAborted;
            if (ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain != null)
            {
                UnregisterAutoGainEventHandlers(ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel);
            }
            _isSubscribedToViewModelEvents = false;
        }

        private void OnObvotoDeviceMicConnectedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the two mic-connection properties trigger a re-evaluation; every other property
            // change is ignored.
            if (e.PropertyName == "IsMicrophone1Connected" || e.PropertyName == "IsMicrophone2Connected")
            {
                UpdateMicConnectionState();
            }
        }

        private void OnObvotoDeviceForAutoGainMutePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This handler is attached to the focused device, so only that device's mute changes
            // reach the view model.
            if (e.PropertyName == "IsInputMuted")
            {
                ViewModel.UpdateMuteStateForObvotoDeviceForAutoGain();
            }
        }

        /// <summary>
        /// For non-Pro devices, a device that is not XLR always goes to the start panel, and an XLR
        /// device needs mic 1 connected. For the Pro, both mics connected shows the multiple-mics
        /// panel and leaves the choice to the select buttons with no device focused. Exactly one
        /// mic focuses that mic, and none shows the no-mic panel. Example: a Pro with only mic 2
        /// connected focuses Mic2DeviceViewModel and shows the start panel.
        /// </summary>
        private void UpdateMicConnectionState()
        {
            ObvotoDeviceViewModel deviceViewModel = null;
            if (!IsWaveXlrPro)
            {
                if (!ViewModel.WaveDeviceType.IsXlrDevice() || ViewModel.ObvotoDevicePropertiesViewModel.IsMicrophone1Connected)
                {
                    deviceViewModel = ViewModel.ObvotoDeviceViewModel;
                    PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
                }
                else
                {
                    PivotAutoGainWizard.SelectedItem = NoMicConnectedItem;
                }
            }
            else
            {
                if (ViewModel.ObvotoDeviceXLRProViewModel == null)
                {
                    // Returning here leaves the current panel and the previously focused device
                    // unchanged.
                    return;
                }
                bool isMic1Connected = ViewModel.ObvotoDevicePropertiesViewModel.IsMicrophone1Connected;
                bool isMic2Connected = ViewModel.ObvotoDevicePropertiesViewModel.IsMicrophone2Connected;
                if (isMic1Connected && isMic2Connected)
                {
                    PivotAutoGainWizard.SelectedItem = MultipleMicsConnectedItem;
                }
                else if (isMic1Connected)
                {
                    deviceViewModel = ViewModel.ObvotoDeviceXLRProViewModel.Mic1DeviceViewModel;
                    PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
                }
                else if (isMic2Connected)
                {
                    deviceViewModel = ViewModel.ObvotoDeviceXLRProViewModel.Mic2DeviceViewModel;
                    PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
                }
                else
                {
                    PivotAutoGainWizard.SelectedItem = NoMicConnectedItem;
                }
            }
            // This also runs when deviceViewModel is null, which detaches the previous device and
            // clears the focus.
            FocusObvotoDeviceForAutoGain(deviceViewModel);
        }

        /// <summary>
        /// These handlers serve the multiple-mics panel and read the Pro view model without a null
        /// check.
        /// </summary>
        private void SelectMic1Button_Click(object sender, RoutedEventArgs e)
        {
            FocusObvotoDeviceForAutoGain(ViewModel.ObvotoDeviceXLRProViewModel.Mic1DeviceViewModel);
            PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
        }

        private void SelectMic2Button_Click(object sender, RoutedEventArgs e)
        {
            FocusObvotoDeviceForAutoGain(ViewModel.ObvotoDeviceXLRProViewModel.Mic2DeviceViewModel);
            PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
        }

        /// <summary>
        /// The steps run in this order: detach from the old device, attach to the new one, then
        /// store it. The old device must still be stored for its handlers to be removed. Passing
        /// the already-focused device detaches and then reattaches it. Passing null only clears the
        /// focus.
        /// </summary>
        private void FocusObvotoDeviceForAutoGain(ObvotoDeviceViewModel obvotoDeviceViewModel)
        {
            if (ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain != null)
            {
                UnregisterAutoGainEventHandlers(ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel);
            }
            if (obvotoDeviceViewModel != null)
            {
                RegisterAutoGainEventHandlers(obvotoDeviceViewModel.ObvotoDevicePropertiesViewModel);
            }
            ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain = obvotoDeviceViewModel;
        }

        private void RegisterAutoGainEventHandlers(ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel)
        {
            // Removing first keeps a repeated registration on the same device from stacking
            // duplicate handlers. Removing a handler that was never added does nothing for C#
            // events.
            UnregisterAutoGainEventHandlers(obvotoDevicePropertiesViewModel);
            obvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDeviceForAutoGainMutePropertyChanged;
            obvotoDevicePropertiesViewModel.StartedAutoGainWizard += OnStartedAutoGainWizard;
            obvotoDevicePropertiesViewModel.AutoGainWizardProgress += OnAutoGainWizardProgress;
            obvotoDevicePropertiesViewModel.AutoGainWizardCompleted += OnAutoGainWizardCompleted;
        }

        private void UnregisterAutoGainEventHandlers(ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel)
        {
            obvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDeviceForAutoGainMutePropertyChanged;
            obvotoDevicePropertiesViewModel.StartedAutoGainWizard -= OnStartedAutoGainWizard;
            obvotoDevicePropertiesViewModel.AutoGainWizardProgress -= OnAutoGainWizardProgress;
            obvotoDevicePropertiesViewModel.AutoGainWizardCompleted -= OnAutoGainWizardCompleted;
        }

        private void OnStartedAutoGainWizard(object sender, EventArgs e)
        {
            // Device events may arrive off the UI thread, so the state change and control updates
            // are queued to the page's dispatcher. The progress text restarts at "0".
            DispatcherQueue.TryEnqueue(() =>
            {
                ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.InProgress;
                AutoGainWizardProgressTextBlock.Text = "0";
                PivotAutoGainWizard.SelectedItem = AutoGainWizardProgressItem;
            });
        }

        private void OnAutoGainWizardProgress(object sender, int e)
        {
            _log.LogDebug("Auto Gain Wizard Progress: {0}", e.ToString());
            DispatcherQueue.TryEnqueue(() =>
            {
                // The text shows e divided by ten with integer division, while the bar takes the
                // raw value; for example, 57 shows "5" and sets the bar to 57.
                AutoGainWizardProgressTextBlock.Text = (e / 10).ToString();
                AutoGainWizardProgressBar.Value = e;
            });
        }

        private void OnAutoGainWizardCompleted(object sender, AutoGainWizardCompletedEventArgs e)
        {
            _log.LogDebug("Auto Gain Wizard Completed: {0}", e.ToString());
            // The switch runs on the UI thread, after the null check below has dropped completions
            // that arrive once the page has been left or aborted.
            DispatcherQueue.TryEnqueue(() =>
            {
                // Leaving or aborting the page clears the view model or the focused device before a
                // queued completion runs; such a late completion is dropped.
                if (ViewModel?.AutoGain.ObvotoDeviceViewModelForAutoGain is null)
                {
                    return;
                }

                // Every non-Ok result except InProgress sets Failed and shows its own panel.
                // InProgress returns to the progress panel. An unknown value only logs an error
                // and leaves the panel and state as they are.
                switch (e.Result)
                {
                    case WaveDeviceDefinitions.AutoGainWizardResult.Invalid:
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.Failed;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardResultInvalidItem;
                        return;
                    case WaveDeviceDefinitions.AutoGainWizardResult.Ok:
                        // WaveNeo gets the text without gain lock, and every other device type
                        // gets the gain-lock text, matching the lock set below.
                        string resourceKey = ViewModel.WaveDeviceType != WaveDeviceType.WaveNeo ? "OnboardingWizard_AutoGain_GreatVoice" : "OnboardingWizard_AutoGain_GreatVoice_NoGainLock";
                        // The focused device's Gain is turned into a decibel string through the
                        // lookup table, and string.Format passes it as the format argument of the
                        // localized text.
                        string gainText = (string)_normalizedToDecibelStringConverter.Convert(ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel.Gain, typeof(string), new object(), string.Empty);
                        string successText = string.Format(LocalizedString.Get(resourceKey), gainText);
                        // A completion triggered from hardware gets an extra sentence about
                        // adjusting afterwards.
                        if (e.Source == AutoGainWizardTriggerSource.Hardware)
                        {
                            successText = successText + " " + LocalizedString.Get("OnboardingWizard_AutoGain_YouCanAdjust");
                        }
                        SuccessTextBlock1.Text = successText;
                        // The second text is visible only when the source equals the enum's
                        // default value.
                        SuccessTextBlock2.Visibility = e.Source == default(AutoGainWizardTriggerSource) ? Visibility.Visible : Visibility.Collapsed;
                        // Gain lock is switched on after success for every device type except
                        // WaveNeo.
                        if (ViewModel.WaveDeviceType != WaveDeviceType.WaveNeo)
                        {
                            ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel.IsGainLockOn = true;
                        }
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.Success;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardResultOkItem;
                        return;
                    case WaveDeviceDefinitions.AutoGainWizardResult.LevelTooLow:
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.Failed;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardResultLevelTooLowItem;
                        return;
                    case WaveDeviceDefinitions.AutoGainWizardResult.LevelTooHigh:
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.Failed;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardResultLevelTooHighItem;
                        return;
                    case WaveDeviceDefinitions.AutoGainWizardResult.CrestTooLow:
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.Failed;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardResultCrestTooLowItem;
                        return;
                    case WaveDeviceDefinitions.AutoGainWizardResult.Cancelled:
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.Failed;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardResultCancelledItem;
                        return;
                    case WaveDeviceDefinitions.AutoGainWizardResult.InProgress:
                        ViewModel.AutoGain.AutoGainWizardState = AutoGainWizardState.InProgress;
                        PivotAutoGainWizard.SelectedItem = AutoGainWizardProgressItem;
                        return;
                    default:
                        _log.LogError("Auto Gain Wizard: unknown result");
                        return;
                }
            });
        }

        private void ViewModel_HandleWizardAborted(object sender, EventArgs e)
        {
            // A run is cancelled only while the state is InProgress. The null-conditional covers
            // the case where no device is focused.
            if (ViewModel?.AutoGain.AutoGainWizardState == AutoGainWizardState.InProgress)
            {
                ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.CancelAutoGainWizard();
            }
            // Uninitialize then clears the focused device, so a completion already queued for the
            // cancelled run is dropped by the check in OnAutoGainWizardCompleted.
            Uninitialize();
        }

        /// <summary>
        /// The unsubscribe must come before the focus is cleared, because it reads the focused
        /// device to detach its auto-gain handlers; clearing the focus first would leave those
        /// handlers attached.
        /// </summary>
        private void Uninitialize()
        {
            UnsubscribeFromViewModelEvents();
            if (ViewModel != null)
            {
                ViewModel.AutoGain.ObvotoDeviceViewModelForAutoGain = null;
            }
        }
    }
}
