using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Camera hud bar item which is represented as a button/badge control of the camera HUD.
/// </summary>
public sealed partial class CameraHudBadgeViewModel : CameraHudBarItemViewModel
{
    /// <summary>
    /// The constructor is internal, so badges are created only within this assembly; Text is the
    /// visible label, and LockName names the lock used to grant or deny mastership.
    /// </summary>
    internal CameraHudBadgeViewModel(CameraHudItemId id, string name, string text, string lockName)
        : base(id, name)
    {
        Text = text;
        LockName = lockName;
    }

    /// <summary>
    /// Gets the badge's display and accessibility label, e.g. "HDR", "NDI".
    /// </summary>
    public string Text { get; }

    /// <summary>
    /// Gets the name of the lock within the camera device's CSM to grant or deny acquiring mastership.
    /// </summary>
    public string LockName { get; }

    /// <summary>
    /// Gets a value indicating whether this badge is locked.
    /// </summary>
    [ObservableProperty, System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3053", Justification = "Compiler-generated property interception code is AOT-safe.")]
    public partial bool IsLocked { get; internal set; }
}
