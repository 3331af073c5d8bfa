/*
 * Defines the fixed set of per-channel effect parameters and lets callers find one by its key
 * string. Eight of them wrap a device setting parameter through FromDevice and use its Name as
 * their key. The other four use literal keys, carry no device parameter, and are backed by the
 * voice-focus plugin or by channel boost. All lists every parameter in a fixed order, and ByKey is
 * built from All, so TryGet can resolve exactly the keys that appear in All.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

/// <summary>
/// Catalog of the per-channel effect parameters.
/// </summary>
public static class ChannelEffectParameters
{
    /// <summary>
    /// These literal keys share one key space with device parameter names in ByKey, so a literal
    /// that equalled a device parameter's Name would make the later entry in All replace the
    /// earlier one.
    /// </summary>
    public const string VoiceFocusEnabledKey = "plugin.voiceFocus.enabled";
    public const string VoiceFocusStrengthKey = "plugin.voiceFocus.strength";
    public const string ChannelBoostEnabledKey = "boost.enabled";
    public const string ChannelBoostDecibelsKey = "boost.decibels";
    public static readonly ChannelEffectParameter LowCut
        = FromDevice(DeviceSettingParameters.Input.IsLowCutOn, ChannelEffectValueKind.Bool);

    public static readonly ChannelEffectParameter LowCut1
        = FromDevice(DeviceSettingParameters.Input.IsLowCut1On, ChannelEffectValueKind.Bool);

    public static readonly ChannelEffectParameter LowCut2
        = FromDevice(DeviceSettingParameters.Input.IsLowCut2On, ChannelEffectValueKind.Bool);

    public static readonly ChannelEffectParameter BetterMakerEnabled
        = FromDevice(DeviceSettingParameters.Device.IsBetterMakerOn, ChannelEffectValueKind.Bool);

    public static readonly ChannelEffectParameter BetterMakerKnob
        = FromDevice(DeviceSettingParameters.Device.BetterMakerKnob, ChannelEffectValueKind.NormalizedPercent);

    public static readonly ChannelEffectParameter ExpanderEnabled
        = FromDevice(DeviceSettingParameters.Expander.Exp_Enabled, ChannelEffectValueKind.Bool);

    public static readonly ChannelEffectParameter CompressorEnabled
        = FromDevice(DeviceSettingParameters.Compressor.Comp_Enabled, ChannelEffectValueKind.Bool);

    public static readonly ChannelEffectParameter EqualizerEnabled
        = FromDevice(DeviceSettingParameters.Equalizer.Eq_Enabled, ChannelEffectValueKind.Bool);

    /// <summary>
    /// Plugin- and boost-backed parameters pass null as the device parameter, so only the backing
    /// value tells where the setting is held.
    /// </summary>
    public static readonly ChannelEffectParameter VoiceFocusEnabled = new(
        VoiceFocusEnabledKey,
        ChannelEffectValueKind.Bool,
        ChannelEffectBacking.VoiceFocusPlugin,
        null);

    public static readonly ChannelEffectParameter VoiceFocusStrength = new(
        VoiceFocusStrengthKey,
        ChannelEffectValueKind.Float,
        ChannelEffectBacking.VoiceFocusPlugin,
        null);

    public static readonly ChannelEffectParameter ChannelBoostEnabled = new(
        ChannelBoostEnabledKey,
        ChannelEffectValueKind.Bool,
        ChannelEffectBacking.ChannelBoost,
        null);

    public static readonly ChannelEffectParameter ChannelBoostDecibels = new(
        ChannelBoostDecibelsKey,
        ChannelEffectValueKind.Float,
        ChannelEffectBacking.ChannelBoost,
        null);

    /// <summary>
    /// All channel effect parameters, in a fixed order.
    /// </summary>
    public static IReadOnlyList<ChannelEffectParameter> All { get; } =
    [
        LowCut,
        LowCut1,
        LowCut2,
        BetterMakerEnabled,
        BetterMakerKnob,
        ExpanderEnabled,
        CompressorEnabled,
        EqualizerEnabled,
        VoiceFocusEnabled,
        VoiceFocusStrength,
        ChannelBoostEnabled,
        ChannelBoostDecibels
    ];

    /// <summary>
    /// Static initializers run in textual order, so ByKey must stay below All and All must stay
    /// below the parameter fields. If ByKey were moved above All, BuildKeyLookup would enumerate a
    /// null list and fail during type initialization.
    /// </summary>
    private static readonly Dictionary<string, ChannelEffectParameter> ByKey = BuildKeyLookup();

    /// <summary>
    /// Looks up a channel effect parameter by its key / parameter name.
    /// </summary>
    public static bool TryGet(string key, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out ChannelEffectParameter? parameter)
        => ByKey.TryGetValue(key, out parameter);

    /// <summary>
    /// The key is the wrapped parameter's Name. For example, TryGet with the Name of
    /// Input.IsLowCutOn returns LowCut.
    /// </summary>
    private static ChannelEffectParameter FromDevice(DeviceSettingParameter parameter, ChannelEffectValueKind kind)
        => new(parameter.Name, kind, ChannelEffectBacking.DeviceParameter, parameter);

    private static Dictionary<string, ChannelEffectParameter> BuildKeyLookup()
    {
        var dictionary = new Dictionary<string, ChannelEffectParameter>();

        foreach (var parameter in All)
        {
            // Assigning through the indexer instead of calling Add means a duplicate key does not
            // throw, and the later entry in All wins. Lookups use the default ordinal,
            // case-sensitive string comparison.
            dictionary[parameter.Key] = parameter;
        }

        return dictionary;
    }
}
