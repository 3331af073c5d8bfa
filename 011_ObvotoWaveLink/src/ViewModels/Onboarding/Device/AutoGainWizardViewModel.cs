/*
 * Holds the device picked for the auto-gain step and a command that starts auto-gain on it,
 * recording InProgress or Failed in AutoGainWizardState. Assigning the device raises change
 * notifications for both derived flags and refreshes whether the command can run.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

public partial class AutoGainWizardViewModel : ObservableObject
{
    private readonly WaveDeviceType _waveDeviceType;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ExistsFocusedMicForAutoGain))]
    [NotifyPropertyChangedFor(nameof(ShowFocusedMicNameForAutoGain))]
    private ObvotoDeviceViewModel _obvotoDeviceViewModelForAutoGain;

    [ObservableProperty]
    private AutoGainWizardState _autoGainWizardState;

    public AutoGainWizardViewModel(WaveDeviceType waveDeviceType)
    {
        _waveDeviceType = waveDeviceType;

        StartAutoGainWizardCommand = new(StartAutoGainWizard, CanStartAutoGainWizard);
    }

    public bool ExistsFocusedMicForAutoGain => ObvotoDeviceViewModelForAutoGain is not null;

    public bool ShowFocusedMicNameForAutoGain => ExistsFocusedMicForAutoGain && _waveDeviceType == WaveDeviceType.WaveXLRPro;

    public RelayCommand StartAutoGainWizardCommand { get; }

    private bool CanStartAutoGainWizard()
    {
        // With no device the left side is null, which is not false, so the command stays disabled
        // until a device is set and its input is unmuted.
        return ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.IsInputMuted == false && ExistsFocusedMicForAutoGain;
    }

    private void StartAutoGainWizard()
    {
        bool? successfullyStarted = ObvotoDeviceViewModelForAutoGain?.ObvotoDevicePropertiesViewModel.StartAutoGainWizard();
        // A null result, which comes from having no device, counts as Failed.
        AutoGainWizardState = successfullyStarted == true ? AutoGainWizardState.InProgress : AutoGainWizardState.Failed;
    }

    partial void OnObvotoDeviceViewModelForAutoGainChanged(ObvotoDeviceViewModel value)
    {
        StartAutoGainWizardCommand.NotifyCanExecuteChanged();
    }
}
