/*
 * Describes a UVC control's choices as parallel lists of values, labels and enabled flags. It is
 * built from an option-indexed CameraUiProperty, or else as an empty list marked not supported.
 */
namespace Obvoto.Studio.Common.Services;

public readonly record struct UvcOptionList(
    UvcOptionListSupport Support,
    IReadOnlyList<int> Values,
    IReadOnlyList<string>? Labels = null,
    IReadOnlyList<bool>? Enabled = null)
{
    public IReadOnlyList<string> LabelsOrEmpty => Labels ?? [];

    /// <summary>
    /// Missing enabled data, or an index past its end, counts as enabled; with two flags, index 3
    /// returns true.
    /// </summary>
    public bool IsOptionEnabled(int index)
    {
        return Enabled is null || index >= Enabled.Count || Enabled[index];
    }

    public static UvcOptionList FromUiProperty(CameraUiProperty? uiProperty)
    {
        if (uiProperty?.IsOptionIndex is true)
            return new UvcOptionList(UvcOptionListSupport.Supported, uiProperty.OptionValues, uiProperty.OptionLabels, uiProperty.OptionEnabled);

        return new UvcOptionList(UvcOptionListSupport.NotSupported, Array.Empty<int>(), Array.Empty<string>(), null);
    }
}
