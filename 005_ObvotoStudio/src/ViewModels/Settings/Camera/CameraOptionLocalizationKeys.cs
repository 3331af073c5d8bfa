using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Maps the enum label of each value of a device-driven UVC camera control to
/// its localization key.
/// </summary>
internal static class CameraOptionLocalizationKeys
{
    /// <summary>
    /// Keys are device labels matched exactly, case and all; a label spelled differently on the
    /// device produces no option.
    /// </summary>
    public static IReadOnlyDictionary<string, string> DynamicRange { get; } = new Dictionary<string, string>
    {
        ["standard"] = "CAMERA_DYNAMIC_RANGE_CAMERA_DYNAMIC_RANGE_STANDARD",
        ["wide"] = "CAMERA_DYNAMIC_RANGE_CAMERA_DYNAMIC_RANGE_WIDE",
        ["high"] = "CAMERA_DYNAMIC_RANGE_CAMERA_DYNAMIC_RANGE_HIGH",
    };

    /// <summary>
    /// The same label can occur in several maps ("average", "spot", "high") and resolves to a
    /// different key in each, so always pass the map for the control being built.
    /// </summary>
    public static IReadOnlyDictionary<string, string> ExposureMetering { get; } = new Dictionary<string, string>
    {
        ["center_weighted"] = "CAMERA_EXPOSURE_METERING_CAMERA_EXPOSURE_METERING_CENTER_WEIGHTED_AVERAGE",
        ["average"] = "CAMERA_EXPOSURE_METERING_CAMERA_EXPOSURE_METERING_AVERAGE",
        ["spot"] = "CAMERA_EXPOSURE_METERING_CAMERA_EXPOSURE_METERING_SPOT",
    };

    public static IReadOnlyDictionary<string, string> FocusMetering { get; } = new Dictionary<string, string>
    {
        ["center"] = "CAMERA_FOCUS_METERING_CAMERA_FOCUS_METERING_CENTER",
        ["spot"] = "CAMERA_FOCUS_METERING_CAMERA_FOCUS_METERING_SPOT",
        ["average"] = "CAMERA_FOCUS_METERING_CAMERA_FOCUS_METERING_AVERAGE",
    };

    public static IReadOnlyDictionary<string, string> AntiFlicker { get; } = new Dictionary<string, string>
    {
        ["disabled"] = "CAMERA_ANTI_FLICKER_CAMERA_ANTI_FLICKER_DISABLED",
        ["50hz"] = "CAMERA_ANTI_FLICKER_CAMERA_ANTI_FLICKER_50HZ",
        ["60hz"] = "CAMERA_ANTI_FLICKER_CAMERA_ANTI_FLICKER_60HZ",
        ["auto"] = "CAMERA_ANTI_FLICKER_CAMERA_ANTI_FLICKER_AUTO",
    };

    public static IReadOnlyDictionary<string, string> NoiseReduction { get; } = new Dictionary<string, string>
    {
        ["off"] = "CAMERA_NOISE_REDUCTION_CAMERA_NOISE_REDUCTION_OFF",
        ["on"] = "CAMERA_NOISE_REDUCTION_CAMERA_NOISE_REDUCTION_ON",
        ["light"] = "CAMERA_NOISE_REDUCTION_CAMERA_NOISE_REDUCTION_LIGHT",
        ["medium"] = "CAMERA_NOISE_REDUCTION_CAMERA_NOISE_REDUCTION_MEDIUM",
        ["high"] = "CAMERA_NOISE_REDUCTION_CAMERA_NOISE_REDUCTION_HIGH",
    };

    // Label of the anti-flicker option that turns anti-flicker off.
    public const string AntiFlickerDisabledLabel = "disabled";

    /// <summary>
    /// Label and localization key for the <b>device's current</b> selection of an
    /// enum-option UVC control, resolved through the given map. Returns false
    /// when the property isn't supported, has no usable option list, or the
    /// current label isn't in the map.
    /// </summary>
    public static bool TryGetCurrent(CameraUiProperty property, IReadOnlyDictionary<string, string> map, out string label, out string key)
    {
        // Outs are set to empty first so callers get defined values whenever false is returned.
        label = string.Empty;
        key = string.Empty;
        if (!property.IsSupported
            || !property.IsOptionIndex
            || property.OptionLabels.Count != property.OptionValues.Count)
        {
            // The option list and its value list must have parallel indexing;
            // without that an index has no meaning, so treat the property as
            // unresolved.
            return false;
        }

        // The index comes from the device and is bounds-checked before use: a negative or
        // too-large value returns false instead of throwing.
        var index = property.CurrentOptionIndex;
        if (index < 0 || index >= property.OptionLabels.Count
            || !map.TryGetValue(property.OptionLabels[index], out var resolvedKey))
        {
            return false;
        }

        label = property.OptionLabels[index];
        key = resolvedKey;
        return true;
    }
}
