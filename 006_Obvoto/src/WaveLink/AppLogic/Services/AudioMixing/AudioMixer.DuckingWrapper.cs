/*
 * Keeps per-input audio ducking state for the mixer and writes it to the software mixer's
 * registers through the audio engine. Three maps hold that state: which inputs are key channels,
 * which targets each key ducks, and in which mixes each input's ducking is enabled.
 * ApplyConfiguration rebuilds the maps from the current inputs and mixes and overlays saved
 * settings on them, and GetConfiguration flattens them back into settings. Most changes update the
 * maps first, then write to hardware where their guards pass, then raise DuckingChanged so
 * bindings refresh; level and timing changes raise PersistedStateChanged instead. Hardware writes
 * keep one order: shared per-channel level and timing values, then key-signal pairs, then
 * FX_select per input and mix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// Starts with empty maps, so until ApplyConfiguration runs or an input reload arrives, every query
/// returns false and the per-input setters return without doing anything.
/// </summary>
internal class DuckingWrapper : IDuckingWrapper, IDisposable
{
    private const int DuckingChannelCount = 12; // Hardware supported ducking channels
    /// <summary>
    /// Seeded from the observer in the constructor and changed afterwards only through the
    /// IsDuckingSupported setter, which raises DuckingSupportedChanged only when the value actually
    /// flips.
    /// </summary>
    private bool _isDuckingSupported;
    private readonly IAudioMixer _audioMixer;
    private readonly IAudioEngine _audioEngine;
    private readonly IHardwareMixingObserverService _hardwareMixingObserver;
    private readonly ILogger<DuckingWrapper> _logger;
    /// <summary>
    /// Non-null only after ApplyConfiguration ran while ducking was unsupported; it then takes
    /// priority in GetConfiguration and is patched by the level and timing setters.
    /// </summary>
    private DuckingSettings? _persistedSettings;

    /// <summary>
    /// Goes through the property setter, so a repeated notification with the same value raises no
    /// event; the maps and any held settings are left as they are.
    /// </summary>
    private void OnHardwareMixingStateChanged(object? sender, bool isEnabled)
    {
        IsDuckingSupported = isEnabled;
    }

    /// <summary>
    /// Subscribes to mix collection changes and hardware-mixing state changes; Dispose removes both
    /// handlers, so an instance that is never disposed stays subscribed to both sources.
    /// </summary>
    public DuckingWrapper(IAudioMixer audioMixer, IAudioEngine audioEngine, IHardwareMixingObserverService hardwareMixingObserver, ILogger<DuckingWrapper> logger)
    {
        _audioMixer = audioMixer;
        _audioEngine = audioEngine;
        _hardwareMixingObserver = hardwareMixingObserver;
        _logger = logger;
        _isDuckingSupported = hardwareMixingObserver.IsHardwareMixingEnabled;
        audioMixer.AudioMixChanged += AudioMixer_AudioMixChanged;
        hardwareMixingObserver.HardwareMixingStateChanged += OnHardwareMixingStateChanged;
    }

    private DuckingSensitivity _duckingSensitivity = DuckingSensitivity.Medium;
    private DuckingSensitivity _duckingAmount = DuckingSensitivity.Medium;
    private DuckingSpeed _duckingSpeed = DuckingSpeed.Medium;

    /// <summary>
    /// Example: inputs A and B with mixes M1 and M2 give A → {M1:true, M2:true} and B → {M1:true,
    /// M2:true} after LoadDefaultConfiguration.
    /// </summary>
    private Dictionary<string, IDictionary<string, bool>> DuckingEnabledStates = new Dictionary<string, IDictionary<string, bool>>();          // key: InputId, value: {key: MixId, value:isDucking}
    /// <summary>
    /// The outer key is the key input and the inner keys are the other inputs it may duck; an input
    /// never appears in its own inner map when the map is built by LoadDefaultConfiguration or an
    /// input reload.
    /// </summary>
    private Dictionary<string, IDictionary<string, bool>> InputDuckings = new Dictionary<string, IDictionary<string, bool>>();               // key: KeyInputId, value: {key: InputId, value: isDuckingAgainstThis}
    /// <summary>
    /// A target only ducks against a key when the key's entry here is true as well as its flag in
    /// InputDuckings; a flag set for a key that is not marked as key has no effect in hardware.
    /// </summary>
    private Dictionary<string, bool> KeyInputMap = new Dictionary<string, bool>();            // key: InputId, value: IsKeyChannel

    private bool IsDuckingSupportedInternal()
    {
        return _isDuckingSupported;
    }

    /// <summary>
    /// The equality check means only a real change of support raises DuckingSupportedChanged.
    /// </summary>
    private void SetDuckingSupportedInternal(bool value)
    {
        if (_isDuckingSupported == value)
        {
            return;
        }

        _isDuckingSupported = value;
        DuckingChanged?.Invoke(this, DuckingChange.DuckingSupportedChanged);
    }

    /// <summary>
    /// Rebuilds all three maps from scratch: every input is a non-key, ducks nothing, and is
    /// enabled in every mix. Example: inputs A, B, C give InputDuckings A → {B:false, C:false}, B →
    /// {A:false, C:false}, C → {A:false, B:false}. Duplicate input ids collapse into one entry
    /// because the maps are keyed by id.
    /// </summary>
    private void LoadDefaultConfiguration()
    {
        InputDuckings.Clear();
        KeyInputMap.Clear();
        DuckingEnabledStates.Clear();

        foreach (IAudioInputModel input in _audioMixer.Inputs)
        {
            KeyInputMap[input.InputId.Id] = false;
        }

        // Builds the target lists from KeyInputMap rather than from the input list, so each id is
        // handled once even if the mixer lists it twice.
        foreach (string inputId in KeyInputMap.Keys)
        {
            var inputDuckings = new Dictionary<string, bool>();
            foreach (string key in KeyInputMap.Keys.Except(new[] { inputId }))
            {
                inputDuckings[key] = false;
            }
            InputDuckings[inputId] = inputDuckings;
        }

        // New mixes default to enabled, which matches the default used when mixes or inputs are
        // reloaded later.
        foreach (IAudioInputModel input in _audioMixer.Inputs)
        {
            var outputIdDic = new Dictionary<string, bool>();
            foreach (IAudioMixModel output in _audioMixer.Mixes)
            {
                outputIdDic[output.AudioMixId.Id] = true;
            }
            DuckingEnabledStates[input.InputId.Id] = outputIdDic;
        }
    }

    /// <summary>
    /// While ducking is unsupported, the settings are only held and the maps are not touched;
    /// nothing in this class re-applies the held settings when support later switches on.
    /// </summary>
    public void ApplyConfiguration(DuckingSettings? duckingSettings)
    {
        if (!IsDuckingSupported)
        {
            _persistedSettings = duckingSettings;
            return;
        }

        // Clearing the held settings here makes GetConfiguration read the live maps again.
        _persistedSettings = null;
        LoadDefaultConfiguration();

        if (duckingSettings != null)
        {
            ApplyCurrentConfiguration(duckingSettings);
        }

        // Runs even when duckingSettings is null, so hardware is reset to the defaults that
        // LoadDefaultConfiguration just built.
        PushConfigurationToHardware();

        // Notify of all relevant changes so bindings update
        DuckingChanged?.Invoke(this, DuckingChange.KeyChannelChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingAgainstInputChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingEnabledChanged);
    }

    /// <summary>
    /// Overlays saved values onto the default maps. Entries naming inputs or mixes that no longer
    /// exist are dropped: unknown key inputs are logged, and unknown ducking pairs or mix entries
    /// are skipped silently, so saved settings can never add new ids to the maps.
    /// </summary>
    private void ApplyCurrentConfiguration(DuckingSettings duckingSettings)
    {
        _duckingSensitivity = duckingSettings.Sensitivity;
        _duckingAmount = duckingSettings.Amount;
        _duckingSpeed = duckingSettings.Speed;

        foreach (KeyValuePair<string, bool> kvp in duckingSettings.KeyInputs)
        {
            if (KeyInputMap.ContainsKey(kvp.Key))
            {
                KeyInputMap[kvp.Key] = kvp.Value;
            }
            else
            {
                _logger.LogWarning(
                    "Ducking configuration contains key input {Key} which does not exist in the current audio mixer inputs.",
                    kvp.Key);
            }
        }

        // Both ids must already be present, so a saved pair whose key or target input is gone
        // leaves the default false in place.
        foreach (InputDucking elements in duckingSettings.DuckingElements)
        {
            if (InputDuckings.TryGetValue(elements.KeyInputId, out IDictionary<string, bool>? duckingOnInput) &&
                duckingOnInput.ContainsKey(elements.InputId))
            {
                duckingOnInput[elements.InputId] = elements.IsDucking;
            }
        }

        foreach (DuckingEnabledStates enabledDuckingElement in duckingSettings.EnabledDuckingElements)
        {
            if (DuckingEnabledStates.TryGetValue(enabledDuckingElement.InputId, out IDictionary<string, bool>? duckingOnOutput) &&
                duckingOnOutput.ContainsKey(enabledDuckingElement.MixId))
            {
                duckingOnOutput[enabledDuckingElement.MixId] = enabledDuckingElement.IsDucking;
            }
        }

    }

    /// <summary>
    /// A missing software mixer handle skips the push without raising an error, and any exception
    /// part-way through is logged, so a failed register write can leave hardware partly updated
    /// while the maps keep the new state.
    /// </summary>
    private void PushConfigurationToHardware()
    {
        if (!IsDuckingSupported)
        {
            return;
        }

        // If software mixer not yet available, skip — we'll push when mixer becomes available
        if (_audioEngine.GetDeviceHandleForSoftwareMixer() == null)
        {
            _logger.LogDebug("Skipping ducking hardware push — software mixer device handle not available yet");
            return;
        }

        // Key signals are written before FX_select, so a channel is never switched to sidechain
        // while its key-signal pairs still hold old values.
        try
        {
            PushGlobalParametersToAllChannels();
            PushKeySignalConfiguration();
            // This pass sets sidechain where a pair ducks and resets channels that no longer
            // duck back to direct.
            PushFxSelectForAllInputsAndMixes();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to push ducking configuration to hardware");
        }
    }

    /// <summary>
    /// Writes the same four values to channels 0 through 11, which is also the loop every level and
    /// timing setter uses. Example: Medium sensitivity, amount and speed give threshold -12,
    /// reduction 12, attack 80 and release 1200 on each channel.
    /// </summary>
    private void PushGlobalParametersToAllChannels()
    {
        int threshold = DuckingParameterMapping.GetThreshold(_duckingSensitivity);
        int attenuation = DuckingParameterMapping.GetReduction(_duckingAmount);
        (int attack, int release) speed = DuckingParameterMapping.GetSpeed(_duckingSpeed);

        // Ducking arrays are shared (not per-mix-bus), so push once per channel
        // for all timing + level parameters. The key signal and FX_select are
        // per-mix-bus and are handled separately via PushFxSelectForAllInputsAndMixes.
        for (int channel = 0; channel < DuckingChannelCount; channel++)
        {
            _audioEngine.SetSoftwareMixerIntValueForKey(
                AudioEngineCall.GetOrSetDuckingThreshold(channel), threshold);
            _audioEngine.SetSoftwareMixerIntValueForKey(
                AudioEngineCall.GetOrSetDuckingReduction(channel), attenuation);
            _audioEngine.SetSoftwareMixerIntValueForKey(
                AudioEngineCall.GetOrSetDuckingAttack(channel), speed.attack);
            _audioEngine.SetSoftwareMixerIntValueForKey(
                AudioEngineCall.GetOrSetDuckingRelease(channel), speed.release);
        }
    }

    /// <summary>
    /// Pushes FX_select=3 (sidechain) for every input that ducks against another input
    /// in every mix bus where ducking is enabled for it, and 2 (direct) where it no longer does.
    /// Only inputs with a ducking channel under their own id are pushed.
    /// </summary>
    private void PushFxSelectForAllInputsAndMixes()
    {
        // Inputs with no ducking channel under their own id are skipped here, even though
        // UpdateFxSelectForInput would also accept one found under the sink device id.
        foreach (IAudioInputModel input in _audioMixer.Inputs)
        {
            if (AudioEngineCall.HasDuckingChannelIndex(input.InputId.Id, out _))
            {
                UpdateFxSelectForInput(input);
            }
        }
    }

    /// <summary>
    /// Updates FX_select for a single input channel across all mix buses.
    /// </summary>
    private void UpdateFxSelectForInput(IAudioInputModel inputModel)
    {
        // Falls back to the sink device id when the input id has no ducking channel; if neither
        // maps to a channel, nothing is written for any mix.
        if (!AudioEngineCall.HasDuckingChannelIndex(inputModel.InputId.Id, out int duckingChannel) &&
            !AudioEngineCall.HasDuckingChannelIndex(inputModel.SinkDeviceInputId.Id, out duckingChannel))
        {
            return;
        }

        // Computed once per input because it does not depend on the mix.
        bool NeedsDucking = IsDuckingAgainstAnyInput(inputModel);

        foreach (IAudioMixModel mix in _audioMixer.Mixes)
        {
            if (!AudioEngineCall.HasDuckingMixIndex(mix.AudioMixId.Id, out int duckingMix))
            {
                continue;
            }

            // An input ducks in a mix only if some key ducks it and its enabled flag for that mix
            // is true; a missing map or missing mix entry counts as false.
            bool shouldDuck = NeedsDucking
                && DuckingEnabledStates.TryGetValue(inputModel.InputId.Id, out IDictionary<string, bool>? mixDucking)
                && mixDucking.TryGetValue(mix.AudioMixId.Id, out bool enabled)
                && enabled;

            SetFxSelectForInputInMix(duckingMix, duckingChannel, shouldDuck);
        }
    }

    /// <summary>
    /// Sets FX_select to 3 (sidechain) for a single input/channel in one mix bus when it should duck;
    /// otherwise resets it to 2 (direct) if it is currently 3.
    /// </summary>
    private void SetFxSelectForInputInMix(int mixIndex, int inputChannel, bool shouldDuck)
    {
        // The register is addressed by mix index and input channel, so each input has a separate
        // FX_select value in every mix.
        string fxSelectKey = AudioEngineCall.GetOrSetFxSelect(mixIndex, inputChannel);

        if (shouldDuck)
        {
            _audioEngine.SetSoftwareMixerIntValueForKey(fxSelectKey, 3);
        }
        else
        {
            // Reading before resetting means any value other than 3 is left untouched. Example: a
            // current value of 1 stays 1, while a current value of 3 becomes 2.
            int current = _audioEngine.GetSoftwareMixerIntValueForKey(fxSelectKey);
            if (current == 3)
            {
                _audioEngine.SetSoftwareMixerIntValueForKey(fxSelectKey, 2);
            }
        }
    }

    /// <summary>
    /// Pushes KEY_signal configuration for ALL inputs to hardware.
    /// For each ducking channel: DuckingKeySignal[duckingChannel][keyChannel] is set
    /// based on whether that input is a key for that channel.
    /// This must be called BEFORE FX_select is pushed so the firmware has correct KEY_signal.
    /// </summary>
    private void PushKeySignalConfiguration()
    {
        // Only inputs with a ducking channel under their own id take part, either as the ducked
        // channel or as the key.
        foreach (IAudioInputModel inputModel in _audioMixer.Inputs)
        {
            if (!AudioEngineCall.HasDuckingChannelIndex(inputModel.InputId.Id, out int duckingChannel))
            {
                continue;
            }

            // For each key channel, determine if this input should trigger ducking on it
            foreach (IAudioInputModel keyInput in _audioMixer.Inputs)
            {
                if (keyInput.InputId.Id == inputModel.InputId.Id)
                {
                    continue; // Input can't duck against itself
                }
                if (!AudioEngineCall.HasDuckingChannelIndex(keyInput.InputId.Id, out int inputDuckingChannel))
                {
                    continue;
                }

                // This input (duckingChannel) is ducking against keyInput (inputDuckingChannel)
                bool shouldDuck = KeyInputMap.TryGetValue(keyInput.InputId.Id, out bool isKey) && isKey
                                  && InputDuckings.TryGetValue(keyInput.InputId.Id, out IDictionary<string, bool>? inputDucking)
                                  && inputDucking.TryGetValue(inputModel.InputId.Id, out bool shouldDuckFlag)
                                  && shouldDuckFlag;

                // Every ordered pair of distinct ducking inputs is written, true or false, so
                // pairs that no longer duck are cleared. Example: with A as key and
                // InputDuckings[A][B] true, the pair (B's channel, A's channel) is true and (A's
                // channel, B's channel) is false.
                _audioEngine.SetSoftwareMixerBoolValueForKey(
                    AudioEngineCall.GetOrSetDuckingKeySignal(duckingChannel, inputDuckingChannel),
                    shouldDuck);
            }
        }
    }

    /// <summary>
    /// Builds a new settings object each call; the key map is copied into a fresh dictionary, so
    /// later changes to the maps do not alter the returned settings.
    /// </summary>
    public DuckingSettings GetConfiguration()
    {
        // Held settings win over the live maps, so a save made while ducking is unsupported writes
        // back what was loaded, with any later level or timing changes.
        if (_persistedSettings != null)
        {
            return _persistedSettings;
        }

        var duckingSettings = new DuckingSettings
        {
            KeyInputs = new Dictionary<string, bool>(KeyInputMap),
            DuckingElements = new List<InputDucking>(),
            EnabledDuckingElements = new List<DuckingEnabledStates>(),
            Sensitivity = _duckingSensitivity,
            Amount = _duckingAmount,
            Speed = _duckingSpeed
        };

        // Emits one entry per key and target pair, false values included, so a save round-trips
        // the full matrix rather than only the pairs that duck.
        foreach (string keyInputId in InputDuckings.Keys)
        {
            foreach (string inputId in InputDuckings[keyInputId].Keys)
            {
                bool isDucking = InputDuckings[keyInputId][inputId];
                duckingSettings.DuckingElements.Add(new InputDucking(keyInputId, inputId, isDucking));
            }
        }

        foreach (string inputId in DuckingEnabledStates.Keys)
        {
            foreach (string Id in DuckingEnabledStates[inputId].Keys)
            {
                bool isDucking = DuckingEnabledStates[inputId][Id];
                duckingSettings.EnabledDuckingElements.Add(new DuckingEnabledStates(inputId, Id, isDucking));
            }
        }

        return duckingSettings;
    }

    /// <summary>
    /// Unknown inputs or mixes read as not enabled rather than throwing.
    /// </summary>
    public bool IsDuckingEnabled(IAudioInputModel audioInputModel, IAudioMixModel audioMixModel)
    {
        if (!DuckingEnabledStates.TryGetValue(audioInputModel.InputId.Id, out IDictionary<string, bool>? mixStates))
        {
            return false;
        }

        return mixStates.TryGetValue(audioMixModel.AudioMixId.Id, out bool value) && value;
    }

    /// <summary>
    /// Returns only the stored flag; it does not check whether keyInputModel is currently marked as
    /// a key channel.
    /// </summary>
    public bool IsDuckingAgainstInput(IAudioInputModel keyInputModel, IAudioInputModel audioInputModel)
    {
        if (!InputDuckings.TryGetValue(keyInputModel.InputId.Id, out IDictionary<string, bool>? inputDuckings))
        {
            return false;
        }

        return inputDuckings.TryGetValue(audioInputModel.InputId.Id, out bool value) && value;
    }

    /// <summary>
    /// An input missing from the map counts as not a key channel.
    /// </summary>
    public bool IsKeyChannel(IAudioInputModel audioInputModel)
    {
        if (KeyInputMap.TryGetValue(audioInputModel.InputId.Id, out bool isKeyInput))
        {
            return isKeyInput;
        }

        return false;
    }

    /// <summary>
    /// An input missing from the map is ignored with no event; a mix id not yet in that input's map
    /// is added by the indexer.
    /// </summary>
    public void SetDuckingEnabled(IAudioInputModel audioInputModel, IAudioMixModel audioMixModel, bool isDucking)
    {
        if (!DuckingEnabledStates.TryGetValue(audioInputModel.InputId.Id, out IDictionary<string, bool>? outputStates))
        {
            return;
        }

        // The map is updated before the hardware write, so if the write throws, the stored state
        // and DuckingChanged still reflect the new value.
        outputStates[audioMixModel.AudioMixId.Id] = isDucking;

        // Update FX_select on hardware for this specific input/mix combo
        try
        {
            // Unlike the full push, this path checks only for the mixer handle and not
            // IsDuckingSupported, and it looks up the channel only by the input id, not the sink
            // device id.
            if (_audioEngine.GetDeviceHandleForSoftwareMixer() != null &&
                AudioEngineCall.HasDuckingChannelIndex(audioInputModel.InputId.Id, out int duckingChannel) &&
                AudioEngineCall.HasDuckingMixIndex(audioMixModel.AudioMixId.Id, out int duckingMix))
            {
                // Only duck if: enabled for this input AND this input is ducking against something
                bool shouldDuck = isDucking && IsDuckingAgainstAnyInput(audioInputModel);

                SetFxSelectForInputInMix(duckingMix, duckingChannel, shouldDuck);
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to update FX_select for {InputId} in mix {MixId}",
                audioInputModel.InputId.Id, audioMixModel.AudioMixId.Id);
        }

        DuckingChanged?.Invoke(this, DuckingChange.DuckingEnabledChanged);
    }

    /// <summary>
    /// The key input must already have a target map; the target entry is created if absent.
    /// </summary>
    public void SetDuckingAgainstInput(IAudioInputModel keyInputModel, IAudioInputModel audioInputModel, bool shouldDuck)
    {
        if (!InputDuckings.TryGetValue(keyInputModel.InputId.Id, out IDictionary<string, bool>? inputDuckings))
        {
            return;
        }

        // The flag is stored even when the key is not marked as key, but hardware then receives
        // false for the pair until SetKeyChannel marks the key.
        inputDuckings[audioInputModel.InputId.Id] = shouldDuck;

        // Update hardware: update KeyInput register for the target input
        try
        {
            if (_audioEngine.GetDeviceHandleForSoftwareMixer() != null)
            {
                // The ducked channel may come from the sink device id, but the key channel must
                // come from the key's own input id.
                if (AudioEngineCall.HasDuckingChannelIndex(audioInputModel.InputId.Id, out int duckingChannel) ||
                    AudioEngineCall.HasDuckingChannelIndex(audioInputModel.SinkDeviceInputId.Id, out  duckingChannel))
                {
                    if (AudioEngineCall.HasDuckingChannelIndex(keyInputModel.InputId.Id, out int keyDuckingChannel))
                    {
                        // Hardware register bool = TRUE when ducking AGAINST this key should happen
                        bool shouldTrigger = KeyInputMap.TryGetValue(keyInputModel.InputId.Id, out bool isKey) && isKey && shouldDuck;
                        // Only the single pair (target channel, key channel) is written here, not
                        // the whole matrix.
                        _audioEngine.SetSoftwareMixerBoolValueForKey(
                            AudioEngineCall.GetOrSetDuckingKeySignal(duckingChannel, keyDuckingChannel), shouldTrigger);

                        // Re-runs FX_select for the target across every mix, since this one flag
                        // can change whether the target ducks against any key at all.
                        UpdateFxSelectForInput(audioInputModel);
                    }
                }

            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to update ducking key signal for target {Target} key {Key}",
                audioInputModel.InputId.Id, keyInputModel.InputId.Id);
        }

        DuckingChanged?.Invoke(this, DuckingChange.DuckingAgainstInputChanged);
    }

    /// <summary>
    /// Marking or unmarking a key clears every target this key ducked, so a key that is turned on
    /// starts with no targets and a key that is turned off keeps no stale flags.
    /// </summary>
    public void SetKeyChannel(IAudioInputModel audioInputModel, bool isKeyChannel)
    {
        // Uses InputDuckings to decide whether the input is known, so an input with no target map
        // is ignored and KeyInputMap is not changed.
        if (!InputDuckings.ContainsKey(audioInputModel.InputId.Id))
        {
            return;
        }

        KeyInputMap[audioInputModel.InputId.Id] = isKeyChannel;
        foreach (string input in InputDuckings[audioInputModel.InputId.Id].Keys)
        {
            InputDuckings[audioInputModel.InputId.Id][input] = false;
        }

        // Update hardware: ALL inputs need KEY_signal updated to reflect this input's key status change
        try
        {
            // Needs only the mixer handle; IsDuckingSupported is not checked on this path.
            if (_audioEngine.GetDeviceHandleForSoftwareMixer() != null)
            {
                // Update KEY_signal for pairs where this input is the KEY channel (it's a key that other inputs duck against)
                PushKeySignalForInput(audioInputModel.InputId.Id);

                // Now update FX_select for ALL other inputs against all mixes (since this input's key status changed)
                foreach (IAudioInputModel input in _audioMixer.Inputs)
                {
                    if (input.InputId.Id == audioInputModel.InputId.Id)
                    {
                        continue;
                    }
                    // The changed input itself is skipped, because its own key status does not
                    // decide whether it ducks; only other keys do.
                    UpdateFxSelectForInput(input);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to update hardware key channel state for {InputId}", audioInputModel.InputId.Id);
        }

        DuckingChanged?.Invoke(this, DuckingChange.KeyChannelChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingAgainstInputChanged);
    }

    /// <summary>
    /// Pushes DuckingKeySignal bool pairs involving the given input.
    /// For each other ducking input, sets DuckingKeySignal[otherDucking][keyDucking] and vice versa.
    /// </summary>
    private void PushKeySignalForInput(string inputId)
    {
        // Rewrites both directions of every pair involving this input: other ducked by this input,
        // and this input ducked by other.
        if (!AudioEngineCall.HasDuckingChannelIndex(inputId, out int myDuckingChannel))
        {
            return;
        }

        foreach (var otherInput in _audioMixer.Inputs)
        {
            if (otherInput.InputId.Id == inputId)
            {
                continue;
            }
            if (!AudioEngineCall.HasDuckingChannelIndex(otherInput.InputId.Id, out int otherDuckingChannel))
            {
                continue;
            }

            // Case 1: other is ducking, using our input as key
            bool shouldDuck = KeyInputMap.TryGetValue(inputId, out bool isKey) && isKey
                              && InputDuckings.TryGetValue(inputId, out IDictionary<string, bool>? ducking)
                              && ducking.TryGetValue(otherInput.InputId.Id, out bool shouldDuckFlag)
                              && shouldDuckFlag;

            // After SetKeyChannel this is always false, because that method has just cleared every
            // target under this input.
            _audioEngine.SetSoftwareMixerBoolValueForKey(
                AudioEngineCall.GetOrSetDuckingKeySignal(otherDuckingChannel, myDuckingChannel),
                shouldDuck);

            // Case 2: our input is ducking, other is the key
            bool shouldDuckAgainstOther = KeyInputMap.TryGetValue(otherInput.InputId.Id, out bool otherIsKey) && otherIsKey
                                          && InputDuckings.TryGetValue(otherInput.InputId.Id, out IDictionary<string, bool>? otherDucking)
                                          && otherDucking.TryGetValue(inputId, out bool otherShouldDuck)
                                          && otherShouldDuck;

            // Re-sent unchanged from the maps, keeping the reverse pair consistent with the stored
            // flags.
            _audioEngine.SetSoftwareMixerBoolValueForKey(
                AudioEngineCall.GetOrSetDuckingKeySignal(myDuckingChannel, otherDuckingChannel),
                shouldDuckAgainstOther);
        }
    }

    /// <summary>
    /// Example: with A marked as key and InputDuckings[A][B] true, B returns true; if A is then
    /// unmarked, B returns false even if that flag were still set.
    /// </summary>
    public bool IsDuckingAgainstAnyInput(IAudioInputModel targetInputModel)
    {
        foreach (string keyInputId in InputDuckings.Keys.Except(new[] { targetInputModel.InputId.Id }))
        {
            // The key flag is checked first, so a target flag under a key that is not marked does
            // not count.
            if (KeyInputMap.TryGetValue(keyInputId, out bool isKey) && isKey
                && InputDuckings[keyInputId].TryGetValue(targetInputModel.InputId.Id, out bool shouldDuck)
                && shouldDuck)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only removes event handlers; the maps and hardware registers are left as they are.
    /// </summary>
    public void Dispose()
    {
        _audioMixer.AudioMixChanged -= AudioMixer_AudioMixChanged;
        _hardwareMixingObserver.HardwareMixingStateChanged -= OnHardwareMixingStateChanged;
    }

    // Method to get a list of inputs ducking against a target input
    public IList<IAudioInputModel> GetInputsDuckingThis(IAudioInputModel targetInputModel)
    {
        // Unlike IsDuckingAgainstAnyInput, the key-channel flag is not checked, so a key whose
        // flag for the target is set is listed even when it is not marked as key. Keys that are no
        // longer in the mixer's inputs are left out.
        var duckingInputs = new List<IAudioInputModel>();

        foreach (string keyInputId in InputDuckings.Keys.Except(new[] { targetInputModel.InputId.Id }))
        {
            if (InputDuckings[keyInputId].TryGetValue(targetInputModel.InputId.Id, out bool isDucking) && isDucking)
            {
                IAudioInputModel? keyInput = _audioMixer.Inputs.FirstOrDefault(input => input.InputId.Id == keyInputId);
                if (keyInput != null)
                {
                    duckingInputs.Add(keyInput);
                }
            }
        }

        return duckingInputs;
    }
    /// <summary>
    /// Raised only by the sensitivity, amount and speed setters, after the held settings have been
    /// patched.
    /// </summary>
    public event EventHandler? PersistedStateChanged;

    /// <summary>
    /// Routes audio mix collection changes to the handler for inputs or outputs.
    /// </summary>
    private void AudioMixer_AudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        // Route to the appropriate handler based on collection type
        if (e is AudioInputCollectionChangedEventArgs audioInputArgs)
        {
            // Any other collection type is ignored.
            AudioMixer_AudioInputsChanged(audioInputArgs, e.Action);
        }
        else if (e is AudioMixCollectionChangedEventArgs audioMixArgs)
        {
            AudioMixer_AudioOutputMixChanged(audioMixArgs, e.Action);
        }
    }

    /// <summary>
    /// Handles changes to the list of audio outputs (mixes).
    /// When outputs change, ducking configurations need to be updated for the new output list.
    /// </summary>
    private void AudioMixer_AudioOutputMixChanged(AudioMixCollectionChangedEventArgs audioMixCollection, CollectionAction action)
    {
        // Only a full reload is handled; add, remove and other actions leave the maps unchanged.
        if (action != CollectionAction.Reload)
        {
            return;
        }

        // Update ducking states for new outputs - enable ducking by default for new mixes
        foreach (IAudioMixModel mix in audioMixCollection.Items)
        {
            foreach (IAudioInputModel input in _audioMixer.Inputs)
            {
                // Inputs without an enabled-state map get nothing, so a mix added for such an
                // input stays absent and reads as not enabled.
                if (DuckingEnabledStates.TryGetValue(input.InputId.Id, out IDictionary<string, bool>? mixStates))
                {
                    // Mixes already known for an input keep their state; only new mix ids are
                    // added as enabled.
                    mixStates.TryAdd(mix.AudioMixId.Id, true);
                }
            }
        }

        // Push FX_select for any new mixes
        if (IsDuckingSupported && _audioEngine.GetDeviceHandleForSoftwareMixer() != null)
        {
            // This pass only switches channels to 3 where ducking is needed and never resets
            // others to 2, unlike UpdateFxSelectForInput.
            try
            {
                foreach (IAudioMixModel mix in audioMixCollection.Items)
                {
                    if (!AudioEngineCall.HasDuckingMixIndex(mix.AudioMixId.Id, out int duckingMix))
                    {
                        continue;
                    }

                    foreach (IAudioInputModel input in _audioMixer.Inputs)
                    {
                        if (!AudioEngineCall.HasDuckingChannelIndex(input.InputId.Id, out int channel))
                        {
                            continue;
                        }

                        bool shouldDuck = IsDuckingAgainstAnyInput(input)
                                          && DuckingEnabledStates.TryGetValue(input.InputId.Id, out IDictionary<string, bool>? mixStates)
                                          && mixStates.TryGetValue(mix.AudioMixId.Id, out bool enabled)
                                          && enabled;

                        // Example: input B ducked by key A and enabled in the reloaded mix gets 3;
                        // an input that ducks nothing keeps whatever FX_select the mix already
                        // had.
                        if (shouldDuck)
                        {
                            _audioEngine.SetSoftwareMixerIntValueForKey(
                                AudioEngineCall.GetOrSetFxSelect(duckingMix, channel), 3);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to push FX_select for new output mixes.");
            }
        }

        // All three events fire even when nothing reached hardware, so bindings re-read every map
        // after a mix reload.
        DuckingChanged?.Invoke(this, DuckingChange.KeyChannelChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingAgainstInputChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingEnabledChanged);
    }

    private void AudioMixer_AudioInputsChanged(AudioInputCollectionChangedEventArgs audioInputCollection,
                                               CollectionAction action)
    {
        // Only handle full collection reset.
        if (action != CollectionAction.Reload)
        {
            // Only a full reload is handled; other actions leave the maps as they are.
            return;
        }

        // Update the configuration structures for new inputs
        foreach (IAudioInputModel input in audioInputCollection.Items)
        {
            // Initialize key state for this input
            KeyInputMap[input.InputId.Id] = false;

            // Initialize ducking states for this input against all other inputs
            var inputStates = new Dictionary<string, bool>();
            // KeyInputMap already holds this input, so it is excluded by id; inputs earlier in the
            // same reload are already in the map and get paired with this one.
            foreach (string id in KeyInputMap.Keys.Except(new[] { input.InputId.Id }))
            {
                inputStates[id] = false;
                // Also adds the new input as a target under every other input's map, so the matrix
                // stays square; this assumes every id in KeyInputMap already has an InputDuckings
                // entry.
                InputDuckings[id][input.InputId.Id] = false;
            }
            // Replaces any existing target map for this id, so a reloaded input loses its previous
            // targets and its key flag.
            InputDuckings[input.InputId.Id] = inputStates;

            // Initialize enabled state for this input across all outputs
            var outputStates = new Dictionary<string, bool>();
            // Every mix starts enabled for the new input; existing enabled states for this id are
            // overwritten.
            foreach (IAudioMixModel output in _audioMixer.Mixes)
            {
                outputStates[output.AudioMixId.Id] = true;
            }
            DuckingEnabledStates[input.InputId.Id] = outputStates;
        }

        // No hardware write happens on an input reload; registers change only on the next full
        // push or individual setter call.
        DuckingChanged?.Invoke(this, DuckingChange.KeyChannelChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingAgainstInputChanged);
        DuckingChanged?.Invoke(this, DuckingChange.DuckingEnabledChanged);
    }

    /// <summary>
    /// Setting this from outside neither re-applies held settings nor pushes the configuration.
    /// </summary>
    public bool IsDuckingSupported
    {
        get => IsDuckingSupportedInternal();
        set => SetDuckingSupportedInternal(value);
    }

    public DuckingSensitivity DuckingSensitivity
    {
        get => GetDuckingSensitivity();
        set => SetDuckingSensitivity(value);
    }

    public DuckingSensitivity DuckingAmount
    {
        get => GetDuckingAmount();
        set => SetDuckingAmount(value);
    }

    public DuckingSpeed DuckingSpeed
    {
        get => GetDuckingSpeed();
        set => SetDuckingSpeed(value);
    }

    public event EventHandler<DuckingChange>? DuckingChanged;

    // Helper methods to convert enums to DSP values.
    private static class DuckingParameterMapping
    {
        /// <summary>
        /// A higher sensitivity gives a lower threshold: High → -24, Medium → -12, Low → -3, and
        /// any other value falls back to -12.
        /// </summary>
        public static int GetThreshold(DuckingSensitivity sensitivity)
        {
            return sensitivity switch
            {
                DuckingSensitivity.High => -24,
                DuckingSensitivity.Medium => -12,
                DuckingSensitivity.Low => -3,
                _ => -12
            };
        }

        /// <summary>
        /// Low → 6, Medium → 12, High → 24, and any other value falls back to 12.
        /// </summary>
        public static int GetReduction(DuckingSensitivity amount)
        {
            return amount switch
            {
                DuckingSensitivity.Low => 6,
                DuckingSensitivity.Medium => 12,
                DuckingSensitivity.High => 24,
                _ => 12
            };
        }

        /// <summary>
        /// Returns (attack, release); Fast → (30, 200), Medium → (80, 1200), Slow → (100, 2000),
        /// and any other value falls back to the Medium pair.
        /// </summary>
        public static (int attack, int release) GetSpeed(DuckingSpeed speed)
        {
            return speed switch
            {
                DuckingSpeed.Fast => (30, 200),
                DuckingSpeed.Medium => (80, 1200),
                DuckingSpeed.Slow => (100, 2000),
                _ => (80, 1200)
            };
        }
    }

    private DuckingSensitivity GetDuckingSensitivity()
    {
        return _duckingSensitivity;
    }

    /// <summary>
    /// Same value returns early with no event and no hardware write.
    /// </summary>
    private void SetDuckingSensitivity(DuckingSensitivity value)
    {
        if (_duckingSensitivity == value)
        {
            return;
        }

        _duckingSensitivity = value;
        // Keeps held settings in step, so a save while ducking is unsupported still carries the
        // new level.
        if (_persistedSettings != null)
        {
            _persistedSettings.Sensitivity = value;
        }
        // Raised before the support check, so listeners hear about the change even when no
        // hardware write follows.
        PersistedStateChanged?.Invoke(this, EventArgs.Empty);

        // Only IsDuckingSupported is checked here, not the mixer handle; a failed write is caught
        // and logged below.
        if (!IsDuckingSupported)
        {
            return;
        }

        try
        {
            int threshold = DuckingParameterMapping.GetThreshold(value);
            for (int channel = 0; channel < DuckingChannelCount; channel++)
            {
                _audioEngine.SetSoftwareMixerIntValueForKey(
                    AudioEngineCall.GetOrSetDuckingThreshold(channel), threshold);
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to set ducking sensitivity to {Value}", value);
        }
    }

    private DuckingSensitivity GetDuckingAmount()
    {
        return _duckingAmount;
    }

    /// <summary>
    /// Follows the same steps as the sensitivity setter but writes the reduction register for
    /// channels 0 through 11.
    /// </summary>
    private void SetDuckingAmount(DuckingSensitivity value)
    {
        if (_duckingAmount == value)
        {
            return;
        }

        _duckingAmount = value;
        if (_persistedSettings != null)
        {
            _persistedSettings.Amount = value;
        }
        PersistedStateChanged?.Invoke(this, EventArgs.Empty);

        if (!IsDuckingSupported)
        {
            return;
        }

        try
        {
            int reduction = DuckingParameterMapping.GetReduction(value);
            for (int channel = 0; channel < DuckingChannelCount; channel++)
            {
                _audioEngine.SetSoftwareMixerIntValueForKey(
                    AudioEngineCall.GetOrSetDuckingReduction(channel), reduction);
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to set ducking amount to {Value}", value);
        }
    }

    private DuckingSpeed GetDuckingSpeed()
    {
        return _duckingSpeed;
    }

    /// <summary>
    /// Follows the same steps as the sensitivity setter but writes both attack and release for each
    /// of the 12 channels from one mapped pair.
    /// </summary>
    private void SetDuckingSpeed(DuckingSpeed value)
    {
        if (_duckingSpeed == value)
        {
            return;
        }

        _duckingSpeed = value;
        if (_persistedSettings != null)
        {
            _persistedSettings.Speed = value;
        }
        PersistedStateChanged?.Invoke(this, EventArgs.Empty);

        if (!IsDuckingSupported)
        {
            return;
        }

        try
        {
            (int attack, int release) = DuckingParameterMapping.GetSpeed(value);
            for (int channel = 0; channel < DuckingChannelCount; channel++)
            {
                _audioEngine.SetSoftwareMixerIntValueForKey(
                    AudioEngineCall.GetOrSetDuckingAttack(channel), attack);
                _audioEngine.SetSoftwareMixerIntValueForKey(
                    AudioEngineCall.GetOrSetDuckingRelease(channel), release);
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to set ducking speed to {Value}", value);
        }
    }
}
