using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.Hud;

public partial class HudFieldViewModel : ObservableObject
{
    /// <summary>
    /// Only Label is fixed here. ShortLabel, LightLabel and DisplayLabel raise no change
    /// notification, so set them before the view binds.
    /// </summary>
    public HudFieldViewModel(string label)
    {
        Label = label;
    }

    /// <summary>Full label, shown on the camera screen (e.g. "Color Gain").</summary>
    public string Label { get; }

    /// <summary>Compact label, shown on the light screen, where room is tight (e.g. "Gain").</summary>
    public string? ShortLabel { get; set; }

    /// <summary>The label to render for the active subject — its <see cref="ShortLabel"/> when present.</summary>
    public string DisplayLabel => ShortLabel ?? Label;

    /// <summary>
    /// The small readout shown next to this field on the light screen.
    /// </summary>
    public string? LightLabel { get; set; }

    [ObservableProperty]
    public partial string? CurrentText { get; set; }

    [ObservableProperty]
    public partial string? LiveText { get; set; }

    /// <summary>
    /// Visible by default. The owning HudGroupViewModel reads this in RecomputeVisibility, which
    /// must be called again after a change.
    /// </summary>
    [ObservableProperty]
    public partial bool IsVisible { get; set; } = true;

    [ObservableProperty]
    public partial bool IsDummy { get; set; }

    /// <summary>
    /// Text for the row's secondary text area. Null collapses the area.
    /// </summary>
    [ObservableProperty]
    public partial string? AutoStateText { get; set; }

    /// <summary>
    /// Whether the secondary text area shows an unverified placeholder, rendered faint.
    /// </summary>
    [ObservableProperty]
    public partial bool IsAutoStateDummy { get; set; }
}
