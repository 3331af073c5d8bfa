using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Base view model for a single row in the bar area of the camera HUD: <see cref="CameraHudValueViewModel" /> (slider) or <see cref="CameraHudBadgeViewModel" /> (button).
/// </summary>
public abstract partial class CameraHudBarItemViewModel : ObservableObject
{
    /// <summary>
    /// Only this assembly's derived types can call this, so the badge and value rows are the only
    /// subclasses outside this class's own assembly.
    /// </summary>
    private protected CameraHudBarItemViewModel(CameraHudItemId id, string name)
    {
        Id = id;
        Name = name;
    }

    /// <summary>
    /// Gets the identifier describing this item under a list in the HUD.
    /// </summary>
    public CameraHudItemId Id { get; }

    /// <summary>
    /// Gets the name of this item.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Gets a value indicating whether this item is visible in the HUD.
    /// <para>
    /// Note: This is distinct from the visibility of the view in which it appears in, e.g. <see cref="CameraHudLayoutViewModel" />
    /// </para>
    /// </summary>
    [ObservableProperty]
    public partial bool IsVisible { get; internal set; }
}
