namespace Obvoto.Studio.Ui;

/// <summary>
/// How a device setting view arranges a setting's title,
/// control, and description.
/// </summary>
public enum DeviceSettingLayoutMode
{
  /// <summary>
  /// Title and description stacked above and below the control.
  /// </summary>
  Stacked,

  /// <summary>
  /// Title and description to the left and right of the control.
  /// </summary>
  Inline,
}
