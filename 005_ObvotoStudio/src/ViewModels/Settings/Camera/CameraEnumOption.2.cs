using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// A single row of a device-driven enum camera control (dropdown / segmented
/// picker). The row carries its UVC enum <see cref="RawValue"/>, and the localized
/// <see cref="DisplayName"/> is resolved on each read so it follows the active
/// locale.
/// </summary>
internal sealed partial class CameraEnumOption : ObservableObject
{
    /// <summary>
    /// Held rather than a resolved string so DisplayName can look the key up again on every read.
    /// </summary>
    private readonly ILocalizationManager _localizationManager;

    public CameraEnumOption(int rawValue, string label, string localizationKey, ILocalizationManager localizationManager, bool isEnabled = true)
    {
        RawValue = rawValue;
        Label = label;
        LocalizationKey = localizationKey;
        IsEnabled = isEnabled;
        _localizationManager = localizationManager;
    }

    /// <summary>The UVC enum value this option selects.</summary>
    public int RawValue { get; }

    /// <summary>The enum label published by the device.</summary>
    public string Label { get; }
    /// <summary>
    /// Member-path names for the list control, taken from nameof so a property rename updates them
    /// too.
    /// </summary>
    public static string LabelMemberPath => nameof(Label);

    /// <summary>Whether this row can be selected. Disabled rows stay visible in
    /// the list.</summary>
    [ObservableProperty]
    public partial bool IsEnabled { get; set; }
    public static string IsEnabledMemberPath => nameof(IsEnabled);

    /// <summary>Localization resource key.</summary>
    private string LocalizationKey { get; }

    /// <summary>Localized display text — what the dropdown list renders.</summary>
    public string DisplayName => _localizationManager.Get(LocalizationKey);
    public static string DisplayNameMemberPath => nameof(DisplayName);

    /// <summary>
    /// ToString returns the localized text so a control that renders the item itself shows it
    /// rather than the type name.
    /// </summary>
    public override string ToString() => DisplayName;
}

/// <summary>
/// Builds the option list for a device-driven UVC enum camera control from its
/// <see cref="UvcOptionList"/>, resolving each enum label to a localized
/// display string through the supplied map (label → localization key). Only
/// labels present in both the device list and the map are emitted, so a
/// firmware that advertises an unsupported label cannot surface an option we cannot
/// localize.
/// </summary>
internal static class CameraEnumOptions
{
    public static ObservableCollection<CameraEnumOption> Build(
        UvcOptionList? optionList,
        IReadOnlyDictionary<string, string> labelToLocalizationKey,
        ILocalizationManager localizationManager)
    {
        var options = new ObservableCollection<CameraEnumOption>();

        // Covers a null list, a device without an option list, and an empty Values list; each
        // yields an empty collection, never null.
        if (optionList is not { Support: UvcOptionListSupport.OptionList, Values.Count: > 0 } list)
        {
            return options;
        }

        // Labels must be parallel to Values; otherwise no label can be matched
        // to its value and nothing is emitted.
        var labels = list.LabelsOrEmpty;
        if (labels.Count != list.Values.Count)
        {
            return options;
        }

        // Device order is kept, and an unmapped label is skipped without shifting the rest, so
        // RawValue rather than the row position identifies the option.
        for (var i = 0; i < list.Values.Count; i++)
        {
            var rawValue = list.Values[i];
            var label = labels[i];
            if (labelToLocalizationKey.TryGetValue(label, out var localizationKey))
            {
                // Enabled state is read by the device index i, not by the position in the result,
                // which differs once a label has been skipped.
                options.Add(new CameraEnumOption(rawValue, label, localizationKey, localizationManager, list.IsOptionEnabled(i)));
            }
        }

        return options;
    }
}
