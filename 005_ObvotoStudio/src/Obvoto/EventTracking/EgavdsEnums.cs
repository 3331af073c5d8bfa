namespace Obvoto.EventTracking
{
  /// <summary>
  /// Enumerates audio inputs  
  /// </summary>
  public enum AudioInput
  {
    Invalid = -1,
    HDMI,
    /// <summary>
    /// Not every device has an analog input, so check support before selecting this value.
    /// </summary>
    Analog,// Not all devices support this  
  }
  /// <summary>
  /// Enumerates color range options
  /// </summary>
  public enum HDMIColorRange
  {
    Invalid = -1,
    Bypass,
    Expand,
    Shrink,
  }
  
  /// <summary>
  /// Enumerates EDID source selection
  /// </summary>
  public enum EDIDInputMode
  {
    /// <summary>
    /// Invalid is -1, so the default value of this enum is Internal.
    /// </summary>
    Invalid = -1,
    Internal,
    Display,
    Merged,
  }
  
}
