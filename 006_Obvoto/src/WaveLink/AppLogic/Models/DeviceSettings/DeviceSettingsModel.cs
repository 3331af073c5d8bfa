/*
 * Stores one device's setting values, keyed by the parameter objects the device supports, behind
 * IDeviceSettingsModel. The constructor fixes the key set, and it is never extended afterwards. It
 * then seeds a default value for each parameter whose name appears in a long name-matching chain,
 * and finally copies the list into SupportedParameters. The generic getter and setter are lenient:
 * they return default or false on unknown parameters. The object-typed pair throws on unknown
 * parameters or an exact type mismatch. AreAllSupportedParametersDefaultValues compares the stored
 * values with DeviceSettingParameters.DefaultParameterValues through the object-typed getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

public abstract class DeviceSettingsBaseModel : IDeviceSettingsModel
{
    /// <summary>
    /// Keys are the supported parameters, fixed at construction. A value stays null until a default
    /// or a caller sets it. Neither setter adds keys, so an unsupported parameter can never gain a
    /// stored value.
    /// </summary>
    protected readonly Dictionary<DeviceSettingParameter, object?> _parameters;

    /// <summary>
    /// Passing the same parameter twice in the list makes ToDictionary throw, because each
    /// parameter must be a unique key.
    /// </summary>
    protected DeviceSettingsBaseModel(List<DeviceSettingParameter> supportedParameters)
    {
        // Every key starts out null. This matters because the object-typed SetParameter compares
        // against the current value, and null never equals the first default it stores.
        _parameters = supportedParameters.ToDictionary(p => p, _ => (object?)null);

        // This runs before SupportedParameters is assigned, so SupportedParameters is still null
        // at this point. The default-seeding loop must keep working from _parameters only.
        SetAllParameterDefaultValues();
        // This is a separate set built from the same list, so it holds exactly the dictionary's
        // keys. It backs AreAllSupportedParametersDefaultValues and DoesSupportDSP.
        SupportedParameters = new HashSet<DeviceSettingParameter>(supportedParameters);
    }

    /// <summary>
    /// Assigned once in the constructor and exposed read-only. Its contents match the keys of
    /// _parameters.
    /// </summary>
    public IReadOnlySet<DeviceSettingParameter> SupportedParameters { get; }

    /// <summary>
    /// Returns false at the first supported parameter whose stored value differs from its known
    /// default. A parameter whose default is null counts as matching, whatever value it holds, so a
    /// set with no such differences, or an empty set, yields true.
    /// </summary>
    public bool AreAllSupportedParametersDefaultValues()
    {
        foreach (DeviceSettingParameter param in SupportedParameters)
        {
            // The default is looked up by the parameter object itself, so every supported
            // parameter needs an entry in DefaultParameterValues.
            object? defaultValue = DeviceSettingParameters.DefaultParameterValues[param];

            // Comparison uses object Equals on boxed values, so a boxed 0.5f equals a stored 0.5f,
            // but a boxed int 1 does not equal a float 1. The object-typed GetParameter throws if
            // the stored value is still null or has the wrong type. Any parameter with a non-null
            // default therefore needs a stored value before this check runs.
            if (defaultValue is not null && !defaultValue.Equals(GetParameter(param)))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// This is the lenient read. It returns default(T) when the parameter is unsupported or has no
    /// value yet; for example, an unset bool reads as false and an unset float as 0. It throws only
    /// when a stored value has a different type than T.
    /// </summary>
    public T GetParameter<T>(DeviceSettingParameter<T> parameter) where T : struct
    {
        // Unsupported and unset parameters fall into the same branch, so a returned default cannot
        // tell a caller which case occurred.
        if (!_parameters.TryGetValue(parameter, out object? value) || value is null)
        {
            return default;
        }

        // The pattern test also unboxes the value. Because T is a struct, a stored boxed int read
        // as float fails here rather than converting.
        if (value is not T result)
        {
            throw new InvalidOperationException($"Value is not of type {typeof(T)}.");
        }

        return result;
    }

    /// <summary>
    /// This is the strict read. It throws ArgumentException for a parameter outside the key set,
    /// and InvalidOperationException when the value is still null or is not exactly the parameter's
    /// declared type.
    /// </summary>
    public object GetParameter(DeviceSettingParameter parameter)
    {
        if (!_parameters.TryGetValue(parameter, out object? value))
        {
            throw new ArgumentException($"Parameter {parameter} is not supported.", nameof(parameter));
        }

        // GetType is compared for exact equality, so no conversion or subtype is accepted. A
        // parameter declared as float that holds a boxed double is rejected.
        if (value is null || value.GetType() != parameter.ParameterType)
        {
            throw new InvalidOperationException($"Value is not of type {parameter.ParameterType} for parameter {nameof(parameter)}.");
        }

        return value;
    }

    /// <summary>
    /// Writes whenever the parameter is supported and returns true even when the new value equals
    /// the old one. Its result therefore means "supported", not "changed", unlike the object-typed
    /// overload. It returns false without throwing for unsupported parameters.
    /// </summary>
    public bool SetParameter<T>(DeviceSettingParameter<T> parameter, T value) where T : struct
    {
        // This checks only that the key exists; the lookup's out value is not used in any
        // decision.
        if (!_parameters.TryGetValue(parameter, out object? currentValue))
        {
            return false;
        }

        // Storing T boxes the value. Because T comes from the parameter's generic type, this is
        // assumed to match the ParameterType check used by the object-typed methods.
        _parameters[parameter] = value;

        return true;
    }

    /// <summary>
    /// Its result means "changed". It throws for an unsupported parameter or for a null or mistyped
    /// value. It returns false, leaving the store untouched, when the value equals the current one,
    /// and true after storing a different value. For example, with 5 stored, setting 5 returns
    /// false and setting 6 returns true.
    /// </summary>
    public bool SetParameter(DeviceSettingParameter parameter, object value)
    {
        // Unlike the generic overload, an unknown parameter is an error here rather than a false
        // result.
        if (!_parameters.TryGetValue(parameter, out object? currentValue))
        {
            throw new ArgumentException($"Parameter {parameter} is not supported.", nameof(parameter));
        }

        // Requires the value's runtime type to be exactly ParameterType. The default-seeding loop
        // calls this overload too, so a default of the wrong type, or a null default, throws from
        // the constructor.
        if (value is null || value.GetType() != parameter.ParameterType)
        {
            throw new ArgumentException($"Value is not of type {parameter.ParameterType}.", nameof(value));
        }

        // Equals on the new boxed value is compared against the old one. When the current value is
        // null, as right after construction, the values are never equal and the write goes ahead.
        if (value.Equals(currentValue))
        {
            return false;
        }

        // Only reached for a supported parameter with a correctly typed value that differs from
        // the current one.
        _parameters[parameter] = value;

        return true;
    }

    /// <summary>
    /// Seeds defaults for each key whose Name matches the identifier of one of the listed static
    /// parameters. The chain stops at the first match. A key whose name matches no branch keeps its
    /// null value.
    /// </summary>
    private void SetAllParameterDefaultValues()
    {
        // Iterates the dictionary's keys while SetParameter overwrites values for those same keys.
        // No keys are added or removed here.
        foreach (DeviceSettingParameter param in _parameters.Keys)
        {
            // Matching compares the parameter's Name with nameof of a static member, so it relies
            // on each Name equalling its member's identifier. The default is fetched via the
            // static member rather than via param, so any key that shares that name receives that
            // member's default value.
            if (param.Name == nameof(DeviceSettingParameters.Input.Gain))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.Gain]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsMuteOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsMuteOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.OutputVolume))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.OutputVolume]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsOutputMuteOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsOutputMuteOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.MixerMode))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.MixerMode]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.DirectMonitorVolume))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.DirectMonitorVolume]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsClipGuardOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsClipGuardOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsClipGuardIndicatorOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsClipGuardIndicatorOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsLowCutOn))
            {
                // The three low-cut switches seeded here are the same device parameters that
                // ChannelEffectParameters exposes as LowCut, LowCut1 and LowCut2.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsLowCutOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsLowCut1On))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsLowCut1On]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsLowCut2On))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsLowCut2On]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsPhantomPowerOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsPhantomPowerOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsXLR1DetectionOff))
            {
                // The connection-state flags in this group get fixed defaults here like any other
                // setting; nothing in this class updates them later.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsXLR1DetectionOff]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsXLR2DetectionOff))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsXLR2DetectionOff]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.XLR1PhantomMuteState))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.XLR1PhantomMuteState]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.XLR2PhantomMuteState))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.XLR2PhantomMuteState]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsXLR1Connected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsXLR1Connected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsXLR2Connected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsXLR2Connected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsLineInConnected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsLineInConnected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsUSBInConnected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsUSBInConnected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsHeadphone1Connected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsHeadphone1Connected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.OutputVolumeHeadphone1))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.OutputVolumeHeadphone1]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsHeadphone2Connected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsHeadphone2Connected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.OutputVolumeHeadphone2))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.OutputVolumeHeadphone2]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Connection.IsLineOutConnected))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Connection.IsLineOutConnected]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.OutputVolumeLineOut))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.OutputVolumeLineOut]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsOutputMuteOnLineOut))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsOutputMuteOnLineOut]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.OutputVolumeUSBOut))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.OutputVolumeUSBOut]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsOutputMuteOnUSBOut))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsOutputMuteOnUSBOut]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.IsGainLockOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.IsGainLockOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Input.InputVolume))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Input.InputVolume]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.DialFunctionSelect))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.DialFunctionSelect]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Output.IsLowImpedanceOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Output.IsLowImpedanceOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.IsBetterMakerOn))
            {
                // Better-maker on/off and knob are the device parameters wrapped by
                // ChannelEffectParameters as BetterMakerEnabled and BetterMakerKnob.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.IsBetterMakerOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.BetterMakerKnob))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.BetterMakerKnob]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.IsSampleRecorderOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.IsSampleRecorderOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.MixInputsSourceSelect))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.MixInputsSourceSelect]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.HWOutputsSourceSelect))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.HWOutputsSourceSelect]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.USBOutputsSourceSelect))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.USBOutputsSourceSelect]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.IsVSTEnabled))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.IsVSTEnabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.TriggerEvent))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.TriggerEvent]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.AutoGainWizardProgress))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.AutoGainWizardProgress]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Device.AutoGainWizardResult))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Device.AutoGainWizardResult]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedBrightnessWhite))
            {
                // LED brightness, colour and direction settings are seeded here. Each colour is
                // split into separate R, G and B parameters, each matched by its own branch.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedBrightnessWhite]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedBrightnessRed))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedBrightnessRed]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedGeneralColorR))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedGeneralColorR]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedGeneralColorG))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedGeneralColorG]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedGeneralColorB))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedGeneralColorB]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedMuteColorR))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedMuteColorR]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedMuteColorG))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedMuteColorG]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedMuteColorB))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedMuteColorB]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedGainReductionColorR))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedGainReductionColorR]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedGainReductionColorG))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedGainReductionColorG]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedGainReductionColorB))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedGainReductionColorB]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.IsGainReductionLedOn))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.IsGainReductionLedOn]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.GeneralBrightness))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.GeneralBrightness]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.MuteBackground))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.MuteBackground]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.LED.LedDirection))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.LED.LedDirection]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Expander.Exp_Enabled))
            {
                // Expander settings start here. Exp_Enabled is also the parameter behind
                // ChannelEffectParameters.ExpanderEnabled.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Expander.Exp_Enabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Expander.Exp_ThresholdDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Expander.Exp_ThresholdDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Expander.Exp_Ratio))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Expander.Exp_Ratio]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Expander.Exp_AttackMs))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Expander.Exp_AttackMs]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Expander.Exp_ReleaseMs))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Expander.Exp_ReleaseMs]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Expander.Exp_MaxReductionDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Expander.Exp_MaxReductionDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Compressor.Comp_Enabled))
            {
                // Compressor settings start here. Comp_Enabled backs
                // ChannelEffectParameters.CompressorEnabled.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Compressor.Comp_Enabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Compressor.Comp_ThresholdDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Compressor.Comp_ThresholdDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Compressor.Comp_Ratio))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Compressor.Comp_Ratio]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Compressor.Comp_AttackMs))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Compressor.Comp_AttackMs]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Compressor.Comp_ReleaseMs))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Compressor.Comp_ReleaseMs]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Compressor.Comp_MakeupGainDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Compressor.Comp_MakeupGainDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Eq_Enabled))
            {
                // Eq_Enabled backs ChannelEffectParameters.EqualizerEnabled. The branches that
                // follow cover four bands with five settings each: type, enabled, gain, frequency
                // and Q factor.
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Eq_Enabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band1_Type))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band1_Type]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band1_IsEnabled))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band1_IsEnabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band1_GainDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band1_GainDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band1_FrequencyHz))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band1_FrequencyHz]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band1_QFactor))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band1_QFactor]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band2_Type))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band2_Type]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band2_IsEnabled))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band2_IsEnabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band2_GainDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band2_GainDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band2_FrequencyHz))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band2_FrequencyHz]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band2_QFactor))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band2_QFactor]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band3_Type))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band3_Type]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band3_IsEnabled))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band3_IsEnabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band3_GainDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band3_GainDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band3_FrequencyHz))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band3_FrequencyHz]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band3_QFactor))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band3_QFactor]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band4_Type))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band4_Type]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band4_IsEnabled))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band4_IsEnabled]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band4_GainDb))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band4_GainDb]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band4_FrequencyHz))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band4_FrequencyHz]);
            }
            else if (param.Name == nameof(DeviceSettingParameters.Equalizer.Band4_QFactor))
            {
                SetParameter(param, DeviceSettingParameters.DefaultParameterValues[DeviceSettingParameters.Equalizer.Band4_QFactor]);
            }
        }
    }
}

/// <summary>
/// The contract shared by all device settings models. It exposes the supported parameter set, typed
/// and untyped reads and writes, and a default-value check.
/// </summary>
public interface IDeviceSettingsModel
{
    IReadOnlySet<DeviceSettingParameter> SupportedParameters { get; }

    bool AreAllSupportedParametersDefaultValues();

    T GetParameter<T>(DeviceSettingParameter<T> parameter) where T : struct;

    object GetParameter(DeviceSettingParameter parameter);

    bool SetParameter<T>(DeviceSettingParameter<T> parameter, T value) where T : struct;

    bool SetParameter(DeviceSettingParameter parameter, object value);

    /// <summary>
    /// This default implementation returns true if any supported parameter has the DSP setting
    /// type, and false for an empty set. It relies on SupportedParameters being assigned, so it
    /// must not be called from a model's constructor before that point.
    /// </summary>
    bool DoesSupportDSP() => SupportedParameters.Any(parameter => parameter.SettingType == DeviceSettingType.DSP);
}
