namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// A HUD row's displayed value: the text to show, plus the option's raw label
/// (<paramref name="OptionLabel"/>) for categorical values. Slider values carry no
/// option label. <paramref name="IsLive"/> marks a value read from the camera's LIVE
/// property while its auto mode is on, versus a settable control's value.
/// </summary>
internal sealed record CameraHudValue(string Text, string? OptionLabel = null, bool IsLive = false);
