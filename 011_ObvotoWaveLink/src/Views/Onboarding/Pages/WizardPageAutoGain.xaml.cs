/*
 * Runs the auto-gain step of the onboarding wizard. It picks which device, or which microphone
 * input of a Wave XLR Pro, the auto-gain run targets, then follows that run's start, progress and
 * result, showing each stage by changing the selected item of one pivot control. The view model's
 * ObvotoDeviceViewModelForAutoGain is the shared focus, and FocusObvotoDeviceForAutoGain moves the
 * event handlers from the old focused device to the new one before storing it. Subscriptions are
 * made on navigation and on load, guarded by a flag so they happen once, and are removed on
 * unload, on leaving the page or when the wizard is aborted. Handlers for device events queue
 * their UI updates on the page's DispatcherQueue.
 */
using System;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Resources.Converters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class WizardPageAutoGain : WizardPageBase
{
    private const int _autoGainProgressMaxValue = 100;

    private readonly ILogger<WizardPageAutoGain> _log;

    /// <summary>
    /// Both OnNavigatedTo and OnLoaded call SubscribeToViewModelEvents, so this flag keeps each
    /// handler from being attached twice and firing twice per event.
    /// </summary>
    private bool _isSubscribedToViewModelEvents;

    /// <summary>
    /// The Wave XLR Pro gets a fixed packaged image. Other devices take the image from the wizard
    /// device info, which is null while there is no view model.
    /// </summary>
    private Uri? DeviceImage => IsWaveXlrPro ? new("ms-appx:///Assets/ObvotoWaveXlrProMic12.png") : ViewModel?.WizardDeviceInfo.DeviceImage;

    /// <summary>
    /// In the auto-gain-only mode the page has no margin; in the full wizard it gets 24 on every
    /// side.
    /// </summary>
    private Thickness TopGridMargin => ViewModel.OnboardingWizardMode is OnboardingWizardMode.ShowAutoGainWizardOnly
        ? new Thickness(0, 0, 0, 0)
        : new Thickness(24, 24, 24, 24);

    /// <summary>
    /// The LookupTable of this converter is set in OnNavigatedTo from the device's input decibel
    /// table, so gain conversions rely on navigation having happened first.
    /// </summary>
    private readonly NormalizedToDecibelStringConverter _normalizedToDecibelStringConverter = new();

    public WizardPageAutoGain()
    {
        InitializeComponent();

        _log = App.Current.Services.GetRequiredService<ILogger<WizardPageAutoGain>>();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // When a device is already focused for auto-gain, mic detection is skipped and the page
        // goes straight to the start item. Otherwise the connection state decides both the item
        // and the focus.
        if (ViewModel.ObvotoDeviceViewModelForAutoGain != null)
        {
            PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
        }
        else
        {
            UpdateMicConnectionState();
        }

        // Each visit resets the state to NeverStarted, so a result from an earlier run does not
        // carry over.
        ViewModel.AutoGainWizardState = AutoGainWizardState.NeverStarted;

        _normalizedToDecibelStringConverter.LookupTable = ViewModel.ObvotoDevicePropertiesViewModel.InputDecibelLookupTable;

        // This runs after any focus change above. RegisterAutoGainEventHandlers first removes
        // existing handlers, so the focused device still ends up with one copy of each. A later
        // OnLoaded call finds the flag set and does nothing.
        SubscribeToViewModelEvents();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Handlers are detached and the auto-gain focus is cleared before the base class handles
        // the navigation.
        Uninitialize();
        base.OnNavigatedFrom(e);
    }

    protected override void OnLoaded(object sender, RoutedEventArgs e)
    {
        base.OnLoaded(sender, e);
        SubscribeToViewModelEvents();
    }

    protected override void OnUnloaded(object sender, RoutedEventArgs e)
    {
        UnsubscribeFromViewModelEvents();
        base.OnUnloaded(sender, e);
    }

    private void SubscribeToViewModelEvents()
    {
        // When there is no view model yet, the flag stays false, so a later call can still
        // subscribe.
        if (_isSubscribedToViewModelEvents || ViewModel== null)
        {
            return;
        }

        _isSubscribedToViewModelEvents = true;

        // Listens on the main device's properties for microphone connection changes.
        ViewModel.ObvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDeviceMicConnectedPropertyChanged;

        ViewModel.WizardAborted += ViewModel_HandleWizardAborted;

        if (ViewModel.ObvotoDeviceViewModelForAutoGain != null)
        {
            RegisterAutoGainEventHandlers(ViewModel.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel);
        }

    }

    private void UnsubscribeFromViewModelEvents()
    {
        if (!_isSubscribedToViewModelEvents)
        {
            return;
        }

        // Without a view model there is nothing to detach from, so only the flag is reset.
        if (ViewModel == null)
        {
            _isSubscribedToViewModelEvents = false;
            return;
        }

        ViewModel.ObvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDeviceMicConnectedPropertyChanged;

        ViewModel.WizardAborted -= ViewModel_HandleWizardAborted;

        if (ViewModel.ObvotoDeviceViewModelForAutoGain != null)
        {
            UnregisterAutoGainEventHandlers(ViewModel.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel);
        }

        _isSubscribedToViewModelEvents = false;
    }

    private void OnObvotoDeviceMicConnectedPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the two microphone connection properties matter here. Any other property change on
        // the main device is ignored.
        if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsMicrophone1Connected) ||
            e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsMicrophone2Connected))
        {
            UpdateMicConnectionState();
        }
    }

    private void OnObvotoDeviceForAutoGainMutePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsInputMuted))
        {
            ViewModel.UpdateMuteStateForObvotoDeviceForAutoGain();
        }
    }

    /// <summary>
    /// Chooses the pivot item and the device to focus from the connection state. For example, on an
    /// XLR Pro with mic 1 connected and mic 2 not, the start item is shown and Mic1DeviceViewModel
    /// is focused. With both connected, the chooser item is shown and nothing is focused until a
    /// select button is clicked. With neither connected, the no-mic item is shown.
    /// </summary>
    private void UpdateMicConnectionState()
    {
        ObvotoDeviceViewModel? deviceViewModel = null;

        if (!IsWaveXlrPro)
        {
            // A device that is not an XLR device always goes to the start item with the main
            // device. Other XLR devices need mic 1 connected.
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
                // Without the XLR Pro view model the method returns before
                // FocusObvotoDeviceForAutoGain, so the pivot and the current focus stay as they
                // were.
                return;
            }
            var mic1Connected = ViewModel.ObvotoDevicePropertiesViewModel.IsMicrophone1Connected;
            var mic2Connected = ViewModel.ObvotoDevicePropertiesViewModel.IsMicrophone2Connected;

            if (mic1Connected && mic2Connected)
            {
                PivotAutoGainWizard.SelectedItem = MultipleMicsConnectedItem;
            }
            else if (mic1Connected)
            {
                deviceViewModel = ViewModel.ObvotoDeviceXLRProViewModel.Mic1DeviceViewModel;
                PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
            }
            else if (mic2Connected)
            {
                deviceViewModel = ViewModel.ObvotoDeviceXLRProViewModel.Mic2DeviceViewModel;
                PivotAutoGainWizard.SelectedItem = StartAutoGainWizardItem;
            }
            else
            {
                PivotAutoGainWizard.SelectedItem = NoMicConnectedItem;
            }
        }

        // Every branch except the early return reaches this call, so a null here clears the focus
        // and detaches the handlers from the previous device.
        FocusObvotoDeviceForAutoGain(deviceViewModel);
    }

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
    /// Handlers leave the old focused device before joining the new one, and the property is set
    /// last, so events from the old device stop reaching the page once the focus moves. Passing
    /// null only clears the focus.
    /// </summary>
    private void FocusObvotoDeviceForAutoGain(ObvotoDeviceViewModel? obvotoDeviceViewModel)
    {
        if (ViewModel.ObvotoDeviceViewModelForAutoGain != null)
        {
            UnregisterAutoGainEventHandlers(ViewModel.ObvotoDeviceViewModelForAutoGain.ObvotoDevicePropertiesViewModel);
        }

        if (obvotoDeviceViewModel != null)
        {
            RegisterAutoGainEventHandlers(obvotoDeviceViewModel.ObvotoDevicePropertiesViewModel);
        }

        ViewModel.ObvotoDeviceViewModelForAutoGain = obvotoDeviceViewModel;
    }

    private void RegisterAutoGainEventHandlers(ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel)
    {
        // Removing a handler that is not attached does nothing. Unregistering first therefore
        // makes repeated registration for the same device leave exactly one copy of each handler.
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

    private void OnStartedAutoGainWizard(object? sender, EventArgs e)
    {
        // A new run starts from zero, so the text is reset before the progress item is shown.
        DispatcherQueue.TryEnqueue(() =>
        {
            AutoGainWizardProgressTextBlock.Text = "0";
            PivotAutoGainWizard.SelectedItem = AutoGainWizardProgressItem;
        });
    }

    private void OnAutoGainWizardProgress(object? sender, int e)
    {
        _log.LogDebug("Auto Gain Wizard Progress: {0}", e.ToString());

        DispatcherQueue.TryEnqueue(() =>
        {
            // Progress arrives as 0..100 and the bar maximum is 100, so the bar and the text both
            // get the raw value.
            AutoGainWizardProgressTextBlock.Text = e.ToString();
            AutoGainWizardProgressBar.Value = e;

        });
    }

    private void OnAutoGainWizardCompleted(object? sender, AutoGainWizardCompletedEventArgs e)
    {
        _log.LogDebug("Auto Gain Wizard Completed: {0}", e.ToString());

        // The focused device is captured here, outside the queued lambda.
        var deviceForAutoGain = ViewModel.ObvotoDeviceViewModelForAutoGain;

        DispatcherQueue.TryEnqueue(() =>
        {
            // Leaving the page clears the view model before a queued completion runs; such a late
            // completion is dropped.
            if (ViewModel is null)
            {
                return;
            }

            // Every result except Ok and InProgress sets the Failed state and shows its own result
            // item. An unknown value is only logged and leaves both state and pivot unchanged.
            switch (e.Result)
            {
                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.SignalInvalid:
                    ViewModel.AutoGainWizardState = AutoGainWizardState.Failed;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardResultInvalidItem;
                    break;

                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.Ok:

                    // The WaveMicrophone gets a text without gain lock, which matches the branch
                    // below that turns on gain lock only for other device types.
                    string locKey = (ViewModel.WaveDeviceType == WaveDeviceType.WaveMicrophone) 
                                        ? "OnboardingWizard_AutoGain_GreatVoice_NoGainLock"
                                        : "OnboardingWizard_AutoGain_GreatVoice";


                    // The gain is read from the device that was focused when the completion
                    // arrived, so clearing the focus afterwards does not affect it.
                    var gainText = (string?)_normalizedToDecibelStringConverter.Convert(deviceForAutoGain.ObvotoDevicePropertiesViewModel.Gain, typeof(string), new object(), string.Empty);
                    
                    // The converted gain text fills the format placeholder of the localized
                    // string.
                    string textVal = string.Format(LocalizedString.Get(locKey), gainText);

                    // A run triggered from the hardware gets an extra note that the gain can still
                    // be adjusted. A run triggered from the app UI instead shows the second text
                    // block.
                    if(e.Source == AutoGainWizardTriggerSource.Hardware)
                    {
                        textVal = textVal + " " + LocalizedString.Get("OnboardingWizard_AutoGain_YouCanAdjust");
                    }


                    SuccessTextBlock1.Text = textVal;

                    SuccessTextBlock2.Visibility = e.Source == AutoGainWizardTriggerSource.WaveLinkUi ? Visibility.Visible : Visibility.Collapsed;

                    if(ViewModel.WaveDeviceType != WaveDeviceType.WaveMicrophone)
                    {
                        // After a successful run the focused device's gain is locked, except on
                        // the WaveMicrophone.
                        deviceForAutoGain.ObvotoDevicePropertiesViewModel.IsGainLockOn = true;
                    }

                    ViewModel.AutoGainWizardState = AutoGainWizardState.Success;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardResultOkItem;
                    break;

                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.LevelTooLow:
                    ViewModel.AutoGainWizardState = AutoGainWizardState.Failed;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardResultLevelTooLowItem;
                    break;

                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.LevelTooHigh:
                    ViewModel.AutoGainWizardState = AutoGainWizardState.Failed;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardResultLevelTooHighItem;
                    break;

                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.CrestFactorTooLow:
                    ViewModel.AutoGainWizardState = AutoGainWizardState.Failed;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardResultCrestTooLowItem;
                    break;

                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.Cancelled:
                    ViewModel.AutoGainWizardState = AutoGainWizardState.Failed;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardResultCancelledItem;
                    break;

                case Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.AutoGainWizardResult.InProgress:
                    ViewModel.AutoGainWizardState = AutoGainWizardState.InProgress;
                    PivotAutoGainWizard.SelectedItem = AutoGainWizardProgressItem;
                    break;

                default:
                    _log.LogError("Auto Gain Wizard: unknown result");
                    break;
            }
        });
    }

    /// <summary>
    /// A run still in progress on the focused device is cancelled, then the page tears down as it
    /// does when navigating away. In any other state nothing is cancelled.
    /// </summary>
    private void ViewModel_HandleWizardAborted(object? sender, EventArgs e)
    {
        if (ViewModel?.AutoGainWizardState == AutoGainWizardState.InProgress)
        {
            ViewModel.ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.CancelAutoGainWizard();
        }

        Uninitialize();
    }

    /// <summary>
    /// Shared by OnNavigatedFrom and the abort handler. Unsubscribing runs first, while the focused
    /// device is still set, so its auto-gain handlers can be found and detached before the focus is
    /// cleared.
    /// </summary>
    private void Uninitialize()
    {
        UnsubscribeFromViewModelEvents();

        if (ViewModel != null)
        {
            ViewModel.ObvotoDeviceViewModelForAutoGain = null;
        }
    }

}
