using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// Service that provides support for mixing audio. 
/// </summary>
public interface IAudioMixer : IInitializable, IDisposable, IConfigurationChangeSource
{
    /// <summary>List of available mixes.</summary>
    IReadOnlyList<IAudioMixModel> Mixes { get; }

    /// <summary>The maximum amount of output mixes that can be added.</summary>
    int MaxOutputMixes { get; }

    /// <summary>The maximum amount of audio inputs that can be added in total.</summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global",
        Justification = "Public API surface despite currently unused in this module")]
    int MaxAudioInputs => MaxHardwareInputs + MaxSoftwareInputs;

    /// <summary>The maximum amount of hardware inputs that can be added.</summary>
    int MaxHardwareInputs { get; }

    /// <summary>The maximum amount of user-addable software/virtual audio inputs that can be added.</summary>
    int MaxSoftwareInputs { get; }

    /// <summary>The number of software/virtual pool slots currently consumed by all non-hardware inputs.</summary>
    int SoftwarePoolSlotsUsed { get; }

    /// <summary>The number of visible external hardware inputs currently consuming virtual pool slots.</summary>
    int VisibleExternalHardwareInputCount { get; }

    /// <summary>Wave hardware input count - doesn't affect Capacity balancing.</summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global",
        Justification = "Public API surface despite currently unused in this module")]
    int WaveHardwareInputCount { get; }

    /// <summary>Checks if we can add another software/virtual audio input.</summary>
    bool CanAddSoftwarePoolInput { get; }

    /// <summary>Checks if we can add another visible external hardware input.</summary>
    bool CanAddExternalHardwareInput { get; }

    /// <summary>Checks if we can add another software-shaped Wave hardware input.</summary>
    bool CanAddWaveHardwarePoolInput { get; }

    /// <summary>List of available inputs.</summary>
    IReadOnlyList<IAudioInputModel> Inputs { get; }

    /// <summary>
    /// List of available input mixes, i.e. an input bound to a particular mix
    /// </summary>
    IReadOnlyList<IAudioInputMixModel> InputMixes { get; }

    /// <summary>Whether ducking is supported on this system.</summary>
    bool IsDuckingSupported { get; }

    /// <summary>
    /// Single Ducking Wrapper reference
    /// </summary>
    IDuckingWrapper DuckingWrapper { get; }

    /// <summary>
    /// The device all mixes are eventually routed to.
    /// </summary>
    AudioDeviceInfo MainOutputDevice { get; set; }

    /// <summary>
    /// Gets whether the Main Output is in the auto mode or whether a user set a specific priority.
    /// </summary>
    bool IsMainOutputAutoModeEnabled { get; }

    /// <summary>
    /// Configuration list of output devices that will be chosen
    /// as the "Main Output" one by one (if are present / plugged)
    /// </summary>
    IReadOnlyList<MainOutputPriorityEntrySettings> MainOutputPriorityList { get; }

    /// <summary>
    /// Sets the priority configuration as a whole.
    /// </summary>
    /// <param name="isAutoModeEnabled">Whether the device should automatically switch to the higher priority on available event.</param>
    /// <param name="priorityList">Ordered priority list of output devices.</param>
    void SetMainOutputPriorityConfiguration(bool isAutoModeEnabled, IReadOnlyList<MainOutputPriorityEntrySettings> priorityList);

    /// <summary>
    /// Gets the Main Output configuration out of the service.
    /// </summary>
    MainOutputPriorityConfiguration GetMainOutputPriorityConfiguration();

    /// <summary>
    /// Loads the other part (from disk) of the Main Output configuration and 
    /// sets it to the given service.
    /// </summary>
    /// <param name="configuration">Configuration to be loaded.</param>
    void LoadMainOutputPriorityConfiguration(MainOutputPriorityConfiguration configuration);

    /// <summary>
    /// Event propagating each change of audio mixes presented
    /// </summary>
    event EventHandler<IAudioMixCollectionChangedEventArgs> AudioMixChanged;

    /// <summary>
    /// Adds a new mix.
    /// </summary>
    /// <param name="name">The name of the new mix.</param>
    /// <param name="preferredMixId">Optional ID to try first.</param>
    /// <returns>The id of the new mix.</returns>
    AudioMixId AddAudioMix(string name, string? preferredMixId = null);
    
    /// <summary>
    /// Removes a mix from this service.
    /// </summary>
    /// <param name="id">The id of the mix to be removed.</param>
    /// <returns><c>true</c> if the mix was successfully removed otherwise <c>false</c></returns>
    bool RemoveAudioMix(AudioMixId id);

    /// <summary>
    /// Returns the default mix to use for output device routing.
    /// </summary>
    AudioMixId GetDefaultOutputDeviceAudioMixId();

    /// <summary>
    /// Toggles the input on the given mix.
    /// </summary>
    /// <param name="inputId">The id of the input.</param>
    /// <param name="mixId">The id of the mix.</param>
    /// <returns><c>true</c> if the input is attached to the mix otherwise <c>false</c></returns>
    bool ToggleInputOnAudioMix(AudioInputId inputId, AudioMixId mixId);
    
    /// <summary>
    /// Adds a new hardware device as an audio input.
    /// </summary>
    /// <remarks> Has to be called from an UI thread.</remarks>
    /// <param name="deviceInfo">The id of the hardware device to be added.</param>
    /// <param name="name">The friendly name of the new audio input.</param>
    /// <returns>The id of the new input.</returns>
    AudioInputId AddHardwareInput(IAudioDeviceInfo deviceInfo, string name);
    
    /// <summary>
    /// Adds a new software input to this service.
    /// </summary>
    /// <param name="name">The friendly name of the new audio input.</param>
    /// <returns>The id of the new input.</returns>
    AudioInputId AddSoftwareInput(string name);
    
    /// <summary>
    /// Removes an audio input from this service.
    /// </summary>
    /// <param name="id">The id of the input to be removed.</param>
    /// <returns><c>true</c> if the input was successfully removed otherwise <c>false</c></returns>
    bool RemoveAudioInput(AudioInputId id);

    /// <summary>
    /// Hides an audio input from this service.
    /// </summary>
    /// <param name="id">The id of the input to be hidden.</param>
    /// <returns><c>true</c> if the input was successfully hidden otherwise <c>false</c></returns>
    bool HideAudioInput(AudioInputId id);

    /// <summary>
    /// Unhides an audio input from this service.
    /// </summary>
    /// <param name="id">The id of the input to be unhidden.</param>
    /// <returns><c>true</c> if the audio input was successfully unhidden otherwise <c>false</c></returns>
    bool UnhideAudioInput(AudioInputId id);

    /// <summary>
    /// Verifies whether an audio input can be unhidden.
    /// </summary>
    /// <param name="id">The id of the input to be unhidden.</param>
    /// <returns><c>true</c> if the input can be unhidden otherwise <c>false</c></returns>
    bool CanUnhideAudioInput(AudioInputId id);

    /// <summary>
    /// Stops routing a hardware-backed input into its mix.
    /// </summary>
    bool DetachWaveHardwareInputFromMix(AudioInputId id);

    /// <summary>
    /// Resumes routing a hardware-backed input into its mix.
    /// </summary>
    bool AttachWaveHardwareInputToMix(AudioInputId id);

    /// <summary>
    /// Adds a presentation-time fake device input.
    /// </summary>
    bool AddPresentationFakeInput(IPresentationFakeDeviceInput input);

    /// <summary>
    /// Removes a presentation-time fake device input.
    /// </summary>
    bool RemovePresentationFakeInput(AudioInputId id);

    /// <summary>
    /// Gets the mix configuration that can be serialised for future usages.
    /// </summary>
    IEnumerable<(string id, MixSettings settings)> GetMixConfiguration();

    /// <summary>
    /// Gets the input configuration that can be serialised for future usages.
    /// </summary>
    /// <returns>Serialisable inner settings of input-mix bindings</returns>
    IEnumerable<(string id, InputSettings settings)> GetInputConfiguration();

    /// <summary>
    /// Gets the Main Output configuration out of the service.
    /// </summary>
    MainOutputDeviceSettings GetMainOutputConfiguration();

    /// <summary>
    /// Gets the Ducking configuration out of the service.
    /// </summary>
    DuckingSettings GetDuckingConfiguration();

    /// <summary>
    /// Loads the given configuration into the service.
    /// </summary>
    /// <param name="configuration">Configuration containing mix ids and their corresponding settings.</param>
    /// <param name="inputMixConfiguration">Configuration containing input mix ids and their corresponding settings.</param>
    /// <param name="mainOutputConfiguration">Main Output configuration containing the output device id and its settings.</param>
    /// <param name="duckingSettings">Ducking configuration containing per-mix ducking settings.</param>
    /// <returns>A dictionary that maps old mix ids to new mix ids.</returns>
    IReadOnlyDictionary<string, string> LoadConfiguration(Dictionary<string, MixSettings> configuration, Dictionary<string, InputSettings> inputMixConfiguration, MainOutputDeviceSettings mainOutputConfiguration, DuckingSettings duckingSettings);

    /// <summary>
    /// Resets main output selection to automatic mode, which selects WaveLink default profile output device.
    /// </summary>
    void SetMainOutputDeviceToWaveLinkDefault();

    /// <summary>
    /// Adds a WaveCast input
    /// </summary>
    /// <param name="name">Name of said input</param>
    /// <param name="sourceComputerName">Source computer name</param>
    /// <param name="sourceRemoteMixId">Source mix id</param>
    /// <param name="sourceMixIconId">Icon of the source mix</param>
    /// <returns>Created input</returns>
    IVirtualAudioInputModel AddWaveCastInput(string name, string sourceComputerName, string sourceRemoteMixId, Guid sourceMixIconId);
}
