using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// A single entry of a camera enum picker: the raw value written to the device,
/// the backend label and the localized name shown in the picker, which is also
/// the <see cref="ToString"/> result.
/// </summary>
/// <param name="rawValue">The value written to the device when this option is selected.</param>
/// <param name="label">Human-readable label from the backend (may be empty).</param>
/// <param name="localizationKey">Localization key for the display name.</param>
/// <param name="localizationManager">Manager used to resolve <paramref name="localizationKey"/>.</param>
/// <param name="isEnabled">False when the backend marked this option disabled.</param>
internal sealed partial class CameraEnumOption(
    int rawValue,
    string label,
    string localizationKey,
    ILocalizationManager localizationManager,
    bool isEnabled = true
) : ObservableObject
{
    /// <summary>
    /// Kept so DisplayName is looked up on every read rather than cached at construction.
    /// </summary>
    private readonly ILocalizationManager _localizationManager = localizationManager;

    /// <summary>The value written to the device when this option is selected.</summary>
    public int RawValue { get; } = rawValue;

    /// <summary>Human-readable label from the backend.</summary>
    public string Label { get; } = label;

    /// <summary>ComboBox item-text path for this enum item.</summary>
    public static string LabelMemberPath => nameof(Label);

    /// <summary>Whether this option can be selected by the user.</summary>
    [ObservableProperty]
    public partial bool IsEnabled { get; set; } = isEnabled;

    /// <summary>ComboBox item-disable path for this enum item.</summary>
    public static string IsEnabledMemberPath => nameof(IsEnabled);

    /// <summary>Localization key used to resolve <see cref="DisplayName"/>.</summary>
    private string LocalizationKey { get; } = localizationKey;

    /// <summary>Localized label shown by the picker ItemTemplate and WebSocket values.</summary>
    public string DisplayName => _localizationManager.Get(LocalizationKey);

    /// <summary>ItemTemplate text binding path for this enum item.</summary>
    public static string DisplayNameMemberPath => nameof(DisplayName);

    /// <summary>Returns the item display text for the host ComboBox.</summary>
    public override string ToString() => DisplayName;
}

/// <summary>
/// Builds the dropdown items of a camera enum setting VM from the model's option
/// list: only entries with a known label map, each resolving to a localized display name.
/// </summary>
internal static class CameraEnumOptions
{
    /// <summary>
    /// Builds the enum picker items from a backend option list.
    /// Yields an empty collection when the list is unsupported or empty, or when its labels don't match its values.
    /// </summary>
    public static ObservableCollection<CameraEnumOption> Build(
        UvcOptionList? optionList,
        IReadOnlyDictionary<string, string> labelToLocalizationKey,
        ILocalizationManager localizationManager)
    {
        // Callers always get a collection, never null, so an unusable list simply yields a picker
        // with no items.
        var options = new ObservableCollection<CameraEnumOption>();
        // A null list, one not marked Supported, or one with a null or empty Values list all end
        // here.
        if (optionList is not { Support: UvcOptionListSupport.Supported, Values: { Count: > 0 } values })
        {
            return options;
        }

        var labels = optionList.Value.LabelsOrEmpty;
        // Labels pair with values by position, so a length mismatch would attach labels to the
        // wrong raw values; the whole list is dropped rather than built partly.
        if (labels.Count != values.Count)
        {
            return options;
        }

        for (var i = 0; i < values.Count; i++)
        {
            var rawValue = values[i];
            var label = labels[i];
            // Options without a known label have no stable translation and are skipped.
            if (labelToLocalizationKey.TryGetValue(label, out var localizationKey))
            {
                // IsOptionEnabled takes the backend position i, not the position in the built
                // collection. Skipped labels make them differ: with three backend values and the
                // second skipped, backend index 2 becomes item 1 here.
                options.Add(new CameraEnumOption(rawValue, label, localizationKey, localizationManager, optionList.Value.IsOptionEnabled(i)));
            }
        }

        return options;
    }
}

/// <summary>
/// Locale-stable backend option labels mapped to their translation keys.
/// </summary>
internal static class CameraOptionLocalizationKeys
{
    /// <summary>Backend label of the disabled anti-flicker option.</summary>
    public const string AntiFlickerDisabledLabel = "disabled";

    /// <summary>
    /// Keys are the backend's locale-independent labels, matched with the default ordinal,
    /// case-sensitive string comparer, so "Standard" would not match "standard".
    /// </summary>
    public static IReadOnlyDictionary<string, string> DynamicRange { get; } = new Dictionary<string, string>
    {
        ["standard"] = "CAMERA_DYNAMIC_RANGE_CAMERA_DYNAMIC_RANGE_STANDARD",
        ["wide"] = "CAMERA_DYNAMIC_RANGE_CAMERA_DYNAMIC_RANGE_WIDE",
        ["high"] = "CAMERA_DYNAMIC_RANGE_CAMERA_DYNAMIC_RANGE_HIGH",
    };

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

    /// <summary>
    /// The "disabled" key has the same text as AntiFlickerDisabledLabel.
    /// </summary>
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

    /// <summary>
    /// On any false result both outputs are empty strings. True only for a supported, index-based
    /// property with equal label and value counts, an in-range current index and a label present in
    /// the map.
    /// </summary>
    public static bool TryGetCurrent(
        CameraUiProperty property,
        IReadOnlyDictionary<string, string> map,
        out string label,
        out string key)
    {
        label = string.Empty;
        key = string.Empty;

        if (!property.IsSupported ||
            !property.IsOptionIndex ||
            property.OptionLabels.Count != property.OptionValues.Count)
        {
            return false;
        }

        // CurrentOptionIndex is range-checked before indexing, since a negative or too-large index
        // is possible here.
        var index = property.CurrentOptionIndex;
        if (index < 0 ||
            index >= property.OptionLabels.Count ||
            !map.TryGetValue(property.OptionLabels[index], out var translationKey))
        {
            return false;
        }

        label = property.OptionLabels[index];
        key = translationKey;
        return true;
    }
}
