/*
 * Exposes the audio mixer's ducking sensitivity, amount and speed as choice lists with a selected
 * item each. The constructor seeds each selection from DuckingWrapper. The generated change hooks
 * write each later selection straight back to the wrapper.
 */
using System.Collections.ObjectModel; // Required for ObservableCollection
using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using EnumViewModel = Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSensitivity>;


namespace Obvoto.WaveLink.ViewModels.Settings;

internal partial class DuckingSettingsViewModel : ObservableObject
{
    private IAudioMixer _audioMixer;

    public ObservableCollection<EnumViewModel> DuckingSensitivities { get; }
    public ObservableCollection<EnumViewModel> DuckingAmounts { get; }
    public ObservableCollection<EnumViewModel<DuckingSpeed>> DuckingSpeeds { get; }
    


    [ObservableProperty]
    private EnumViewModel _duckingSensitivity;

    [ObservableProperty]
    private EnumViewModel _duckingAmount;

    [ObservableProperty]
    private EnumViewModel<DuckingSpeed> _duckingSpeed;


    public DuckingSettingsViewModel(IAudioMixer audioMixer)
    {
        _audioMixer = audioMixer;

        // Initialize the observable collections
        DuckingSensitivities = EnumViewModel.CreateCollection(null);
        // The backing field is set rather than the property, so the change hook doesn't fire and
        // write the wrapper's own value back during construction.
        _duckingSensitivity = new EnumViewModel(_audioMixer.DuckingWrapper.DuckingSensitivity);

        DuckingAmounts = EnumViewModel.CreateCollection(null);
        _duckingAmount = new EnumViewModel(_audioMixer.DuckingWrapper.DuckingAmount);

        DuckingSpeeds = EnumViewModel<DuckingSpeed>.CreateCollection(null);
        _duckingSpeed = new EnumViewModel<DuckingSpeed>(_audioMixer.DuckingWrapper.DuckingSpeed);
    }

    

    partial void OnDuckingSensitivityChanged(EnumViewModel value)
    {
        // Each selection change goes to the mixer immediately; there is no batching or apply step.
        _audioMixer.DuckingWrapper.DuckingSensitivity = value.Value;
    }

    partial void OnDuckingAmountChanged(EnumViewModel value)
    {
        _audioMixer.DuckingWrapper.DuckingAmount = value.Value;
    }

    partial void OnDuckingSpeedChanged(EnumViewModel<DuckingSpeed> value)
    {
        _audioMixer.DuckingWrapper.DuckingSpeed = value.Value;
    }
}
