namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// State of a camera auto mode: a supported UVC auto property whose current value is
/// 0 is off, anything else is on. Lock is a separate setting read alongside the mode.
/// </summary>
internal readonly record struct CameraAutoModeState(bool IsSupported, bool IsOn, bool IsLocked)
{
  // A live-capable property reads its live route (shutter/ISO/focus/WB/tint) while this is true.
  public bool IsActive => IsSupported && IsOn;
}
