/*
 * Temporarily changes audio state during an onboarding wizard and later puts it back. On
 * non-legacy devices it remembers whether VST effects are included in direct monitoring, turns
 * that off, and later writes the remembered value back. Output-mix muting and unmuting are handed
 * to WizardAudioMuteHelper with one context id per instance. Each save is meant to be paired with
 * a later restore; a restore with nothing saved does nothing.
 */
using System;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.Services.Onboarding;

public sealed class WizardAudioStateCoordinator : IWizardAudioStateCoordinator
{
    private readonly IAudioMixer _audioMixer;
    private readonly WaveDeviceType _waveDeviceType;
    private readonly ObvotoDevicePropertiesViewModel _obvotoDevicePropertiesViewModel;

    /// <summary>
    /// Null means nothing is saved. The null check in the save method means repeated saves keep the
    /// first captured value, so the restore returns the pre-wizard setting rather than the forced
    /// false.
    /// </summary>
    private bool? _originalVstEffectsIncludedInDirectMonitoring;
    /// <summary>
    /// Fixed for the life of the instance, so the mute call and the later restore call pass the
    /// same id.
    /// </summary>
    private readonly Guid _muteContextId = Guid.NewGuid();

    public WizardAudioStateCoordinator(
        IAudioMixer audioMixer,
        WaveDeviceType waveDeviceType,
        ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel)
    {
        _audioMixer = audioMixer;
        _waveDeviceType = waveDeviceType;
        _obvotoDevicePropertiesViewModel = obvotoDevicePropertiesViewModel;
    }

    public Guid MuteContextId => _muteContextId;

    public void SaveAndSetMixInputsSourceSelectToPostDSP()
    {
        if (!_waveDeviceType.IsLegacyDevice() && _originalVstEffectsIncludedInDirectMonitoring is null)
        {
            _originalVstEffectsIncludedInDirectMonitoring = _obvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring;
            _obvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring = false;
        }
    }

    public void RestoreMixInputsSourceSelect()
    {
        if (!_waveDeviceType.IsLegacyDevice() && _originalVstEffectsIncludedInDirectMonitoring.HasValue)
        {
            _obvotoDevicePropertiesViewModel.AreVstEffectsIncludedInDirectMonitoring = _originalVstEffectsIncludedInDirectMonitoring.Value;
            // Clearing the saved value lets a later save capture the flag again.
            _originalVstEffectsIncludedInDirectMonitoring = null;
        }
    }

    public void MuteAllOutputMixes()
    {
        WizardAudioMuteHelper.MuteAllOutputMixes(_audioMixer, _muteContextId);
    }

    public void RestoreOutputMixMuteStates()
    {
        WizardAudioMuteHelper.RestoreOutputMixMuteStates(_audioMixer, _muteContextId);
    }
}
