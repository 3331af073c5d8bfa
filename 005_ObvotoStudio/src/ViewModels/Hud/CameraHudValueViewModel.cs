namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Camera hud bar item which can have values controlled by a slider of the camera HUD.
/// </summary>
public sealed partial class CameraHudValueViewModel : CameraHudBarItemViewModel
{
    /// <summary>
    /// Label defaults to null, which marks an item placed in the nine-cell grid rather than sharing
    /// a list line with a badge.
    /// </summary>
    internal CameraHudValueViewModel(CameraHudItemId id, string name, string label = null)
        : base(id, name)
    {
        Label = label;
    }

    /// <summary>
    /// Gets the text used for an item which shares a full line of the items list, along with a <see cref="CameraHudBadgeViewModel" /> used like a checkbox, e.g. "AE Continuous".
    /// For elements that are placed in the 9 cell grid view of the HUD, this will be <see langword="null" />.
    /// </summary>
    public string Label { get; }

    /// <summary>
    /// Gets a value indicating whether this value item's description is derived from its respective locked badge's name (such as Iso and Shutter from Digital Gain).
    /// </summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    public partial bool IsLabelledByBadge { get; internal set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    public partial string ValueText { get; internal set; }

    /// <summary>
    /// Gets or sets a metering point's label
    /// </summary>
    [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
    public partial string MeteringLabel { get; internal set; }
}
